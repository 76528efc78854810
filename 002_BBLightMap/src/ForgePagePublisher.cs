/*
 * An empty MonoBehaviour with no fields or methods.
 */
using cl_ms;
using UnityEngine;

public class ForgePagePublisher : MonoBehaviour
{
}
