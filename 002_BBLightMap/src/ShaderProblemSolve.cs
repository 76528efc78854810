/*
 * On start, re-fetches by name the shader of each renderer material whose shader name contains
 * Cutout or Problems.
 */
using UnityEngine;

public class ShaderProblemSolve : MonoBehaviour {
	void Start ()
	{
		foreach(var m in GetComponent<Renderer>().materials)
		{
			var shaderName = m.shader.name;
			if(m.shader.name.Contains("Cutout") || m.shader.name.Contains("Problems"))
			{
				m.shader = Shader.Find(shaderName);
			}
		}
	}
}
