/*
 * LeaveRoom, run as a coroutine, waits one frame at a time until inRoom turns false, then joins a
 * random room.
 */
using System.Collections;
using UnityEngine;

public class NetworkManager : MonoBehaviour
{
    public static void Disconnect()
    {
        PhotonNetwork.Disconnect();
    }

    public static IEnumerator LeaveRoom()
    {
        PhotonNetwork.LeaveRoom();
        while (PhotonNetwork.inRoom)
            yield return null;

        PhotonNetwork.JoinRandomRoom();
    }
}
