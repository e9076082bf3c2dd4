// Stand-in for the Photon networking library (PUN 1.x API as the game calls it): players, views, streams,
// room options and the Hashtable of player properties.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Hashtable = ExitGames.Client.Photon.Hashtable;

namespace ExitGames.Client.Photon
{
    /// <summary>A dictionary whose indexer answers null for a missing key.</summary>
    public class Hashtable : Dictionary<object, object>
    {
        public new object this[object key]
        {
            get => TryGetValue(key, out object v) ? v : null;
            set => base[key] = value;
        }
    }
}

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView => GetComponent<PhotonView>();
    }
}

/// <summary>Marks a method that PhotonView.RPC may call.</summary>
[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute { }

public enum PhotonTargets { All, AllBuffered }

public enum ClientState { PeerCreated, JoinedLobby, Joined, Disconnected }

/// <summary>One player of the room service; every game instance sees the same object, so properties set by one are seen by all.</summary>
public class PhotonPlayer
{
    internal PhotonClient client;
    public int ID { get; internal set; } = -1;
    public string name { get; set; } = "";
    public Hashtable customProperties { get; set; } = new Hashtable();

    public void SetCustomProperties(Hashtable properties)
    {
        foreach (var kv in properties)
        {
            if (kv.Value == null) customProperties.Remove(kv.Key);
            else customProperties[kv.Key] = kv.Value;
        }
    }

    public override string ToString() => $"#{ID} '{name}'";
}

public struct PhotonMessageInfo
{
    public PhotonPlayer sender;
    public PhotonView photonView;
}

/// <summary>The values one OnPhotonSerializeView writes and the other copies read back in the same order.</summary>
public class PhotonStream
{
    readonly Queue<object> values;
    public PhotonStream(bool write, Queue<object> values) { isWriting = write; this.values = values; }
    public bool isWriting { get; }
    public void SendNext(object value) => values.Enqueue(value);
    public object ReceiveNext() => values.Dequeue();
}

public class RoomInfo
{
    internal readonly List<PhotonPlayer> players = new List<PhotonPlayer>();
    public string name { get; internal set; }
    public int playerCount { get => players.Count; set { } }
    public byte maxPlayers { get; internal set; }
    public bool open { get; internal set; } = true;
}

public class Room : RoomInfo
{
    internal string version;
    internal int nextView = 1;
    internal int nextActor = 1;
    /// <summary>What PhotonNetwork.Instantiate made, so that later joiners get it too.</summary>
    internal readonly List<NetworkObject> objects = new List<NetworkObject>();
    internal readonly List<Action<PhotonClient>> buffered = new List<Action<PhotonClient>>();
}

internal sealed class NetworkObject
{
    public string prefab;
    public int viewID, ownerId;
    public Vector3 position;
    public Quaternion rotation;
}

public class RoomOptions
{
    public byte MaxPlayers;
    public bool IsOpen { get; set; } = true;
    public bool IsVisible { get; set; } = true;
}

public class TypedLobby
{
    public static readonly TypedLobby Default = new TypedLobby();
}

public class PhotonView : Photon.MonoBehaviour
{
    public int ownerId;
    public int viewID { get; set; }

    PhotonClient Client => PhotonClient.For(gameObject.engine);
    public PhotonPlayer owner => Client.room?.players.FirstOrDefault(p => p.ID == ownerId);
    /// <summary>The owner's copy; an object of the scene belongs to the master client.</summary>
    public bool isMine => ownerId == 0 ? Client.IsMaster : Client.player.ID == ownerId;

    public static PhotonView Find(int viewID) => FindIn(Engine.Current, viewID);

    internal static PhotonView FindIn(Engine engine, int viewID) =>
        engine.AllObjects().Select(g => g.GetComponent<PhotonView>()).FirstOrDefault(v => v != null && v.viewID == viewID);

    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        PhotonClient me = Client;
        int id = viewID;
        Action<PhotonClient> call = c => c.Deliver(id, methodName, parameters, me.player);
        IEnumerable<PhotonClient> to = me.room == null ? new[] { me } : me.room.players.Select(p => p.client).ToList();
        if (target == PhotonTargets.AllBuffered && me.room != null) me.room.buffered.Add(call);
        foreach (PhotonClient c in to.ToList()) c.Send(call);
    }

    public void RPC(string methodName, PhotonPlayer targetPlayer, params object[] parameters)
    {
        PhotonClient me = Client;
        int id = viewID;
        targetPlayer?.client?.Send(c => c.Deliver(id, methodName, parameters, me.player));
    }

    /// <summary>Runs the [PunRPC] method of that name on the view's object; a coroutine starts as one.</summary>
    internal void Execute(string methodName, object[] parameters, PhotonPlayer sender)
    {
        foreach (UnityEngine.MonoBehaviour mb in GetComponents<UnityEngine.MonoBehaviour>())
        {
            MethodInfo m = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == methodName && x.GetCustomAttribute<PunRPC>() != null);
            if (m == null) continue;
            ParameterInfo[] ps = m.GetParameters();
            var args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                args[i] = i < parameters.Length ? Convert(parameters[i], ps[i].ParameterType)
                    : ps[i].ParameterType == typeof(PhotonMessageInfo) ? new PhotonMessageInfo { sender = sender, photonView = this } : null;
            object result;
            try { result = m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return; }
            if (result is System.Collections.IEnumerator routine) mb.StartCoroutine(routine);
            return;
        }
        Debug.LogError($"PhotonView with ID {viewID} has no method \"{methodName}\" marked with the [PunRPC] attribute!");
    }

    static object Convert(object v, Type t) =>
        v == null || t.IsInstanceOfType(v) || !(v is IConvertible) ? v : System.Convert.ChangeType(v, t);
}
