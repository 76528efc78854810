/*
 * Applied buff with target, source skill, stack count and ratio.
 */
using UnityEngine;
using System.Collections;

public interface IBuffInfo {
	int ID { get; }
    GameObject Target { get; }
    ISkillAbilityInfo SkillInfo { get; }
    int Stack { get; }
    string SkillCode { get; }
    float BuffRatio { get; }
}
