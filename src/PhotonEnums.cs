using UnityEngine;

using ExitGames.Client.Photon;

/// <summary>
/// Replication options for transforms via PhotonView.
/// </summary>
public enum OnSerializeTransform
{
    /// <summary>
    /// Syncs only the position.
    /// </summary>
    OnlyPosition,
    /// <summary>
    /// Syncs only the rotation.
    /// </summary>
    OnlyRotation,
    /// <summary>
    /// Syncs only the scale.
    /// </summary>
    OnlyScale,
    /// <summary>
    /// Syncs position and rotation.
    /// </summary>
    PositionAndRotation,
    /// <summary>
    /// Syncs position, rotation and scale.
    /// </summary>
    All
}


/// <summary>
/// Replication options for rigidbodies via PhotonView.
/// </summary>
public enum OnSerializeRigidBody
{
    /// <summary>
    /// Syncs only the velocity.
    /// </summary>
    OnlyVelocity,
    /// <summary>
    /// Syncs only the angular velocity.
    /// </summary>
    OnlyAngularVelocity,
    /// <summary>
    /// Syncs velocity and angular velocity.
    /// </summary>
    All
}


/// <summary>
/// States of the connection to the server.
/// </summary>
public enum ConnectionState
{
    /// <summary>
    /// Represents the situation when the connection is down.
    /// </summary>
    Disconnected,
    /// <summary>
    /// The client is connecting to the server.
    /// </summary>
    Connecting,
    /// <summary>
    /// The client is connected to the server.
    /// </summary>
    Connected,
    /// <summary>
    /// The client is disconnecting from the server.
    /// </summary>
    Disconnecting,
    /// <summary>
    /// The application is setting up the connection. Mostly, the client will become "Disconnected" afterwards.
    /// </summary>
    InitializingApplication
}

/// <summary>
/// Kinds of server the client can be connected to.
/// </summary>
public enum ServerConnection
{
    /// <summary>
    /// The MasterServer handles many players and redirects them to a game server.
    /// </summary>
    MasterServer,

    /// <summary>
    /// The game servers run the rooms and UDP or WebSocket connections.
    /// </summary>
    GameServer,

    /// <summary>
    /// The name server is used in the process to connect. Players will use the name server to find a game server.
    /// </summary>
    NameServer
}

/// <summary>
/// Fixed keeps the creator as owner. Takeover lets any client claim ownership directly. Request
/// asks the current owner to hand ownership over.
/// </summary>
public enum OwnershipOption
{
    Fixed = 0,
    Takeover = 1,
    Request = 2
}

/// <summary>
/// Each level logs more than the one before: errors only, then informational messages, then
/// everything.
/// </summary>
public enum PhotonLogLevel
{
    ErrorsOnly = 0,
    Informational = 1,
    Full = 2
}

/// <summary>
/// Off sends no updates for the view. ReliableDeltaCompressed sends only changed values over a
/// reliable channel. Unreliable sends every update without guaranteed delivery. UnreliableOnChange
/// does the same but stops sending while the values stay unchanged.
/// </summary>
public enum ViewSynchronization
{
    Off = 0,
    ReliableDeltaCompressed = 1,
    Unreliable = 2,
    UnreliableOnChange = 3
}
