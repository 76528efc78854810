/*
 * Damage result with coefficient and ignore/absorb flags, option tests by int mask or Options
 * enum.
 */
using UnityEngine;

public interface IAttackDamageValue : ISingleValue, IStoreValue {
    int Damage { get; }
    float Coef { get; }
    bool IsIgnored { get; }
    bool IsAbsorbed { get; }

	bool HasOption(int mask);
	bool HasOption(AttackDamageValue.Options opt);
}
