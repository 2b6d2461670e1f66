/*
 * Drives the in-game HUD as a scene singleton. Each frame, Update reads the player given by
 * SetPlayer and the static PlayerShooting counters to fill the cooldown, health and ammo bars and
 * the reload text, and to turn the arrow. When one player is left alive, it adds a win and shows
 * the end panel, which sets GameEnded so the win is counted once. Button handlers forward to
 * NetworkManager, the player, the camera and weaponSkin.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null once this object is gone.
    /// </summary>
    public static UI Instance;

    public Image cooldown;
    public Image HP;
    public Image Ammo;
    [SerializeField] private RectTransform _arrow;
    [SerializeField] private Text _reloadText;

    private Player _player;

    [SerializeField] private GameObject _pausePanel;
    [SerializeField] private GameObject _defeatPanel;
    [SerializeField] private Text _defeatPanelText;
    [SerializeField] private Text _stayAliveText;
    [SerializeField] private Text _killsText;


    [SerializeField] private FollowTargetCamera _upCamera;
    [SerializeField] private weaponSkin _weaponSkin;
    public int StayAlives;
    private void Awake()
    {
        Instance = this;
    }

    public void SetPlayer(Player player)
    {
        _player = player;
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing is updated until SetPlayer has supplied a player.
        if (!_player)
            return;

        _arrow.rotation = Quaternion.Euler(0, 0, _player.MoveAngle);
        if (PlayerShooting.curKD > 0)
            cooldown.fillAmount = (PlayerShooting.KD - PlayerShooting.curKD) / PlayerShooting.KD;
        else
            cooldown.fillAmount = 1;

        // While reloading, the text shows the truncated reload counter over Reload; otherwise it
        // shows the rounds in the magazine over the magazine size.
        if (PlayerShooting.curReload > 0)
            _reloadText.text = $"{(int)PlayerShooting.curReload}/{(int)PlayerShooting.Reload}";
        else
            _reloadText.text = $"{PlayerShooting.curMagazine}/{PlayerShooting.Magazine}";

        HP.fillAmount = _player.HP / _player.maxHP;

        // Multiplying by 1f forces float division, so 15 of 30 gives 0.5 rather than 0.
        Ammo.fillAmount = 1f * PlayerShooting.curAmmo / PlayerShooting.Ammo;

        if (PhotonNetwork.connected && !_player.GameEnded)
        {
            _stayAliveText.text = StayAlives.ToString();
            _killsText.text = _player.Kills.ToString();
            if (StayAlives == 1)
            {
                // The wins counter is read as 0 when it has not been saved yet.
                PlayerPrefs.SetInt("wins", PlayerPrefs.GetInt("wins", 0) + 1);
                ShowDefatPanel(string.Empty, _player.Kills);
            }
        }
    }

    public void ToPause()
    {
        _pausePanel.SetActive(true);
    }

    public void ToMenu()
    {
        NetworkManager.Disconnect();
        SceneManager.LoadScene("MenuScene");
    }

    public void ShowDefatPanel(string enemyName, int killNumber)
    {
        AdManager.ShowInter();
        _defeatPanel.SetActive(true);
        // An empty name means a win. Otherwise the % placeholder in the current panel text is
        // replaced with the enemy name.
        if (enemyName != string.Empty)
        {
            _defeatPanelText.text = _defeatPanelText.text.Replace("%", enemyName);
        }
        else
        {
            _defeatPanelText.text = "YOU WON";
        }
        _player.GameEnded = true;
    }

    public void Continue()
    {
        _pausePanel.SetActive(false);
    }

    public void OpenMinimap(bool open)
    {
    }

    public void Shoot()
    {
        _player.Shoot();
    }

    public void FindNewServer()
    {
        // LeaveRoom runs as a coroutine on this component.
        StartCoroutine(NetworkManager.LeaveRoom());
    }

    public void StayInGame()
    {
        ToMenu();
    }

    public void ToFacebook()
    {
        MenuScene.ToSocNetwork(false);
    }

    public void ToVk()
    {
        MenuScene.ToSocNetwork(true);
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    public void SetTarget(Transform target)
    {
        _upCamera.SetTarget(target);
    }

    public void SetWeapon(GunType gunType)
    {
        _weaponSkin.SetGun(gunType);
    }
}
