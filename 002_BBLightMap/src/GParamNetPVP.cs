/*
 * Marker component that implements IGParamNetPVP and IGParam with no data of its own.
 */
using UnityEngine;

public class GParamNetPVP : MonoBehaviour, IGParamNetPVP, IGParam
{
}
