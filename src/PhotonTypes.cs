#region Using Directives

using System;
using System.Security;
using ExitGames.Client.Photon;

using UnityEngine;
using Debug = UnityEngine.Debug;


#if UNITY_EDITOR
using UnityEditor;
#endif

#endregion

/// <summary>
/// To be implemented by classes that create and destroy networked GameObjects.
/// </summary>
public interface IPunPrefabPool
{
    GameObject Instantiate(string prefabId, Vector3 position, Quaternion rotation);

    void Destroy(GameObject gameObject);
}

public enum ReceiverGroup : byte
{
    /// <summary>
    /// Sends to all other players.
    /// </summary>
    Others = 0,

    /// <summary>
    /// Sends to all players.
    /// </summary>
    All = 1,

    /// <summary>
    /// Sends to the room's master client.
    /// </summary>
    MasterClient = 2
}

/// <summary>
/// Implemented by scripts that write and read synchronization data for a PhotonView.
/// </summary>
public interface IPunObservable
{
    /// <summary>
    /// Called to write or read the synchronization data for the PhotonView.
    /// </summary>
    void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info);
}

public enum JoinMode : byte
{
    /// <summary>Default mode: tries to find a room with the given name and fails if it is not existing or can't be accessed (full/closed).</summary>
    Default = 0,
    /// <summary>If the room is not existing, it will be created with the given name. The join still fails if the room is full or closed.</summary>
    CreateIfNotExists = 1,
    /// <summary>Joins a room by name or rejoins it if the player was in it before.</summary>
    JoinOrRejoin = 2,
    /// <summary>Rejoins a room by name. The rejoin will fail if the player is not found in the specified room.</summary>
    RejoinOnly = 3,
}

internal enum JoinType
{
    CreateRoom = 0,
    JoinRoom = 1,
    JoinRandomRoom = 2,
    JoinOrCreateRoom = 3
}

public enum LobbyType : byte
{
    Default = 0,
    SqlLobby = 2,
    AsyncRandomLobby = 3
}

public enum MatchmakingMode : byte
{
    FillRoom = 0,
    SerialMatching = 1,
    RandomMatching = 2
}

[Flags]
public enum PropertyTypeFlag : byte
{
    None = 0,
    Game = 1,
    Actor = 2,
    GameAndActor = 3
}

public enum AuthModeOption
{
    Auth = 0,
    AuthOnce = 1,
    AuthOnceWss = 2
}

public enum EncryptionMode
{
    PayloadEncryption = 0,
    DatagramEncryption = 10
}

public static class EncryptionDataParameters
{
    public const byte Mode = 0;
    public const byte Secret1 = 1;
    public const byte Secret2 = 2;
}
