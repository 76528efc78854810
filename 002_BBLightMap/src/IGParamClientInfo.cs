/*
 * Client login parameters: account, password, version, build version and session id.
 */
using UnityEngine;

public interface IGParamClientInfo : IGParam {
    string ACCOUNT { get; }
    string PASSWORD { get; }
    ulong Version { get; }
    ulong BuildVersion { get; }
    ulong SessionID { get; }
}
