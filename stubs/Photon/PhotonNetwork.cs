// Stand-in for Photon PUN classic (online game server): no server is reached. The host or a test
// sets the connection state; a PhotonView keeps the RPCs it sends, as nobody is on the other end.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class PhotonNetwork
{
    public static bool isMasterClient;
    public static bool connected;
    public static Room room;
}

public class Room
{
    public int playerCount;
}

public enum PhotonTargets { Others }

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute { }

public class PhotonView : MonoBehaviour
{
    /// The RPCs sent through this view, oldest first.
    public readonly List<(string methodName, PhotonTargets target, object[] parameters)> SentRPCs = new List<(string, PhotonTargets, object[])>();

    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        SentRPCs.Add((methodName, target, parameters));
        Debug.Log("RPC " + methodName + " to " + target + " (" + string.Join(", ", parameters.Select(p => p is Array a ? string.Join(" ", a.Cast<object>()) : p)) + ")");
    }
}
