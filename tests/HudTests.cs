/*
 * Drives HudScene through HUD calls and Time.RunFrame and checks the scene's texts, fills and
 * panels, along with what Photon, PlayerPrefs, Appodeal and Application hold afterwards. xUnit
 * builds a new HudTests for each test, so each test starts from a freshly loaded scene, connected
 * and in a room, with one frame already run. Counters that outlive a test, such as wins and ad
 * shows, are read first and checked as differences.
 */
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-ins and PlayerShooting keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HudTests
{
    private readonly HudScene _scene;

    /// <summary>
    /// Loading unloads the previous test's scene, and the frame runs every new Start, so HP and the
    /// gun start full.
    /// </summary>
    public HudTests()
    {
        PhotonNetwork.connected = true;
        PhotonNetwork.inRoom = true;
        _scene = HudScene.Load();
        Time.RunFrame(0.1f);
    }

    [Fact]
    public void HudShowsThePlayersState()
    {
        // These are set after the constructor's frame so Player.Start can't overwrite them. The
        // expected fills match the ratios: HP 40 of 100 is 0.4 and reserve 15 of 30 is 0.5, while
        // the untouched magazine reads 10/10.
        _scene.Hud.StayAlives = 3;
        _scene.Player.MoveAngle = 90;
        _scene.Player.HP = 40;
        _scene.Player.Kills = 2;
        PlayerShooting.curAmmo = 15;
        Time.RunFrame(0.1f);

        Assert.Equal(90, _scene.Arrow.rotation.eulerAngles.z);
        Assert.Equal(1, _scene.Hud.cooldown.fillAmount);
        Assert.Equal(0.4f, _scene.Hud.HP.fillAmount);
        Assert.Equal(0.5f, _scene.Hud.Ammo.fillAmount);
        Assert.Equal($"{PlayerShooting.Magazine}/{PlayerShooting.Magazine}", _scene.ReloadText.text);
        Assert.Equal("3", _scene.StayAliveText.text);
        Assert.Equal("2", _scene.KillsText.text);
    }

    [Fact]
    public void WinCountsOnceAndShowsYouWon()
    {
        int wins = PlayerPrefs.GetInt("wins", 0);
        _scene.Hud.StayAlives = 1;
        Time.RunFrame(0.1f);
        // The second frame must not add another win.
        Time.RunFrame(0.1f);

        Assert.Equal(wins + 1, PlayerPrefs.GetInt("wins", 0));
        Assert.True(_scene.DefeatPanel.activeSelf);
        Assert.Equal("YOU WON", _scene.DefeatPanelText.text);
    }

    [Fact]
    public void DefeatPanelNamesTheKillerAndAsksForAnAd()
    {
        int ads = Appodeal.shows;
        _scene.Hud.ShowDefatPanel("Enemy", 1);

        Assert.True(_scene.DefeatPanel.activeSelf);
        Assert.Equal("KILLED BY Enemy", _scene.DefeatPanelText.text);
        Assert.Equal(ads + 1, Appodeal.shows);
    }

    [Fact]
    public void PauseAndContinue()
    {
        _scene.Hud.ToPause();
        Assert.True(_scene.PausePanel.activeSelf);
        _scene.Hud.Continue();
        Assert.False(_scene.PausePanel.activeSelf);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ToMenuAndStayInGameDisconnectAndLoadTheMenu(bool stayInGame)
    {
        if (stayInGame)
            _scene.Hud.StayInGame();
        else
            _scene.Hud.ToMenu();

        Assert.False(PhotonNetwork.connected);
        Assert.False(PhotonNetwork.inRoom);
        Assert.Equal("MenuScene", SceneManager.loadedScene);
        Assert.Null(UI.Instance);
    }

    [Fact]
    public void ShootTakesARoundAndStartsTheCooldown()
    {
        _scene.Hud.Shoot();

        Assert.Equal(PlayerShooting.Magazine - 1, PlayerShooting.curMagazine);
        Assert.Equal(PlayerShooting.KD, PlayerShooting.curKD);
    }

    [Fact]
    public void FindNewServerLeavesAndJoinsARoom()
    {
        // JoinRandomRoom here sets inRoom to connected, so the first search must end outside a
        // room and the second inside one.
        PhotonNetwork.connected = false;
        _scene.Hud.FindNewServer();
        Time.RunFrame(0.1f);
        Assert.False(PhotonNetwork.inRoom);

        PhotonNetwork.connected = true;
        _scene.Hud.FindNewServer();
        Time.RunFrame(0.1f);
        Assert.True(PhotonNetwork.inRoom);
    }

    [Fact]
    public void ToVkAndToFacebookOpenTheirPages()
    {
        _scene.Hud.ToVk();
        Assert.Equal("https://vk.com/", Application.openedURL);
        _scene.Hud.ToFacebook();
        Assert.Equal("https://www.facebook.com/", Application.openedURL);
    }

    [Fact]
    public void UpCameraFollowsThePlayer()
    {
        _scene.Player.transform.position = new Vector3(12, 0, 34);
        Time.RunFrame(0.1f);

        // y stays at the camera's starting height of 50; x and z come from the player.
        Assert.Equal("(12, 50, 34)", _scene.UpCamera.transform.position.ToString());
    }

    [Fact]
    public void SetWeaponShowsOnlyTheChosenGun()
    {
        _scene.Hud.SetWeapon(GunType.ShopGun);

        Assert.Equal(new[] { "Shotgun" }, _scene.GunsShowing());
    }

    [Fact]
    public void NoShotWhileTheCooldownOrAReloadRuns()
    {
        // No frame runs between these calls, so the second falls within the 0.5 s cooldown and is
        // refused.
        _scene.Hud.Shoot();
        _scene.Hud.Shoot();
        Assert.Equal(PlayerShooting.Magazine - 1, PlayerShooting.curMagazine);

        PlayerShooting.curKD = 0;
        // The cooldown is cleared but a reload is pending, which also refuses the shot.
        PlayerShooting.curReload = 1;
        _scene.Hud.Shoot();
        Assert.Equal(PlayerShooting.Magazine - 1, PlayerShooting.curMagazine);
    }

    [Fact]
    public void ReloadRefillsFromTheReserveOnlyWhenItHasRounds()
    {
        // The shot empties the magazine and starts a 2 s reload; four 0.5 s frames end it and move
        // min(10, 3) = 3 rounds.
        PlayerShooting.curAmmo = 3;
        PlayerShooting.curMagazine = 1;
        _scene.Hud.Shoot();
        while (PlayerShooting.curReload > 0)
            Time.RunFrame(0.5f);
        Assert.Equal(3, PlayerShooting.curMagazine);
        Assert.Equal(0, PlayerShooting.curAmmo);

        PlayerShooting.curKD = 0;
        // The reserve is now empty, so emptying the magazine again starts no reload.
        PlayerShooting.curMagazine = 1;
        _scene.Hud.Shoot();
        Assert.True(PlayerShooting.curReload <= 0);
    }

    [Fact]
    public void HudDoesNothingBeforeItHasAPlayer()
    {
        int wins = PlayerPrefs.GetInt("wins", 0);
        // Loading without a player unloads the constructor's scene, so only this player-less HUD
        // runs, and ReloadText keeps its initial null.
        HudScene scene = HudScene.Load(false);
        scene.Hud.StayAlives = 1;
        Time.RunFrame(0.1f);

        Assert.Null(scene.ReloadText.text);
        Assert.False(scene.DefeatPanel.activeSelf);
        Assert.Equal(wins, PlayerPrefs.GetInt("wins", 0));
    }

    [Fact]
    public void DisconnectedHudCountsNeitherAlivePlayersNorAWin()
    {
        int wins = PlayerPrefs.GetInt("wins", 0);
        PhotonNetwork.connected = false;
        _scene.Hud.StayAlives = 1;
        Time.RunFrame(0.1f);

        Assert.Equal("0", _scene.StayAliveText.text);
        Assert.False(_scene.DefeatPanel.activeSelf);
        Assert.Equal(wins, PlayerPrefs.GetInt("wins", 0));
    }
}
