using UnityEngine;

/// <summary>
/// Marks the wrapper object a pool hands out; a script under it moves the wrapper, not itself.
/// </summary>
public class PoolObj : MonoBehaviour
{
}
