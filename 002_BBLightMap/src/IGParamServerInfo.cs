/*
 * Server parameter carrying only the server IP string.
 */
using UnityEngine;

public interface IGParamServerInfo : IGParam {
    string SERVERIP { get; }
}
