/// <summary>
/// Six gun types valued 0 to 5, each mapped to one model by weaponSkin.SetGun.
/// </summary>
public enum GunType
{
    Pistol = 0,
    AK = 1,
    MachineGun = 2,
    Snipe = 3,
    ShopGun = 4,
    Crossbow = 5
}
