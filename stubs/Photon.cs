// Stand-in for Photon's client and game server, which can't be had here: only the members the
// game's scripts call. The start sets connected and inRoom where the menu left the client.
namespace ExitGames.Client.Photon
{
    public class PhotonStream
    {
    }

    public struct PhotonMessageInfo
    {
    }
}

public static class PhotonNetwork
{
    public static bool connected;
    public static bool inRoom;

    public static void Disconnect()
    {
        connected = false;
        inRoom = false;
    }

    public static void LeaveRoom()
    {
        inRoom = false;
    }

    public static void JoinRandomRoom()
    {
        inRoom = connected;
    }
}
