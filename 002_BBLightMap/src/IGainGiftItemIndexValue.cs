/*
 * Store value carrying one integer index of a gained gift item.
 */
using UnityEngine;

public interface IGainGiftItemIndexValue : ISingleValue, IStoreValue
{
	int Index { get; }
}
