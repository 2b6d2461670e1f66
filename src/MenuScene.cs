/*
 * Opens the VK page when vk is true, otherwise Facebook's.
 */
using UnityEngine;

public class MenuScene : MonoBehaviour
{
    public static void ToSocNetwork(bool vk)
    {
        Application.OpenURL(vk ? "https://vk.com/" : "https://www.facebook.com/");
    }
}
