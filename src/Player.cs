/*
 * Holds match state; Start sets HP to maxHP, finds its PlayerShooting and passes itself and its
 * transform to UI.Instance, which must exist by then.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public float MoveAngle;
    public float HP;
    public float maxHP = 100;
    public int Kills;
    public bool GameEnded;

    private PlayerShooting _shooting;

    private void Start()
    {
        HP = maxHP;
        _shooting = GetComponent<PlayerShooting>();
        UI.Instance.SetPlayer(this);
        UI.Instance.SetTarget(transform);
    }

    public void Shoot()
    {
        _shooting.Shoot();
    }
}
