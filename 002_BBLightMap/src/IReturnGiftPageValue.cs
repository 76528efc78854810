/*
 * Read-only store value naming the UI page to return to from the gift page.
 */
using UnityEngine;

public interface IReturnGiftPageValue : ISingleValue, IStoreValue
{
    eUIPage ReturnPage { get; }
}
