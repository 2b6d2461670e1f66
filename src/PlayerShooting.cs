/*
 * Runs the gun on static counters that every instance shares and each Start refills. Shoot spends
 * a round and starts the cooldown; Update counts both timers down and refills the magazine when a
 * reload ends.
 */
using System;
using UnityEngine;

public class PlayerShooting : MonoBehaviour
{
    public static float KD = 0.5f;
    public static float curKD;
    public static float Reload = 2;
    public static float curReload;
    public static int Magazine = 10;
    public static int curMagazine;
    public static int Ammo = 30;
    public static int curAmmo;

    private void Start()
    {
        curKD = 0;
        curReload = 0;
        curMagazine = Magazine;
        curAmmo = Ammo;
    }

    public void Shoot()
    {
        if (curKD > 0 || curReload > 0 || curMagazine == 0)
            return;

        curMagazine--;
        curKD = KD;
        // With no reserve left no reload starts, so every later Shoot is refused.
        if (curMagazine == 0 && curAmmo > 0)
            curReload = Reload;
    }

    private void Update()
    {
        if (curKD > 0)
            curKD -= Time.deltaTime;

        if (curReload > 0)
        {
            curReload -= Time.deltaTime;
            if (curReload <= 0)
            {
                // Example: with an empty magazine and 30 in reserve, 10 move and 20 stay; with 3
                // in reserve, 3 move.
                int rounds = Math.Min(Magazine - curMagazine, curAmmo);
                curMagazine += rounds;
                curAmmo -= rounds;
            }
        }
    }
}
