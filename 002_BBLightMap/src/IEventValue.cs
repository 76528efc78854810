/*
 * Store value telling whether the event is currently running.
 */
using UnityEngine;

public interface IEventValue : ISingleValue, IStoreValue {
    bool IsRunning { get; }
}
