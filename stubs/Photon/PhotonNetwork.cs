// Stand-in for the Photon networking library (PUN 1.x API as the game calls it). No server: an in-process room
// service shared by the game instances (engine instances) of one process; each instance is one player.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class PhotonNetwork
{
    static PhotonClient Me => PhotonClient.For(Engine.Current);

    public static bool connected => Me.connected;
    public static ClientState connectionStateDetailed => Me.state;
    public static bool inRoom => Me.room != null;
    public static bool isMasterClient => Me.IsMaster;
    public static PhotonPlayer player => Me.player;
    public static string playerName { get => player.name; set => player.name = value; }
    public static Room room => Me.room;

    /// <summary>Connects at once and, as the library does with its lobby joined on connect, sends OnJoinedLobby.</summary>
    public static bool ConnectUsingSettings(string gameVersion)
    {
        PhotonClient me = Me;
        me.connected = true;
        me.version = gameVersion;
        me.state = ClientState.JoinedLobby;
        // Only OnJoinedLobby is sent here, and it arrives at the next frame; PUN, which connects
        // to a server, also sends OnConnectedToPhoton first and reaches the lobby only after a
        // network delay.
        me.Post("OnJoinedLobby");
        return true;
    }

    /// <summary>Joins an open room of the same version with room left, else sends OnPhotonRandomJoinFailed.</summary>
    public static bool JoinRandomRoom()
    {
        PhotonClient me = Me;
        if (!me.connected || me.room != null) return false;
        PhotonClient.Prune();
        Room r = PhotonClient.rooms.FirstOrDefault(x => x.version == me.version && x.open && (x.maxPlayers == 0 || x.playerCount < x.maxPlayers));
        if (r == null) me.Post("OnPhotonRandomJoinFailed");
        else me.Join(r);
        return true;
    }

    public static bool CreateRoom(string roomName) => CreateRoom(roomName, new RoomOptions(), TypedLobby.Default);
    public static bool CreateRoom(string roomName, RoomOptions options, TypedLobby lobby)
    {
        PhotonClient me = Me;
        if (!me.connected || me.room != null) return false;
        // The lobby argument is ignored, and a room name already in use is not refused here,
        // whereas PUN's server rejects a duplicate name with OnPhotonCreateRoomFailed.
        var r = new Room { name = roomName ?? Guid.NewGuid().ToString(), version = me.version, maxPlayers = options.MaxPlayers, open = options.IsOpen };
        PhotonClient.rooms.Add(r);
        me.Join(r);
        return true;
    }

    /// <summary>Puts the Resources prefab into every instance in the room with one viewID and the caller as owner.</summary>
    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group)
    {
        PhotonClient me = Me;
        if (me.room == null)
        {
            Debug.LogError($"Failed to Instantiate prefab: {prefabName}. Client should be in a room. Current connectionStateDetailed: {me.state}");
            return null;
        }
        // The group argument is ignored here; in PUN it sets the interest group that the object's
        // updates go to.
        var no = new NetworkObject { prefab = prefabName, viewID = me.player.ID * 1000 + me.room.nextView++, ownerId = me.player.ID, position = position, rotation = rotation };
        me.room.objects.Add(no);
        foreach (PhotonClient other in me.Others()) other.Send(c => c.Spawn(no));
        return me.Spawn(no);
    }

    /// <summary>Removes the networked object from every instance in the room.</summary>
    public static void Destroy(GameObject go)
    {
        PhotonView pv = go == null ? null : go.GetComponent<PhotonView>();
        if (pv == null) { Debug.LogError("Failed to 'network-remove' GameObject because it has no PhotonView."); return; }
        PhotonClient me = Me;
        int id = pv.viewID;
        // Any instance may remove any object here, while PUN refuses with a logged error unless
        // the caller owns the object or is the master client.
        me.room?.objects.RemoveAll(o => o.viewID == id);
        foreach (PhotonClient other in me.Others()) other.Send(c => c.Remove(id));
        me.Remove(id);
    }

    public static bool LeaveRoom() => LeaveRoom(false);
    /// <summary>
    /// becomeInactive is ignored, so the player always leaves for good, whereas PUN can keep the
    /// player inactive in the room for the room's player time to live.
    /// </summary>
    public static bool LeaveRoom(bool becomeInactive)
    {
        PhotonClient me = Me;
        if (me.room == null) return false;
        me.Leave();
        return true;
    }

    public static void Disconnect()
    {
        PhotonClient me = Me;
        if (me.room != null) me.Leave();
        // No OnDisconnectedFromPhoton is sent here, unlike PUN.
        me.connected = false;
        me.state = ClientState.Disconnected;
    }
}

/// <summary>One game instance's connection: its player, its room, and the messages waiting for its next frame.</summary>
internal sealed class PhotonClient
{
    static readonly List<PhotonClient> clients = new List<PhotonClient>();
    internal static readonly List<Room> rooms = new List<Room>();

    public readonly Engine engine;
    public readonly PhotonPlayer player = new PhotonPlayer();
    public bool connected;
    public string version;
    public Room room;
    public ClientState state = ClientState.PeerCreated;
    readonly Queue<Action> inbox = new Queue<Action>();

    PhotonClient(Engine engine)
    {
        this.engine = engine;
        player.client = this;
        engine.Services.Add(Dispatch);
    }

    public static PhotonClient For(Engine engine)
    {
        lock (clients)
        {
            clients.RemoveAll(c => c.engine.IsShutDown);
            PhotonClient c = clients.FirstOrDefault(x => x.engine == engine);
            if (c == null) clients.Add(c = new PhotonClient(engine));
            return c;
        }
    }

    /// <summary>Drops the players of instances that were shut down, and the rooms left empty.</summary>
    public static void Prune()
    {
        foreach (Room r in rooms) r.players.RemoveAll(p => p.client.engine.IsShutDown);
        rooms.RemoveAll(r => r.players.Count == 0);
    }

    public bool IsMaster => room != null && room.players.FirstOrDefault() == player;
    public IEnumerable<PhotonClient> Others() => room == null ? Enumerable.Empty<PhotonClient>() : room.players.Select(p => p.client).Where(c => c != this).ToList();

    /// <summary>Runs at once in this instance when it is the one running, else at its next frame.</summary>
    public void Send(Action<PhotonClient> a)
    {
        if (Engine.Current == engine) a(this);
        else inbox.Enqueue(() => a(this));
    }

    public void Post(string callback, object arg = null) => inbox.Enqueue(() => engine.Broadcast(callback, arg));

    public void Join(Room r)
    {
        player.ID = r.nextActor++;
        r.players.Add(player);
        Prune();
        room = r;
        state = ClientState.Joined;
        Post("OnJoinedRoom");
        foreach (NetworkObject no in r.objects.ToList()) inbox.Enqueue(() => Spawn(no));
        foreach (Action<PhotonClient> call in r.buffered.ToList()) inbox.Enqueue(() => call(this));
    }

    public void Leave()
    {
        Room r = room;
        foreach (NetworkObject no in r.objects.Where(o => o.ownerId == player.ID).ToList())
        {
            r.objects.Remove(no);
            foreach (PhotonClient other in Others()) other.Send(c => c.Remove(no.viewID));
        }
        foreach (PhotonView v in engine.AllObjects().Select(g => g.GetComponent<PhotonView>()).Where(v => v != null && v.viewID >= 1000).ToList())
            UnityEngine.Object.Destroy(v.gameObject);
        r.players.Remove(player);
        if (r.players.Count == 0) rooms.Remove(r);
        room = null;
        player.ID = -1;
        state = ClientState.JoinedLobby;
        Post("OnLeftRoom");
    }

    public GameObject Spawn(NetworkObject no)
    {
        GameObject prefab = Resources.Load(no.prefab) as GameObject;
        if (prefab == null)
        {
            Debug.LogError($"Failed to Instantiate prefab: {no.prefab}. Verify the Prefab is in a Resources folder (and not in a subfolder)");
            return null;
        }
        PhotonView pv = prefab.GetComponent<PhotonView>();
        int oldView = pv.viewID, oldOwner = pv.ownerId;
        pv.viewID = no.viewID;
        pv.ownerId = no.ownerId;
        GameObject go = null;
        engine.Within(() => go = (GameObject)UnityEngine.Object.Instantiate(prefab, no.position, no.rotation));
        pv.viewID = oldView;
        pv.ownerId = oldOwner;
        return go;
    }

    public void Remove(int viewID)
    {
        PhotonView v = PhotonView.FindIn(engine, viewID);
        if (v != null) engine.Within(() => UnityEngine.Object.Destroy(v.gameObject));
    }

    public void Deliver(int viewID, string method, object[] parameters, PhotonPlayer sender)
    {
        engine.Within(() =>
        {
            PhotonView v = PhotonView.FindIn(engine, viewID);
            if (v == null) Debug.LogError($"Received RPC \"{method}\" for viewID {viewID} but this PhotonView does not exist!");
            else v.Execute(method, parameters, sender);
        });
    }

    /// <summary>Each frame: the messages that were waiting when it began (the answers they cause come the next frame,
    /// as over a network), then OnPhotonSerializeView from this player's copies to the others'.</summary>
    void Dispatch()
    {
        for (int n = inbox.Count; n > 0; n--) inbox.Dequeue()();
        if (room == null) return;
        List<PhotonClient> others = Others().ToList();
        if (others.Count == 0) return;
        // This runs every frame rather than at PUN's default of ten serializations a second, and
        // each active view of this player is read into the other instances' copies in the same
        // frame, with no network delay.
        foreach (PhotonView v in engine.AllObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<PhotonView>()).Where(v => v != null && v.isMine).ToList())
        {
            UnityEngine.MonoBehaviour[] writers = v.GetComponents<UnityEngine.MonoBehaviour>().Where(HasSerialize).ToArray();
            foreach (UnityEngine.MonoBehaviour w in writers)
            {
                var data = new Queue<object>();
                Serialize(w, new PhotonStream(true, data), v);
                foreach (PhotonClient other in others)
                {
                    PhotonView copy = PhotonView.FindIn(other.engine, v.viewID);
                    UnityEngine.MonoBehaviour reader = copy == null ? null : copy.GetComponents<UnityEngine.MonoBehaviour>().FirstOrDefault(m => m.GetType() == w.GetType());
                    if (reader != null) other.engine.Within(() => Serialize(reader, new PhotonStream(false, new Queue<object>(data)), copy));
                }
            }
        }
    }

    static bool HasSerialize(UnityEngine.MonoBehaviour mb) => mb.GetType().GetMethod("OnPhotonSerializeView") != null;

    void Serialize(UnityEngine.MonoBehaviour mb, PhotonStream stream, PhotonView v)
    {
        try { mb.GetType().GetMethod("OnPhotonSerializeView").Invoke(mb, new object[] { stream, new PhotonMessageInfo { sender = player, photonView = v } }); }
        catch (System.Reflection.TargetInvocationException e) { Debug.LogException(e.InnerException); }
    }
}
