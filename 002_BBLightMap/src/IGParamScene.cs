/*
 * Scene parameter carrying only the scene name.
 */
using UnityEngine;

public interface IGParamScene : IGParam {
    string SceneName { get; }
}
