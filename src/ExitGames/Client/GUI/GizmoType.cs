/*
 * Four gizmo shapes, wire or solid sphere and cube, valued 0 to 3.
 */
namespace ExitGames.Client.GUI
{
    public enum GizmoType
    {
        WireSphere = 0,
        Sphere = 1,
        WireCube = 2,
        Cube = 3
    }
}
