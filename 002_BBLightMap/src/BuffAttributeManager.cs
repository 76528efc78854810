/*
 * Component whose AddBuff and RemoveBuff take no arguments and do nothing.
 */
using UnityEngine;

public class BuffAttributeManager : MonoBehaviour 
{
	public void AddBuff() {}
	public void RemoveBuff() {}
}
