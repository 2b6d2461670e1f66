// Plays the engine's part: loads the HUD scene, runs frames, presses the HUD's buttons and prints
// what the HUD shows and what the stand-ins were asked.
using System;
using System.Linq;
using System.Reflection;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

PhotonNetwork.connected = true;
PhotonNetwork.inRoom = true;
HudScene scene = HudScene.Load();
// The first frame runs every Start: HP becomes maxHP 100, the magazine 10 and the reserve 30.
Frame("loaded");

// These are set after that first frame because Player.Start would overwrite HP with 100.
scene.Hud.StayAlives = 3;
scene.Player.MoveAngle = 90;
scene.Player.HP = 40;
scene.Player.Kills = 2;
scene.Player.transform.position = new Vector3(12, 0, 34);
Frame("match under way");

// Per the shooting test, one round goes (magazine 10 to 9), and this frame cuts the 0.5 s cooldown
// to 0.4.
scene.Hud.Shoot();
Frame("Shoot");
// Tries every 0.25 s, so with the 0.5 s cooldown every other try is refused; the shot that empties
// the magazine starts a 2 s reload, and that shot's frame cuts it to 1.75.
while (PlayerShooting.curReload <= 0)
{
    scene.Hud.Shoot();
    Time.RunFrame(0.25f);
}
Print("magazine emptied");
// Seven frames bring 1.75 to 0, which refills the magazine to 10 and leaves 20 in reserve.
while (PlayerShooting.curReload > 0)
    Time.RunFrame(0.25f);
Frame("reload ended");

scene.Hud.SetWeapon(GunType.AK);
Print("SetWeapon AK");
scene.Hud.ToPause();
Print("ToPause");
scene.Hud.Continue();
Print("Continue");
scene.Hud.ToVk();
Print("ToVk");
scene.Hud.ToFacebook();
Print("ToFacebook");

scene.Hud.StayAlives = 1;
Frame("one left alive");
Frame("next frame");
scene.Hud.FindNewServer();
Frame("FindNewServer");

// Loading again destroys the old scene's objects, and the new PlayerShooting.Start resets the
// shared counters on the next frame.
scene = HudScene.Load();
Frame("new match");
scene.Hud.ShowDefatPanel("Enemy", 1);
Print("ShowDefatPanel Enemy");
scene.Hud.ToMenu();
Print("ToMenu");

// Print alone shows the state just after a call, with no frame run.
void Frame(string step)
{
    Time.RunFrame(0.1f);
    Print(step);
}

void Print(string step)
{
    // UI.Instance goes through Object's bool operator, so an instance from an unloaded scene
    // prints null too.
    Console.WriteLine($"{step}: arrow {scene.Arrow.rotation.eulerAngles.z}, cooldown {scene.Hud.cooldown.fillAmount:0.##}, "
        + $"HP {scene.Hud.HP.fillAmount:0.##}, ammo {scene.Hud.Ammo.fillAmount:0.##}, reload \"{scene.ReloadText.text}\", "
        + $"alive \"{scene.StayAliveText.text}\", kills \"{scene.KillsText.text}\", camera {scene.UpCamera.transform.position}, "
        + $"guns {string.Join(",", scene.GunsShowing())}, pause {scene.PausePanel.activeSelf}, "
        + $"defeat {scene.DefeatPanel.activeSelf} \"{scene.DefeatPanelText.text}\", wins {PlayerPrefs.GetInt("wins", 0)}, "
        + $"ads {Appodeal.shows}, URL {Application.openedURL}, room {PhotonNetwork.inRoom}, "
        + $"connected {PhotonNetwork.connected}, scene {SceneManager.loadedScene}, UI.Instance {(UI.Instance ? "set" : "null")}");
}

// The HUD scene's objects, made and wired as the engine's loader does from the scene file.
public class HudScene
{
    public UI Hud;
    public RectTransform Arrow;
    public Text ReloadText;
    public Text StayAliveText;
    public Text KillsText;
    public Text DefeatPanelText;
    public GameObject PausePanel;
    public GameObject DefeatPanel;
    public FollowTargetCamera UpCamera;
    public weaponSkin WeaponSkin;
    public Player Player;

    // Loading unloads the last scene first; a scene without the player shows the HUD before it has one.
    public static HudScene Load(bool withPlayer = true)
    {
        // This comes first because it destroys every component registered so far; objects made
        // before it would go with the old scene.
        SceneManager.LoadScene("GameScene");
        // AddComponent sends Awake to a script as soon as it is added, before the wiring below;
        // the wiring is complete before the first frame's Start.
        HudScene scene = new HudScene
        {
            Hud = Add<UI>("HUD"),
            Arrow = Add<RectTransform>("Arrow"),
            ReloadText = Add<Text>("ReloadText"),
            StayAliveText = Add<Text>("StayAliveText"),
            KillsText = Add<Text>("KillsText"),
            DefeatPanelText = Add<Text>("DefeatPanelText"),
            PausePanel = MakeObject("PausePanel", false),
            DefeatPanel = MakeObject("DefeatPanel", false),
            UpCamera = Add<FollowTargetCamera>("UpCamera"),
            WeaponSkin = Add<weaponSkin>("weaponSkin")
        };
        scene.Hud.cooldown = Add<Image>("Cooldown");
        scene.Hud.HP = Add<Image>("HP");
        scene.Hud.Ammo = Add<Image>("Ammo");
        scene.DefeatPanelText.text = "KILLED BY %";
        scene.UpCamera.transform.position = new Vector3(0, 50, 0);
        // Copies each public field here into the HUD's private field named with an underscore and
        // a lower-case first letter, such as UpCamera into _upCamera, but only if that field has
        // SerializeField.
        foreach (FieldInfo field in typeof(HudScene).GetFields())
        {
            FieldInfo serialized = typeof(UI).GetField("_" + char.ToLower(field.Name[0]) + field.Name.Substring(1),
                BindingFlags.Instance | BindingFlags.NonPublic);
            if (serialized != null && serialized.IsDefined(typeof(SerializeField)))
                serialized.SetValue(scene.Hud, field.GetValue(scene));
        }
        // Gives every public weaponSkin field its own object named after it, active only for
        // Pistol; GunsShowing casts each one back to GameObject.
        foreach (FieldInfo gun in typeof(weaponSkin).GetFields())
            gun.SetValue(scene.WeaponSkin, MakeObject(gun.Name, gun.Name == "Pistol"));
        if (withPlayer)
        {
            scene.Player = Add<Player>("Player");
            // Added after Player's Awake has run, so Player can only find it from Start onward.
            scene.Player.gameObject.AddComponent<PlayerShooting>();
        }
        return scene;
    }

    public string[] GunsShowing()
    {
        return typeof(weaponSkin).GetFields().Select(gun => (GameObject)gun.GetValue(WeaponSkin))
            .Where(gun => gun.activeSelf).Select(gun => gun.name).ToArray();
    }

    /// <summary>
    /// AddComponent registers the component in the current scene and, for a RectTransform, makes it
    /// the object's transform.
    /// </summary>
    private static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    private static GameObject MakeObject(string name, bool active)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(active);
        return gameObject;
    }
}
