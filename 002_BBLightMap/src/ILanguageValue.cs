/*
 * Store value carrying one eLanguage language type.
 */
using UnityEngine;

public interface ILanguageValue : ISingleValue, IStoreValue
{
	eLanguage LanguageType { get; }
}
