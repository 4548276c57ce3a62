// Each job of the menu, level selection and level loading, driven through the example's scenes
// with the typed commands of the start.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// All tests share the static Host, PlayerPrefs and console, which is why the assembly attribute
/// above runs them one at a time.
/// </summary>
public class MenuTests
{
    const string Briefing = "个敌人正在接近你，小心。";
    readonly StringWriter console = new StringWriter();

    /// <summary>
    /// xUnit makes a new instance for each test. Every test therefore starts with the scenes
    /// registered, no objects, empty PlayerPrefs, time zero and a fresh console capture.
    /// </summary>
    public MenuTests()
    {
        Scenes.Register();
        Host.Reset();
        System.Console.SetOut(console);
    }

    /// <summary>
    /// First throws when no object has that name. Inactive objects are found too, unlike with
    /// GameObject.Find.
    /// </summary>
    static GameObject Get(string name) => Host.Objects.First(o => o.name == name);

    static T Get<T>(string name) => Get(name).GetComponent<T>();

    /// <summary>
    /// This checks activity in the hierarchy, so an object under a hidden panel does not count as
    /// shown.
    /// </summary>
    static bool Shown(string name) => Get(name).activeInHierarchy;

    /// <summary>
    /// This reads the lock child's own flag, so a button inside a hidden panel can still be
    /// checked.
    /// </summary>
    static bool Locked(string name) => Get(name).transform.Find("LockImage").gameObject.activeSelf;

    /// <summary>
    /// LoadScene only marks the scene. Of the three frames in Run(0.1f), the first ends with the
    /// build and wake-up, and the other two run Start and Update.
    /// </summary>
    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Host.Run(0.1f);
    }

    /// <summary>
    /// Two seconds are 60 frames, long enough for the waits the tests need, such as a typed
    /// briefing or the loading panel's switch to the game.
    /// </summary>
    static void Do(string line)
    {
        Program.Command(line);
        Host.Run(2);
    }

    /// <summary>The active children of the named panel, or of the Canvas, whose names end in "Panel".</summary>
    static string[] Panels(string parent = "Canvas") =>
        Host.Objects.Where(o => o.activeSelf && o.transform.parent == Get(parent).transform && o.name.EndsWith("Panel")).Select(o => o.name).ToArray();

    /// <summary>What was written since the last call.</summary>
    string Said()
    {
        string said = console.ToString();
        console.GetStringBuilder().Clear();
        return said;
    }

    [Fact]
    public void TypedRunGoesFromPreloaderToChosenLevel()
    {
        Load("Preloader");
        // With Load's 0.1 s this makes the 1.5 s that Program runs before its first print, past
        // the Preloader's switch to the menu.
        Host.Run(1.4f);
        Assert.True(Shown("FirstTimePanel"));
        Do("MainMenuManager _CollectFirstTimeRewardButton");
        // With no earlier balance the reward alone shows: 250 cash, 30 gold, 50 energy.
        Assert.Equal(new[] { "250", "30", "50" }, new[] { "CashText", "GoldText", "EnergyText" }.Select(t => Get<Text>(t).text));
        Do("MainMenuManager _PlayButton");
        Assert.Equal(new[] { "ModeSelectionPanel" }, Panels());
        Do("ModeSelectionPanel _ModeButton 1");
        Assert.Equal(new[] { "Level1_10Panel" }, Panels("LevelSelectionPanel"));
        Assert.DoesNotContain(Enumerable.Range(1, 10), i => Locked("Level" + i));
        Do("LevelSelectionPanel _LevelButton 3");
        // After two seconds the briefing is fully typed: the enemy count, here 10, followed by
        // Briefing.
        Assert.Equal("10" + Briefing, Get<Text>("MissionInfoText").text);
        Assert.True(Shown("NextButton"));
        Do("LevelSelectionPanel _NextButton");
        Assert.Equal(new[] { "WeaponSelectionPanel" }, Panels());
        Do("LoadingPanel SetActive true");
        Assert.Equal(new[] { "Level3" }, Enumerable.Range(1, 10).Select(i => "Level" + i).Where(Shown));
        // Find returns the first active StartingPoint, and only Level3's is active in the
        // hierarchy. The player must therefore stand on Level3's start.
        Assert.Equal(GameObject.Find("StartingPoint").transform.position, Get("FPSPlayer").transform.position);
        Assert.Equal("10", Get<Text>("EnemiesText").text);
    }

    [Fact]
    public void PreloaderKeepsScreenAwakeAndOpensMenuAfterOneSecond()
    {
        // Setting it to 0 first means the -1 asserted next can only come from the Preloader,
        // within Load's three frames.
        Screen.sleepTimeout = 0;
        Load("Preloader");
        Assert.Equal(-1, Screen.sleepTimeout);
        // Time since Reset is now 1.0 s (frame 30) and the menu is absent; by 1.2 s (frame 36) it
        // is there.
        Host.Run(0.9f);
        Assert.Null(GameObject.Find("MainMenuManager"));
        Host.Run(0.2f);
        Assert.NotNull(GameObject.Find("MainMenuManager"));
    }

    [Fact]
    public void FirstLaunchSeedsDefaultsOnce()
    {
        Load("MainMenu");
        Assert.Equal(new[] { 1, 1, 1, 0, 1, 1 }, new[] { "FIRSTTIME", "MUSIC", "SOUND", "QUALITY", "M1911Equipped", "SELECTEDWEAPON" }.Select(PlayerPrefs.GetInt));
        Assert.Equal("M1911", PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE"));
        string[] weapons = { "M1911", "Shotgun", "MP5", "AK47", "M4", "C46", "MK16", "AS50", "S32A", "KSR29", "DragonOv", "MSR" };
        for (int w = 0; w < weapons.Length; w++)
        {
            // Only the first seven weapons, M1911 to MK16, start with BURST level 0. AS50 and the
            // four after it start at 1.
            Assert.Equal(new[] { 1, w < 7 ? 0 : 1, 1, 1 }, new[] { "DAMAGE", "BURST", "BULLETS", "RANGE" }.Select(s => PlayerPrefs.GetInt(weapons[w] + s + "LEVEL")));
        }
        Assert.Equal(new[] { "FirstTimePanel" }, Panels());
        Assert.Contains(Get<Text>("SaveText").text, Get<MainMenuManager>("MainMenuManager").saveTexts);

        // PlayerPrefs survive a scene load, so the second load keeps the changed MUSIC value
        // instead of seeding it again, and it opens the main menu panel.
        PlayerPrefs.SetInt("MUSIC", 0);
        Load("MainMenu");
        Assert.Equal(0, PlayerPrefs.GetInt("MUSIC"));
        Assert.Equal(new[] { "MainMenuPanel" }, Panels());
    }

    [Fact]
    public void BackFromLevelOpensModeSelectionOnce()
    {
        // With FIRSTTIME set beforehand, the load acts as a later launch and the first-time panel
        // stays closed.
        PlayerPrefs.SetInt("FIRSTTIME", 1);
        PlayerPrefs.SetInt("NEXTBUTTONPRESSED", 1);
        Load("MainMenu");
        Assert.Equal(new[] { "ModeSelectionPanel" }, Panels());
        // The flag is cleared on the first load, which is why the second load opens the plain main
        // menu.
        Assert.Equal(0, PlayerPrefs.GetInt("NEXTBUTTONPRESSED"));
        Load("MainMenu");
        Assert.Equal(new[] { "MainMenuPanel" }, Panels());
    }

    [Fact]
    public void FirstTimeRewardAddsToBalances()
    {
        // The reward adds to the stored balance: 100 + 250 = 350 cash.
        PlayerPrefs.SetInt("CASH", 100);
        Load("MainMenu");
        Do("MainMenuManager _CollectFirstTimeRewardButton");
        Assert.Equal(new[] { 350, 30, 4, 6, 50 }, new[] { "CASH", "GOLD", "GRENADE", "HEALTHKIT", "ENERGY" }.Select(PlayerPrefs.GetInt));
        Assert.Equal(new[] { "350", "30", "50" }, new[] { "CashText", "GoldText", "EnergyText" }.Select(t => Get<Text>(t).text));
        Assert.Equal(new[] { "MainMenuPanel" }, Panels());
        Assert.Contains("Sound: bonus", Said());
    }

    [Fact]
    public void MenuButtonsShowTheirPanelAlone()
    {
        Load("MainMenu");
        var buttons = new[]
        {
            ("_PlayButton", "ModeSelectionPanel"), ("_SettingButton", "SettingPanel"), ("_ProfileButton", "ProfilePanel"),
            ("_QuitButton", "QuitPanel"), ("_DailyBonusButton", "DailyRewardPanel"), ("_SpinWheelButton", "SpinWheelPanel"),
            ("_BackToMainMenu", "MainMenuPanel"), ("_BackFromMegaBundleButton", "MainMenuPanel"),
        };
        foreach (var (button, panel) in buttons)
        {
            // Clearing the capture means the click sound checked below belongs to this press
            // alone.
            Said();
            Do("MainMenuManager " + button);
            Assert.Equal(new[] { panel }, Panels());
            Assert.Contains("Sound: button", Said());
        }
    }

    [Fact]
    public void YesQuitsTheGame()
    {
        Load("MainMenu");
        Do("MainMenuManager _YesButton");
        Assert.Contains("Application quits", Said());
    }

    [Fact]
    public void MusicButtonTogglesAndIsRestored()
    {
        Load("MainMenu");
        // The argument names an object, so Command passes the GameObject called MusicOFF because
        // the parameter asks for a GameObject.
        Do("MainMenuManager _MusicButton MusicOFF");
        Assert.Equal(0, PlayerPrefs.GetInt("MUSIC"));
        Assert.True(Get("MusicOFF").activeSelf);
        Assert.True(Get<AudioSource>("BackgroundMusic").mute);
        Do("MainMenuManager _MusicButton MusicOFF");
        Assert.Equal(1, PlayerPrefs.GetInt("MUSIC"));
        Assert.False(Get("MusicOFF").activeSelf);
        Assert.False(Get<AudioSource>("BackgroundMusic").mute);

        // Only Reset clears PlayerPrefs, so the reload reads the stored 0 and restores the off
        // state.
        PlayerPrefs.SetInt("MUSIC", 0);
        Load("MainMenu");
        Assert.True(Get("MusicOFF").activeSelf);
        Assert.True(Get<AudioSource>("BackgroundMusic").mute);
    }

    [Fact]
    public void SoundButtonTogglesClicksAndIsRestored()
    {
        Load("MainMenu");
        Said();
        Do("MainMenuManager _SoundButton SoundOFF");
        Assert.Equal(0, PlayerPrefs.GetInt("SOUND"));
        Assert.True(Get("SoundOFF").activeSelf);
        Assert.DoesNotContain("Sound: button", Said());
        Do("MainMenuManager _SoundButton SoundOFF");
        Assert.Equal(1, PlayerPrefs.GetInt("SOUND"));
        Assert.False(Get("SoundOFF").activeSelf);
        Assert.Contains("Sound: button", Said());

        PlayerPrefs.SetInt("SOUND", 0);
        Load("MainMenu");
        Assert.True(Get("SoundOFF").activeSelf);
    }

    [Fact]
    public void QualityIsSetAndShownOnNextLoad()
    {
        Load("MainMenu");
        // Index 2 is the third toggle, High, which the next load turns on while Low and Medium
        // stay off.
        Do("MainMenuManager _SetQualitySetting 2");
        Assert.Equal(2, PlayerPrefs.GetInt("QUALITY"));
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Load("MainMenu");
        Assert.Equal(new[] { false, false, true }, new[] { "Low", "Medium", "High" }.Select(t => Get<Toggle>(t).isOn));
    }

    [Fact]
    public void ProfileShowsStatsAndSavedName()
    {
        PlayerPrefs.SetInt("KILLS", 7);
        PlayerPrefs.SetInt("PLAYERDEATH", 2);
        PlayerPrefs.SetInt("TOTALHEADSHOTS", 3);
        PlayerPrefs.SetInt("GUNSBOUGHT", 1);
        PlayerPrefs.SetInt("ITEMSBOUGHT", 4);
        Load("MainMenu");
        Do("MainMenuManager _SetPlayerName Alice");
        Do("MainMenuManager _ProfileButton");
        Assert.Equal(new[] { "7", "2", "3", "1", "4" }, new[] { "Kills", "PlayerDeath", "HeadShots", "GunsBought", "ItemsBought" }.Select(t => Get<Text>(t).text));
        Assert.Equal("Alice", Get<InputField>("Name").text);
        // PlayerProfile on ProfilePanel declares the same method, so the name can also be set from
        // the profile; reopening it shows the newest name.
        Do("ProfilePanel _SetPlayerName Bob");
        Do("MainMenuManager _BackToMainMenu");
        Do("MainMenuManager _ProfileButton");
        Assert.Equal("Bob", Get<InputField>("Name").text);
    }

    [Fact]
    public void LinksOpenUrlsAndAskTheActivity()
    {
        Load("MainMenu");
        Do("MainMenuManager _PrivacyButton");
        // The store link comes from the mode selection panel's behaviour. MoreButton and ExitGame
        // are called without the underscore the other buttons use.
        Do("ModeSelectionPanel _OpenURLButton");
        Do("MainMenuManager MoreButton");
        Do("MainMenuManager ExitGame");
        string said = Said();
        Assert.Contains("OpenURL: https://studio.example/privacy-policy/", said);
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.shootergame", said);
        Assert.Contains("Activity: MoreGame", said);
        Assert.Contains("Activity: ExitGame", said);
    }

    [Fact]
    public void ShopOpensOverPanelAndPausesWeaponManagers()
    {
        PlayerPrefs.SetInt("FIRSTTIME", 1);
        Load("MainMenu");
        Do("MainMenuManager _ShopButton");
        Assert.Equal(new[] { "MainMenuPanel", "ShopPanel" }, Panels());
        Assert.Contains("Activity: ShowChapin", Said());
        Do("MainMenuManager _BackFromShopButton");
        Assert.Equal(new[] { "MainMenuPanel" }, Panels());

        // With the weapon panel open, opening the shop must disable its two managers, and closing
        // the shop must enable them again.
        Do("WeaponSelectionPanel SetActive true");
        Do("MainMenuManager _ShopButton");
        Assert.False(Get<WeaponShopManager>("WeaponSelectionPanel").enabled);
        Assert.False(Get<WeaponUpgradeManager>("WeaponSelectionPanel").enabled);
        Do("MainMenuManager _BackFromShopButton");
        Assert.True(Get<WeaponShopManager>("WeaponSelectionPanel").enabled);
        Assert.True(Get<WeaponUpgradeManager>("WeaponSelectionPanel").enabled);
        Assert.False(Shown("ShopPanel"));
    }

    [Fact]
    public void FreeRewardsAreGrantedWhenTheAdIsWatched()
    {
        PlayerPrefs.SetInt("FIRSTTIME", 1);
        Load("MainMenu");
        // The stub activity reports each ad as watched at once by sending FreeXButtonSuccess to
        // MainMenuManager. Each balance therefore rises from 0 to the amount within the same
        // command.
        foreach (var (reward, key, amount, text) in new[] { ("Cash", "CASH", 1000, "CashText"), ("Gold", "GOLD", 150, "GoldText"), ("Energy", "ENERGY", 100, "EnergyText") })
        {
            Do("MainMenuManager _ShopButton");
            Do($"MainMenuManager _Free{reward}Button");
            Assert.Contains($"Activity: Free{reward}Button", Said());
            Assert.Equal(amount, PlayerPrefs.GetInt(key));
            Assert.Equal(amount.ToString(), Get<Text>(text).text);
            Assert.False(Shown("ShopPanel"));
        }
    }

    [Fact]
    public void BundlesAskForPurchaseAndGrantNothingUnpaid()
    {
        Load("MainMenu");
        foreach (string bundle in new[] { "CashBundle", "GoldBundle", "EnergyBundle", "MegaBundle" })
        {
            Do("MainMenuManager _" + bundle);
            Assert.Contains("Activity: " + bundle, Said());
        }
        // The stub never answers a purchase, so every balance stays at 0.
        Assert.Equal(new[] { 0, 0, 0 }, new[] { "CASH", "GOLD", "ENERGY" }.Select(PlayerPrefs.GetInt));
    }

    [Fact]
    public void ModeOpensLevelsOnlyWhenUnlocked()
    {
        Load("MainMenu");
        Do("MainMenuManager _PlayButton");
        // A locked mode still stores its index but leaves mode selection open.
        Do("ModeSelectionPanel _ModeButton 2");
        Assert.Equal(2, PlayerPrefs.GetInt("SELECTEDMODEINDEX"));
        Assert.Equal(new[] { "ModeSelectionPanel" }, Panels());
        Assert.True(Locked("Mode2"));

        PlayerPrefs.SetInt("MODE-2", 1);
        // Pressing Play again re-reads the unlock, after which mode 2 opens its levels.
        Do("MainMenuManager _PlayButton");
        Assert.False(Locked("Mode2"));
        Do("ModeSelectionPanel _ModeButton 2");
        Assert.Equal(new[] { "LevelSelectionPanel" }, Panels());
    }

    [Fact]
    public void LevelSelectionShowsModePanelAndLocks()
    {
        PlayerPrefs.SetInt("MODE-3", 1);
        Load("MainMenu");
        Do("MainMenuManager _PlayButton");
        Do("ModeSelectionPanel _ModeButton 1");
        Assert.Equal(new[] { "Level1_10Panel" }, Panels("LevelSelectionPanel"));
        Assert.False(Shown("NextButton"));
        // With MODE-3 unlocked, only levels 22 to 30 of levels 2 to 30 stay locked. Level1 is left
        // out because its lock starts hidden.
        Assert.Equal(Enumerable.Range(22, 9), Enumerable.Range(2, 29).Where(i => Locked("Level" + i)));

        Do("LevelSelectionPanel _BackToModeSelectionButton");
        Do("ModeSelectionPanel _ModeButton 3");
        Assert.Equal(new[] { "Level21_30Panel" }, Panels("LevelSelectionPanel"));
    }

    [Fact]
    public void LevelButtonTypesBriefingForUnlockedLevels()
    {
        PlayerPrefs.SetInt("SELECTEDMODEINDEX", 1);
        Load("MainMenu");
        // The panel is switched on directly, with the mode index already stored, without passing
        // through mode selection.
        Do("LevelSelectionPanel SetActive true");
        Program.Command("LevelSelectionPanel _LevelButton 3");
        // The first letter is written as typing starts, and the next once 0.05 s has passed. The
        // three 1/30 s frames reach that only at the second frame (0.067 s), so two letters show.
        Host.Run(0.1f);
        Assert.Equal(3, PlayerPrefs.GetInt("SELECTEDLEVELINDEX"));
        Assert.Equal("10", Get<Text>("MissionInfoText").text);
        Host.Run(2);
        Assert.Equal("10" + Briefing, Get<Text>("MissionInfoText").text);
        Assert.True(Shown("NextButton"));

        // Level 25 has no stored unlock, so its index is still saved but the Next button stays
        // hidden.
        Do("LevelSelectionPanel _LevelButton 25");
        Assert.Equal(25, PlayerPrefs.GetInt("SELECTEDLEVELINDEX"));
        Assert.False(Shown("NextButton"));

        // Level 10 is pressed while level 3 is still typing. Typing restarts from an empty text,
        // so none of level 3's letters remain and the text ends with level 10's count, 25.
        Program.Command("LevelSelectionPanel _LevelButton 3");
        Host.Run(0.2f);
        Do("LevelSelectionPanel _LevelButton 10");
        Assert.Equal("25" + Briefing, Get<Text>("MissionInfoText").text);
    }

    [Fact]
    public void NextAndBackSwitchPanelsWithAnAd()
    {
        PlayerPrefs.SetInt("FIRSTTIME", 1);
        Load("MainMenu");
        Do("MainMenuManager _PlayButton");
        Do("ModeSelectionPanel _ModeButton 1");
        Said();
        Do("LevelSelectionPanel _NextButton");
        Assert.Equal(new[] { "WeaponSelectionPanel" }, Panels());
        Assert.Contains("Activity: ShowChapin", Said());
        Do("LevelSelectionPanel _BackToModeSelectionButton");
        Assert.Equal(new[] { "ModeSelectionPanel" }, Panels());
        Assert.Contains("Activity: ShowChapin", Said());
    }

    [Fact]
    public void LoadingPanelLoadsGameAfterDelay()
    {
        PlayerPrefs.SetInt("SELECTEDMODEINDEX", 1);
        PlayerPrefs.SetInt("SELECTEDLEVELINDEX", 1);
        Load("MainMenu");
        Program.Command("LoadingPanel SetActive true");
        Host.Run(0.3f);
        Assert.Null(GameObject.Find("GameManager"));
        Host.Run(0.1f);
        Assert.NotNull(GameObject.Find("GameManager"));
    }

    [Fact]
    public void LevelLoaderPlacesPlayerAndCountsEnemiesAsBriefed()
    {
        // Each tuple gives a mode, a level from 1 to 30, the one level object the game scene must
        // show and the enemy count it must display.
        foreach (var (mode, level, shown, enemies) in new[] { (2, 14, "Level4", "12"), (3, 30, "Level10", "25") })
        {
            PlayerPrefs.SetInt("SELECTEDMODEINDEX", mode);
            PlayerPrefs.SetInt("SELECTEDLEVELINDEX", level);
            Load("Game");
            Assert.Equal(new[] { shown }, Enumerable.Range(1, 10).Select(i => "Level" + i).Where(Shown));
            Assert.Equal(Get(shown).transform.Find("StartingPoint").position, Get("FPSPlayer").transform.position);
            Assert.Equal(enemies, Get<Text>("EnemiesText").text);
        }

        // LEVEL-1 to LEVEL-30 are all stored as unlocked before the briefings are read.
        for (int i = 1; i <= 30; i++) PlayerPrefs.SetInt("LEVEL-" + i, 1);
        Load("MainMenu");
        var briefings = Enumerable.Range(1, 30).Select(level =>
        {
            // No frames run here, because the typer's message already holds the whole briefing
            // once the button call returns.
            Program.Command("LevelSelectionPanel _LevelButton " + level);
            return Get<TextTyper>("MissionInfoText").message;
        }).ToList();
        for (int level = 1; level <= 30; level++)
        {
            // (level + 9) / 10 gives the level's mode: 1 to 10 give 1, 14 gives 23 / 10 = 2, and
            // 30 gives 3.
            PlayerPrefs.SetInt("SELECTEDMODEINDEX", (level + 9) / 10);
            PlayerPrefs.SetInt("SELECTEDLEVELINDEX", level);
            Load("Game");
            // The briefing's number must match the enemy count that the game scene sets for the
            // same level.
            Assert.Equal(GameManager.Instance.totalEnemies + Briefing, briefings[level - 1]);
        }
    }

    [Fact]
    public void MenuBackgroundsScrollWithTime()
    {
        Load("MainMenu");
        Host.Run(1);
        // The expected offsets are computed from Time.time after the run: half of it along x for
        // Background1, and half downward along y for Background2.
        Assert.Equal(new Vector2(Time.time * 0.5f, 0), Get<Renderer>("Background1").material.GetTextureOffset("_MainTex"));
        Assert.Equal(new Vector2(0, -Time.time * 0.5f), Get<Renderer>("Background2").material.GetTextureOffset("_MainTex"));
    }

    [Fact]
    public void OneMusicControllerPlaysEffectsUnlessSoundIsOff()
    {
        Load("MainMenu");
        var first = MusicController.Instance;
        // The second load builds another MusicController object. Afterwards the first instance is
        // still current and only one object of that name remains.
        Load("MainMenu");
        Assert.Same(first, MusicController.Instance);
        Assert.Single(Host.Objects, o => o.name == "MusicController");
        string[] effects = { "PlayButtonSound", "PlayBonusSound", "PlayPowerUpSound", "PlayHeadShotSound" };
        Said();
        foreach (string effect in effects) Do("MusicController " + effect);
        // Each line is trimmed to drop the carriage return that Environment.NewLine can leave
        // after splitting on '\n'.
        Assert.Equal(new[] { "Sound: button", "Sound: bonus", "Sound: powerup", "Sound: headshot" }, Said().Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("Sound")));
        // With SOUND off, none of the four effects writes a line.
        PlayerPrefs.SetInt("SOUND", 0);
        foreach (string effect in effects) Do("MusicController " + effect);
        Assert.DoesNotContain("Sound:", Said());
    }
}
