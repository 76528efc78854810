/*
 * Input source exposing a single float point value.
 */
using UnityEngine;
using BBGame;

public interface IDynamicInput {
    float Point { get; }
}
