/*
 * Component holding a free-form string name, which UIGridAutoIndexer fills with the child's grid
 * index.
 */
using UnityEngine;

public class VirtualName : MonoBehaviour {
	public string Name;
}
