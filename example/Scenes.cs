// The engine's part: the game's three scenes, built in code with what the scripts' fields need.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builders for the three scenes, called by name when a load comes due. Each runs while
/// Host.building is set, so no behaviour wakes during the build; afterwards Host wakes the new
/// objects in the order they were made here.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Must run before any LoadScene, because Host looks the scene up by name when the load comes
    /// due. Registering the same name again replaces its builder.
    /// </summary>
    public static void Register()
    {
        Host.Register("Preloader", () => Make("Preloader").AddComponent<Preloader>());
        Host.Register("MainMenu", BuildMainMenu);
        Host.Register("Game", BuildGame);
    }

    /// <summary>
    /// Without a parent the object is a root, which the next scene load destroys unless
    /// DontDestroyOnLoad kept it. With active false the object and all under it stay inactive, so
    /// their behaviours get no Awake until SetActive(true).
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var o = new GameObject(name);
        o.transform.parent = parent?.transform;
        o.SetActive(active);
        return o;
    }

    static Text Label(string name, GameObject parent) => Make(name, parent).AddComponent<Text>();

    /// <summary>A mode or level button; all but the first of each kind show their LockImage.</summary>
    static GameObject Button(string name, GameObject parent)
    {
        var button = Make(name, parent);
        // The lock child stays active for every name but Mode1 and Level1, so Mode2, Mode3 and
        // Level2 to Level30 start locked. The tests read this child's activeSelf.
        Make("LockImage", button, name != "Mode1" && name != "Level1");
        return button;
    }

    static void BuildMainMenu()
    {
        Make("BackgroundMusic").AddComponent<AudioSource>();
        var music = Make("MusicController");
        music.AddComponent<AudioSource>();
        var sounds = music.AddComponent<MusicController>();
        sounds.buttonAudioClip = new AudioClip { name = "button" };
        sounds.bonusAudioClip = new AudioClip { name = "bonus" };
        sounds.powerUpAudioClip = new AudioClip { name = "powerup" };
        sounds.headShotClip = new AudioClip { name = "headshot" };

        // MainMenuManager is made before the Canvas and its panels, so its behaviour wakes before
        // any panel's behaviour.
        var menu = Make("MainMenuManager").AddComponent<MainMenuManager>();
        var canvas = Make("Canvas");
        menu.firstTimePanel = Make("FirstTimePanel", canvas, false);
        menu.mainMenuPanel = Make("MainMenuPanel", canvas);
        menu.settingPanel = Make("SettingPanel", canvas, false);
        menu.musicOFFButton = Make("MusicOFF", menu.settingPanel);
        menu.soundOFFButton = Make("SoundOFF", menu.settingPanel);
        menu.low = Make("Low", menu.settingPanel).AddComponent<Toggle>();
        menu.medium = Make("Medium", menu.settingPanel).AddComponent<Toggle>();
        menu.high = Make("High", menu.settingPanel).AddComponent<Toggle>();
        menu.quitPanel = Make("QuitPanel", canvas, false);
        menu.shopPanel = Make("ShopPanel", canvas, false);
        menu.dailyRewardPanel = Make("DailyRewardPanel", canvas, false);
        menu.spinWheelPanel = Make("SpinWheelPanel", canvas, false);

        menu.profilePanel = Make("ProfilePanel", canvas, false);
        var profile = menu.profilePanel.AddComponent<PlayerProfile>();
        profile.name = Make("Name", menu.profilePanel).AddComponent<InputField>();
        profile.kills = Label("Kills", menu.profilePanel);
        profile.playerDeath = Label("PlayerDeath", menu.profilePanel);
        profile.headShots = Label("HeadShots", menu.profilePanel);
        profile.gunsBought = Label("GunsBought", menu.profilePanel);
        profile.itemsBought = Label("ItemsBought", menu.profilePanel);

        menu.modeSelectionPanel = Make("ModeSelectionPanel", canvas, false);
        menu.levelSelectionPanel = Make("LevelSelectionPanel", canvas, false);
        menu.weaponSelectionPanel = Make("WeaponSelectionPanel", canvas, false);
        var modes = menu.modeSelectionPanel.AddComponent<ModeSelectionManager>();
        modes.modeSelectionPanel = menu.modeSelectionPanel;
        modes.levelSelectionPanel = menu.levelSelectionPanel;
        modes.modes = Enumerable.Range(1, 3).Select(i => Button("Mode" + i, menu.modeSelectionPanel)).ToArray();

        var levels = menu.levelSelectionPanel.AddComponent<LevelSelectionManager>();
        levels.modeSelectionPanel = menu.modeSelectionPanel;
        levels.levelSelectionPanel = menu.levelSelectionPanel;
        levels.weaponSelectionPanel = menu.weaponSelectionPanel;
        levels.level1_10Panel = Make("Level1_10Panel", menu.levelSelectionPanel);
        levels.level11_20Panel = Make("Level11_20Panel", menu.levelSelectionPanel);
        levels.level21_30Panel = Make("Level21_30Panel", menu.levelSelectionPanel);
        var blocks = new[] { levels.level1_10Panel, levels.level11_20Panel, levels.level21_30Panel };
        // Levels go ten to a block by (i - 1) / 10: Level10 gives 9 / 10 = 0, the first block, and
        // Level11 gives 10 / 10 = 1, the second.
        levels.levels = Enumerable.Range(1, 30).Select(i => Button("Level" + i, blocks[(i - 1) / 10])).ToArray();
        levels.nextButton = Make("NextButton", menu.levelSelectionPanel);
        // MissionInfoText starts inactive with its Text added ahead of the TextTyper, so the Text
        // is already there when the typer wakes on activation.
        levels.missionInfoText = Make("MissionInfoText", menu.levelSelectionPanel, false);
        levels.missionInfoText.AddComponent<Text>();
        levels.textTyper = levels.missionInfoText.AddComponent<TextTyper>();

        menu.weaponSelectionPanel.AddComponent<WeaponShopManager>();
        menu.weaponSelectionPanel.AddComponent<WeaponUpgradeManager>();
        menu.megaBundlePanel = Make("MegaBundlePanel", canvas, false);
        // The LoadingManager sits on an inactive panel, so switching the panel on is what wakes
        // it.
        Make("LoadingPanel", canvas, false).AddComponent<LoadingManager>();
        menu.cashText = Label("CashText", canvas);
        menu.goldText = Label("GoldText", canvas);
        menu.energyText = Label("EnergyText", canvas);
        menu.saveText = Label("SaveText", canvas);
        menu.saveTexts = new[] { "Progress is saved automatically.", "Your progress has been saved." };

        // AddComponent returns the Renderer, so .gameObject leads back to the object that gets the
        // texture scroller.
        Make("Background1").AddComponent<Renderer>().gameObject.AddComponent<MenuTextureRotation>();
        Make("Background2").AddComponent<Renderer>().gameObject.AddComponent<MenuTextureRotation>();
    }

    static void BuildGame()
    {
        // GameManager is made first and LevelLoadingManager last, so GameManager's Awake has set
        // Instance before the level loader wakes.
        var game = Make("GameManager").AddComponent<GameManager>();
        game.enemiesText = Label("EnemiesText", game.gameObject);
        game.fpsPlayer = Make("FPSPlayer");
        var levels = Enumerable.Range(1, 10).Select(i => Make("Level" + i)).ToArray();
        for (int i = 0; i < levels.Length; i++)
        {
            // Each start point has its own x, Level1 at (10, 0, 5) and Level4 at (40, 0, 5), so
            // the player's position shows which level was picked.
            Make("StartingPoint", levels[i]).transform.position = new Vector3(10 * (i + 1), 0, 5);
        }
        Make("LevelLoadingManager").AddComponent<LevelLoadingManager>().levels = levels;
    }
}
