/*
 * Builds the three scenes for EngineRunner, which calls each builder with its building flag set,
 * so no Awake runs until every field below has been filled in. Scene 0 makes the managers object
 * that holds SingletonManager and the per-run services, the store's products and the menu panels;
 * scenes 1 and 2 share GameCanvas for the in-game panels and add their own game objects. Make,
 * Place and Label create named objects with a parent and active state, a position and scale, or a
 * Text; the blast and the ball become prefabs, held out of the object list so that only their
 * Instantiate copies act.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Unity's part: the three scenes, built from the game's classes with the plainest objects that
/// their fields need. There is no art; objects are named after what they show.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        EngineRunner.Register(0, Menu);
        EngineRunner.Register(1, MainGame);
        EngineRunner.Register(2, Campaign);
    }

    static void Menu()
    {
        GameObject managers = Make("Managers");
        SingletonManager singleton = managers.AddComponent<SingletonManager>();
        // Level numbers 2 to 15: Range(2, 14) counts 14 values from 2, the same range as the Level
        // buttons below.
        singleton.levelNum = Enumerable.Range(2, 14).ToArray();
        managers.AddComponent<AudioSource>();
        singleton.threeway = new AudioClip("threeway");
        singleton.brickHit = new AudioClip("brickHit");
        singleton.wallHit = new AudioClip("wallHit");
        singleton.laserhit = new AudioClip("laserhit");
        singleton.misc = new AudioClip("misc");
        singleton.gameOver = new AudioClip("gameOver");
        singleton.customAdUI = Make("CustomAd", managers);
        // Prefab takes Blast out of the object list, so the ballEfect added next never wakes or
        // updates on it; Commands.Hit instantiates copies, and each copy keeps the script's public
        // fields.
        singleton.blasing = EngineRunner.Prefab(Make("Blast"));
        singleton.blasing.AddComponent<ballEfect>();
        managers.AddComponent<DataManager>();
        RemoteConfigGames config = managers.AddComponent<RemoteConfigGames>();
        // Ad intervals in seconds: 30 for interstitials and 60 for rewarded videos.
        config.value_adInterval = 30;
        config.value_adVideoInterval = 60;
        // PluginManager adds these 100 coins to the saved coins after a watched rewarded video
        // that asked for coins.
        managers.AddComponent<PluginManager>().coinsReward = 100;

        // BuyProduct takes an index into this array: 0 buys coins_5000 and 2 buys remove_ads,
        // whose value is left at 0.
        Make("Purchaser").AddComponent<Purchaser>().items = new[]
        {
            new IAPItem { id = "coins_5000", productType = ProductType.Consumable, value = 5000 },
            new IAPItem { id = "coins_20000", productType = ProductType.Consumable, value = 20000 },
            new IAPItem { id = "remove_ads", productType = ProductType.NonConsumable },
        };

        GameObject canvas = Make("MenuCanvas");
        MainMenuUIManager menu = canvas.AddComponent<MainMenuUIManager>();
        // Panels are made inactive, so scripts on their children, such as RemoveAdButton, are not
        // live and get neither Awake nor Start until the panel is shown.
        menu.splash = Make("Splash", canvas, false);
        menu.mainMenu = Make("MainMenu", canvas, false);
        menu.maxLevelReached = Label("MaxLevel", menu.mainMenu);
        menu.coinTExtInStore = Label("StoreCoins", menu.mainMenu);
        GameObject removeAds = Make("RemoveAds", menu.mainMenu);
        removeAds.AddComponent<Button>();
        removeAds.AddComponent<RemoveAdButton>();
        menu.campaignMenu = Make("CampaignMenu", canvas, false);
        menu.coinsCountInCampMenu = Label("CampaignCoins", menu.campaignMenu);
        // Button i stands for level i + 2: levels[0] is Level2 and levels[13] is Level15.
        menu.levels = Enumerable.Range(2, 14).Select(i => Make("Level" + i, menu.campaignMenu).AddComponent<Button>()).ToArray();
        menu.tutorialMenu = Make("TutorialMenu", canvas, false);
        menu.ballsMenu = Make("BallsMenu", canvas, false);
        menu.ballNameText = Label("BallName", menu.ballsMenu);
        menu.discription = Label("Description", menu.ballsMenu);
        menu.coinsCountInBallsMenu = Label("BallsCoins", menu.ballsMenu);
        menu.back = Make("Back", menu.ballsMenu).AddComponent<Button>();
        menu.next = Make("Next", menu.ballsMenu).AddComponent<Button>();
        menu.balls = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            menu.balls[i] = Make("Ball" + i, menu.ballsMenu);
            // Ball 0 is free; the others are locked, with a lock "Image" over them.
            menu.balls[i].AddComponent<Button>().interactable = i == 0;
            if (i > 0)
            {
                Make("Image", menu.balls[i]);
            }
        }
    }

    static void MainGame()
    {
        // GameManager.Awake reads DataManager.instance, which only the Menu builder's DataManager
        // sets, so this scene needs scene 0 to have been loaded first in the run.
        Make("GameManager").AddComponent<GameManager>().increamentInyPos = 0.6f;
        Make("Pool").AddComponent<PoolingObjects>().ball = Ball();
        UIChange layout = Make("Layout").AddComponent<UIChange>();
        // Walls at x = ±2.7, the same 5.4 units apart as the width of Top and Bottom.
        layout.left = Place("Left", layout.gameObject, -2.7f, 0, 0.1f, 10);
        layout.right = Place("Right", layout.gameObject, 2.7f, 0, 0.1f, 10);
        layout.topTitle = Place("TopTitle", layout.gameObject, 0, 4.2f, 3, 0.6f);
        layout.top = Place("Top", layout.gameObject, 0, 0.1f, 5.4f, 0.1f);
        layout.leftBox = Place("LeftBox", layout.gameObject, -1.5f, 0.6f, 2, 0.8f);
        layout.rightBox = Place("RightBox", layout.gameObject, 1.5f, 0.6f, 2, 0.8f);
        layout.buttom = Place("Bottom", layout.gameObject, 0, -4, 5.4f, 0.1f);
        // Six 0.8-wide cells at y = 3 with centres 0.9 apart: x = -2.25 + 0.9i gives -2.25, -1.35,
        // up to 2.25, leaving 0.1 gaps.
        layout.cells = Enumerable.Range(0, 6).Select(i => Place("Cell" + i, layout.gameObject, -2.25f + 0.9f * i, 3, 0.8f, 0.8f)).ToArray();
        GameCanvas();
    }

    static void Campaign()
    {
        // Wake runs Awake in the order objects were made, so making the canvas first lets
        // MainGameUIManager wake before MinigameGameManager.
        GameObject canvas = GameCanvas();
        MinigameGameManager game = Make("Minigame").AddComponent<MinigameGameManager>();
        game.parentOfAllBrick = Make("Bricks").transform;
        game.levelsDesigned = new GameObject[15];
        for (int level = 0; level < 15; level++)
        {
            // Design1 to Design15 for indexes 0 to 14, all inactive, so no brick is in play until
            // one design is shown.
            game.levelsDesigned[level] = Make("Design" + (level + 1), game.parentOfAllBrick.gameObject, false);
            // Two bricks a level: one breaks at the first blast, the other takes two.
            for (int health = 1; health <= 2; health++)
            {
                // x = health * 2 - 3 puts the 1-health brick at -1 and the 2-health brick at 1,
                // both at y = 2.
                GameObject brick = Place("Brick" + health, game.levelsDesigned[level], health * 2 - 3, 2, 0.8f, 0.4f).gameObject;
                brick.tag = "Brick";
                brick.AddComponent<Brick>().Health = health;
                brick.AddComponent<Animator>();
                // The box matches the 0.8 by 0.4 scale set by Place, since OverlapPoint here uses
                // size alone.
                brick.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.4f);
            }
        }
        game.textTurnsCountValue = Enumerable.Repeat(3, 15).ToArray();
        game.firePos = Place("FirePos", null, 0, -2.848f, 1, 1);
        game.camera = Make("Camera").AddComponent<Camera>();
        // At z = -10 the camera centres on 0, 0; at 1080 by 1920 its half-width is 5 * 1080 / 1920
        // = 2.8125, so the view is 5.625 units wide, the aim area's width below.
        game.camera.transform.position = new Vector3(0, 0, -10);
        game.line = Make("Line", null, false).AddComponent<LineRenderer>();
        game.level = Make("LevelLabel").AddComponent<GUIText>();
        game.ballCountLabel = Make("BallCount").AddComponent<TextMesh>();
        game.turnsCount = Label("Turns", canvas);
        // The aim area: the lower screen, up to 3 units above the centre.
        game.col = Place("AimArea", null, 0, -1, 1, 1).gameObject.AddComponent<BoxCollider2D>();
        game.col.size = new Vector2(5.625f, 8);
        game.ballPreFab = Ball();
        game.characterImage = Make("Character");
        game.characterAnimation = game.characterImage.AddComponent<Animator>();
        game.ballSpeed = 8;
    }

    /// <summary>The game canvas of scenes 1 and 2, and their sound source.</summary>
    static GameObject GameCanvas()
    {
        GameObject canvas = Make("GameCanvas");
        MainGameUIManager ui = canvas.AddComponent<MainGameUIManager>();
        ui.pauseMenu = Make("PauseMenu", canvas, false);
        ui.tutorialMenu = Make("TutorialMenu", canvas, false);
        ui.oneMoreChanceMenu = Make("OneMoreChance", canvas, false);
        ui.gameOverMenu = Make("GameOver", canvas, false);
        ui.storeUIMenu = Make("Store", canvas, false);
        ui.levelCompleteUI = Make("LevelComplete", canvas, false);
        ui.levelFailedUI = Make("LevelFailed", canvas, false);
        ui.nextLevelBtn = Make("NextLevel", ui.levelCompleteUI).AddComponent<Button>();
        ui.coinsText = new[] { Label("Coins", canvas), Label("StoreCoins", ui.storeUIMenu) };
        ui.checkBeforeShotObject = new[] { ui.pauseMenu, ui.tutorialMenu, ui.oneMoreChanceMenu, ui.gameOverMenu, ui.storeUIMenu, ui.levelCompleteUI, ui.levelFailedUI };
        ui.soundOn = Make("SoundOn", canvas);
        ui.soundOff = Make("SoundOff", canvas);
        ui.handAnim = Make("HandAnim", canvas);
        GameObject sounds = Make("Sounds");
        sounds.tag = "sounds";
        sounds.AddComponent<AudioSource>();
        return canvas;
    }

    static GameObject Ball()
    {
        GameObject ball = Make("Ball");
        // Tagged before Prefab so every clone keeps the tag that Commands.Land looks for.
        ball.tag = "ball";
        return EngineRunner.Prefab(ball);
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent == null ? null : parent.transform;
        // During a scene build SetActive(true) wakes nothing; an inactive object stays out of
        // Wake, Start and Update until activated.
        go.SetActive(active);
        return go;
    }

    static Transform Place(string name, GameObject parent, float x, float y, float width, float height)
    {
        // Position is in world units: Transform.position subtracts the parent's position, so the
        // child lands at x, y wherever its parent is.
        Transform t = Make(name, parent).transform;
        t.position = new Vector3(x, y, 0);
        t.localScale = new Vector3(width, height, 1);
        return t;
    }

    static Text Label(string name, GameObject parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }
}
