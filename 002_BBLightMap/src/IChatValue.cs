/*
 * Chat entry identified by id with an integer auto type.
 */
using UnityEngine;

public interface IChatValue : ISingleValue, IStoreValue
{
	int ChatId { get; }
	int AutoType {get;}
}
