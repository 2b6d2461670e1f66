/*
 * Three zone states with explicit values 0 to 2.
 */
namespace CarsBattleRoyal
{
    public enum ZoneState
    {
        WaitStart = 0,
        Resize = 1,
        WaitResize = 2
    }
}
