using UnityEngine;

/// <summary>
/// Marks a monster's root object: its character data lives here.
/// </summary>
public class MonsterCharacterAttribute : MonoBehaviour
{
}
