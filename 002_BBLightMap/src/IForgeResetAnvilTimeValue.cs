/*
 * Remaining time until the anvil reset, held as a TimeSpan.
 */
using System;

public interface IForgeResetAnvilTimeValue : ISingleValue, IStoreValue
{
	TimeSpan RemindTime { get; }
}
