/*
 * Shows one weapon model at a time. The public SetGun hides the model of the stored gun type,
 * shows the model of the new type, and then stores the new type.
 */
using UnityEngine;

public class weaponSkin : MonoBehaviour
{
    /// <summary>
    /// Starts at the default Pistol, so the first call hides the Pistol model before showing the
    /// chosen one.
    /// </summary>
    GunType _currentGunType;
    public GameObject Pistol;
    public GameObject AK;
    public GameObject MG;
    public GameObject Snipe;
    public GameObject Shotgun;
    public GameObject Crossbow;

    public void SetGun(GunType currentGun)
    {
        SetGun(_currentGunType, false);
        SetGun(currentGun, true);
        _currentGunType = currentGun;
    }

    void SetGun(GunType currentGun, bool enable)
    {
        switch (currentGun)
        {
            case GunType.Pistol:
                Pistol.SetActive(enable);
                break;
            case GunType.AK:
                AK.SetActive(enable);
                break;
            case GunType.MachineGun:
                MG.SetActive(enable);
                break;
            case GunType.Snipe:
                Snipe.SetActive(enable);
                break;
            case GunType.ShopGun:
                Shotgun.SetActive(enable);
                break;
            case GunType.Crossbow:
                Crossbow.SetActive(enable);
                break;
            // Values outside the six gun types change no model.
            default:
                break;
        }
    }
}
