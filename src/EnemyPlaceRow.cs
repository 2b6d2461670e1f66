/*
 * A serializable struct holding one enemy row's UI references: nickname, star, death marker, kills
 * and wins.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public struct EnemyPlaceRow
{
    public Text Nickname;
    public GameObject Star;
    public GameObject Death;
    public Text Kills;
    public Text Wins;
}
