/*
 * Page component whose only handler, OnDisable, is empty, so it keeps no state and does nothing.
 */
using UnityEngine;

public class UIBoxPageController : MonoBehaviour
{
    void OnDisable()
    {
    }
}
