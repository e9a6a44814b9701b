// Stand-in for PUN classic's PhotonView: owner, isMine and RPC dispatch by name.
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

public class PhotonView : Photon.MonoBehaviour
{
    public int ownerId;
    int viewIdField;

    public int viewID
    {
        get
        {
            // Reading an unset ID allocates one here; PUN's getter just returns the stored value.
            if (viewIdField == 0) viewIdField = PhotonServer.AllocateViewID(ownerId);
            return viewIdField;
        }
        set
        {
            ownerId = value / PhotonNetwork.MAX_VIEW_IDS;
            viewIdField = value;
        }
    }

    public PhotonPlayer owner { get { return PhotonServer.FindPlayer(ownerId); } }

    public bool isMine { get { return ownerId == PhotonNetwork.player.ID || (owner == null && PhotonNetwork.isMasterClient); } }

    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        if (!PhotonNetwork.connected)
        {
            Debug.LogError("Cannot send messages when not connected. Either connect to Photon OR use offline mode!");
            return;
        }
        if (!PhotonNetwork.inRoom)
        {
            Debug.LogWarning("RPCs can only be sent in rooms. Call of \"" + methodName + "\" gets executed locally only, if at all.");
            return;
        }
        // Only the local call is made: a target such as Others runs nothing, while PUN also sends
        // the call to the other players in the room.
        bool runsHere = target == PhotonTargets.All || target == PhotonTargets.AllBuffered || target == PhotonTargets.AllViaServer
            || target == PhotonTargets.AllBufferedViaServer || (target == PhotonTargets.MasterClient && PhotonNetwork.isMasterClient);
        if (runsHere) ExecuteRpc(methodName, parameters ?? new object[0]);
    }

    void ExecuteRpc(string methodName, object[] args)
    {
        int found = 0;
        int receivers = 0;
        foreach (UnityEngine.MonoBehaviour behaviour in GetComponents<UnityEngine.MonoBehaviour>())
        {
            foreach (MethodInfo method in behaviour.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (method.Name != methodName || !method.IsDefined(typeof(PunRPC), false)) continue;
                found++;
                if (!Fits(method.GetParameters(), args)) continue;
                receivers++;
                object result = method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
                if (result is IEnumerator) behaviour.StartCoroutine((IEnumerator)result);
            }
        }
        if (receivers == 1) return;
        string argsString = "";
        foreach (object arg in args)
        {
            if (argsString != "") argsString += ", ";
            argsString += arg == null ? "null" : arg.GetType().Name;
        }
        if (found == 0) Debug.LogError("PhotonView with ID " + viewID + " has no method \"" + methodName + "\" marked with the [PunRPC](C#) or @PunRPC(JS) property! Args: " + argsString);
        else if (receivers == 0) Debug.LogError("PhotonView with ID " + viewID + " has no (non-static) method \"" + methodName + "\" that takes " + args.Length + " argument(s): " + argsString);
        else Debug.LogError("PhotonView with ID " + viewID + " has " + receivers + " methods \"" + methodName + "\" that takes " + args.Length + " argument(s): " + argsString + ". Should be just one?");
    }

    static bool Fits(ParameterInfo[] parameters, object[] args)
    {
        if (parameters.Length != args.Length) return false;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] != null && !parameters[i].ParameterType.IsAssignableFrom(args[i].GetType())) return false;
        }
        return true;
    }
}
