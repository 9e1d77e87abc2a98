/*
 * Runs the game's scripts against the engine with xUnit: each test builds GameObjects with
 * components, advances time with Engine.Run, then checks scene names, flags, GUI labels, prefs and
 * mesh data. The assembly attribute makes tests run one at a time, because the engine,
 * GameManager, Game and the prefs hold static state that every test shares. EngineTest resets the
 * engine before each test so no state carries from one test to the next.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a new engine: the engine stand-in is static.
public abstract class EngineTest
{
    /// <summary>
    /// xUnit builds a new test class instance for every test, so this reset runs before each one.
    /// </summary>
    protected EngineTest()
    {
        Engine.Reset();
    }
}

public class GameTests : EngineTest
{
    [Fact]
    public void GameManagerLoadsTheScenes()
    {
        // One object carries all the manager components; Darkness starts disabled so the test can
        // see Shop turn it on.
        GameObject scene = new GameObject("GameManager");
        scene.AddComponent<GameManager>();
        Darkness darkness = scene.AddComponent<Darkness>();
        darkness.enabled = false;
        AudioSource music = scene.AddComponent<AudioSource>();
        scene.AddComponent<SoundManger>();
        // One frame lets the components start; the splash scene is expected to be loaded after it.
        Engine.Run(Time.deltaTime);
        Assert.Equal("SplashScreen", Application.loadedLevelName);

        GameManager.Shop();
        Assert.True(darkness.enabled);
        Assert.Equal("Shop", Application.loadedLevelName);
        GameManager.PreviouseLevel();
        Assert.Equal("SplashScreen", Application.loadedLevelName);

        // StartNewGame is expected to move the running score (120) into lastscores, zero scores
        // and start the music that ReplayScene later stops.
        GameManager.scores = 120;
        GameManager.StartNewGame("Level1");
        Assert.Equal(120, GameManager.lastscores);
        Assert.Equal(0, GameManager.scores);
        Assert.True(music.isPlaying);
        GameManager.ReplayScene();
        Assert.False(music.isPlaying);
        Assert.Equal("Level1", Application.loadedLevelName);

        // Stays null until FreezGame fires, so the last assert fails both when the event is never
        // raised and when it is raised with true.
        bool? frozen = null;
        EventManager.AddListener("FreezGame", (System.Action<bool>)(freeze => frozen = freeze));
        Game.gameFreezed = true;
        GameManager.ResumeGame();
        Assert.False(Game.gameFreezed);
        Assert.False(frozen);
    }

    [Fact]
    public void HudShowsTheFrameRate()
    {
        // At 0.05 seconds per frame, one second of run gives 1 / 0.05 = 20 frames per second,
        // drawn with two decimals as the only label.
        Time.deltaTime = 0.05f;
        new GameObject("HUD").AddComponent<HUDFPS>();
        Engine.Run(1);
        Assert.Equal(new[] { "20.00" }, GUI.labels);
    }

    [Fact]
    public void WeaponsHelpShowsThenUnfreezes()
    {
        // Japanese makes the help pick the JP textures; at a height of 640 the shown insets are
        // expected to come out doubled.
        Application.systemLanguage = SystemLanguage.Japanese;
        Screen.height = 640;
        GUITexture use = new GameObject("Use").AddComponent<GUITexture>();
        use.pixelInset = new Rect(1, 2, 30, 40);
        GUITexture select = new GameObject("Select").AddComponent<GUITexture>();
        HowToUseWeapons help = new GameObject("Help").AddComponent<HowToUseWeapons>();
        help.initTime = 1;
        help.showTime = 2;
        help.useSec = use.transform;
        help.selectSec = select.transform;
        help.primaryJP = new Texture2D();
        // 0.9 s is still before initTime (1): the texture is already swapped, but the game is not
        // yet frozen.
        Engine.Run(0.9f);
        Assert.Same(help.primaryJP, use.texture);
        Assert.False(Game.gameFreezed);

        // At 1.1 s, past initTime, the game freezes and clones of both hint objects appear, the
        // Use clone with inset (1, 2, 30, 40) doubled to (2, 4, 60, 80).
        Engine.Run(0.2f);
        Assert.True(Game.gameFreezed);
        Rect shown = GameObject.Find("Use(Clone)").GetComponent<GUITexture>().pixelInset;
        Assert.Equal(new Rect(2, 4, 60, 80), shown);
        Assert.True(GameObject.Find("Select(Clone)"));

        // At 3.1 s, past initTime plus showTime (1 + 2 = 3), the clones are gone, the game
        // unfreezes and ExtraUsed is saved as 1.
        Engine.Run(2);
        Assert.False(Game.gameFreezed);
        Assert.Null(GameObject.Find("Use(Clone)"));
        Assert.Null(GameObject.Find("Select(Clone)"));
        Assert.Equal(1, EncryptedPlayerPrefs.GetInt("ExtraUsed"));
    }

    [Fact]
    public void LocalizerFollowsTheSystemLanguage()
    {
        // Level number 2 reads the Defend parameters at index 1, so the expected text uses that
        // entry's bag count.
        Game.gameMode = GameMode.Defend;
        Level.curentLevelNumber = 2;
        EnemyEmmiter.curentWave = 3;
        EnemyEmmiter.totalwaves = 7;
        int bags = GameCalculator.levels_params[GameMode.Defend][1].bags;
        Assert.Equal("Defend " + bags + " money bags and stay alive.", Localizer.Instance.DefendTask());
        Assert.Equal("Try to survive\nWave 3 of 7", Localizer.Instance.SuvivalTask());

        foreach (SystemLanguage language in new[] { SystemLanguage.Japanese, SystemLanguage.Korean, SystemLanguage.Chinese })
        {
            // Destroying the instance makes the next Instance read build a new Localizer that
            // checks the language set just before.
            Object.Destroy(Localizer.Instance);
            Application.systemLanguage = language;
            Localizer texts = Localizer.Instance;
            Assert.Equal(new[] { language == SystemLanguage.Japanese, language == SystemLanguage.Korean, language == SystemLanguage.Chinese },
                new[] { texts.isjp, texts.isko, texts.istw });
            Assert.NotEqual("Attack", texts.Attack());
        }
    }

    [Fact]
    public void EncryptedPrefsCanNotBeReadOrChangedByHand()
    {
        EncryptedPlayerPrefs.SetInt("playerMoney", 500);
        EncryptedPlayerPrefs.SetInt("ExtraUsed", 1);
        Assert.Equal(500, EncryptedPlayerPrefs.GetInt("playerMoney"));
        // The stored string must not hold the plain number.
        Assert.DoesNotContain("500", PlayerPrefs.GetString("playerMoney"));

        // A valid value copied under another key is expected to read as 0, so each stored value is
        // tied to its key; a plain number written by hand falls back to the given default, 7.
        PlayerPrefs.SetString("ExtraUsed", PlayerPrefs.GetString("playerMoney"));
        Assert.Equal(0, EncryptedPlayerPrefs.GetInt("ExtraUsed"));
        PlayerPrefs.SetString("playerMoney", "99999");
        Assert.Equal(7, EncryptedPlayerPrefs.GetInt("playerMoney", 7));
    }

    [Fact]
    public void LinkedSpritesFollowTheirAnchors()
    {
        LinkedSpriteManager manager = new GameObject("Sprites").AddComponent<LinkedSpriteManager>();
        GameObject client = new GameObject("Client");
        // A 2 by 4 sprite on a client at the origin spans x from -1 to 1 and y from -2 to 2, with
        // corners listed top-left, bottom-left, bottom-right, top-right and drawn as triangles
        // 0-3-1 and 3-2-1.
        manager.AddSprite(client, 2, 4);
        Engine.Run(Time.deltaTime);
        Assert.Equal(new[] { new Vector3(-1, 2, 0), new Vector3(-1, -2, 0), new Vector3(1, -2, 0), new Vector3(1, 2, 0) }, manager.mesh.vertices);
        Assert.Equal(new[] { new Vector2(0, 1), new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1) }, manager.mesh.uv);
        Assert.Equal(Enumerable.Repeat(Color.white, 4), manager.mesh.colors);
        Assert.Equal(new[] { 0, 3, 1, 3, 2, 1 }, manager.mesh.triangles);

        // Moving the client to x = 10 shifts every corner by 10 on the next frame: (-1, 2) becomes
        // (9, 2) and (1, -2) becomes (11, -2).
        client.transform.position = new Vector3(10, 0, 0);
        Engine.Run(Time.deltaTime);
        Assert.Equal(new Vector3(9, 2, 0), manager.mesh.vertices[0]);
        Assert.Equal(new Vector3(11, -2, 0), manager.mesh.vertices[2]);
    }

    [Fact]
    public void SpritesSortByDrawLayer()
    {
        SpriteManager manager = new GameObject("Sprites").AddComponent<SpriteManager>();
        // Layers are given out of order (2, 0, 1), so the sort must reorder them ascending.
        Sprite[] sprites = new[] { 2, 0, 1 }.Select(layer =>
        {
            Sprite sprite = manager.AddSprite(new GameObject(), 1, 1);
            sprite.drawLayer = layer;
            return sprite;
        }).ToArray();
        System.Array.Sort(sprites, new SpriteDrawLayerComparer());
        Assert.Equal(new[] { 0, 1, 2 }, sprites.Select(sprite => sprite.drawLayer));
    }
}
