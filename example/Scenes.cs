/*
 * Builds each scene the host can run out of the game's own components, in place of a scene file.
 * Objects from Add and Hidden are scene objects, while Prefab and Popup make prefabs through
 * Engine.Prefab that stay outside the scene until a script instantiates them. The builders wire
 * the scripts together by assigning their public fields, or private ones through Serialized. Game
 * builds the director first and the player second, so the director's player field and the two
 * backgrounds' player transform can be set. It then adds the item generators with their prefabs.
 */
using System.Reflection;
using SocialConnector;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes from its classes, as the engine loads them. The art is blank: sprites,
/// texts and widgets keep only their colour, text and fill.
/// </summary>
public static class Scenes
{
    /// <summary>Where the player stands, near the bottom of the screen.</summary>
    public const float PlayerY = -2.5f;

    /// <summary>
    /// Returns the component rather than the object so that callers can set its fields in the same
    /// expression; the object stands at (x, y, 0).
    /// </summary>
    public static T Add<T>(string name, float x = 0, float y = 0) where T : Component, new()
    {
        var obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, 0);
        return obj.AddComponent<T>();
    }

    /// <summary>A prefab held outside the scene, with its script and, for what falls, a collider.</summary>
    public static GameObject Prefab<T>(string name, bool collider = true) where T : Component, new()
    {
        // The collider is what lets a falling item reach the player: Engine.Step sends
        // OnTriggerEnter2D for overlapping colliders, and PlayerController tells items apart by
        // which script they carry.
        GameObject prefab = Engine.Prefab(name);
        prefab.AddComponent<T>();
        if (collider) prefab.AddComponent<Collider2D>();
        return prefab;
    }

    /// <summary>A popup prefab, pushed by its script through its Rigidbody2D.</summary>
    static GameObject Popup<T>(string name) where T : Component, new()
    {
        // Built without a collider, so a popup never triggers the player's catch or damage code.
        GameObject prefab = Prefab<T>(name, false);
        prefab.AddComponent<Rigidbody2D>();
        prefab.AddComponent<TextMesh>();
        return prefab;
    }

    static Text Text(string name, string text = "")
    {
        Text t = Add<Text>(name);
        t.text = text;
        return t;
    }

    /// <summary>
    /// Created and then deactivated: Engine.Step gives inactive objects no Start, Update, movement
    /// or trigger messages until something activates them.
    /// </summary>
    static GameObject Hidden(string name)
    {
        var obj = new GameObject(name);
        obj.SetActive(false);
        return obj;
    }

    /// <summary>Sets a serialized private field, as the engine does when it loads a scene.</summary>
    static void Serialized(Component c, string field, object value) =>
        c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(c, value);

    /// <summary>
    /// The "MainCamera" tag is what Camera.main searches for among active objects.
    /// </summary>
    static void MainCamera() => Add<Camera>("Main Camera").gameObject.tag = "MainCamera";

    public static void Title()
    {
        MainCamera();
        Camera.main.transform.rotation.eulerAngles = new Vector3(0, 20, 0);
        Add<TitleTop>("TitleTop");
        Add<SetFrameRate>("SetFrameRate");
        Add<AdMob>("AdMob");
        // InfoWindow starts active; after the "close" input, Program prints shown or hidden by
        // whether GameObject.Find still finds it.
        InfoPannelController info = Add<InfoPannelController>("InfoPannel");
        info.InfoWindow = new GameObject("InfoWindow");
        info.ReviewButton = Add<Button>("ReviewButton");
        HighScoreSystem score = Add<HighScoreSystem>("HighScore");
        score.goldScoreText = Text("HighScoreText");
        Image start = Add<Image>("StartButton");
        start.gameObject.AddComponent<Button>();
        start.gameObject.AddComponent<ButtonFader>();
        Text("TapText", "TAP").gameObject.AddComponent<TextFader>();
        Add<SpriteRenderer>("BillBoard").gameObject.AddComponent<BillBoard>();
        Add<SpriteRenderer>("UVScroller").gameObject.AddComponent<sylaro_UVScroller>();
        Add<sylaro_rotate>("Rotate").rotate_z = 45;
    }

    public static void Opening()
    {
        Add<Titling>("Titling");
        SpriteRenderer cover = Add<SpriteRenderer>("BlackCover");
        // fadeInTime is private on FadeInScript, so it is set by reflection; a name that does not
        // match the field makes Serialized fail.
        Serialized(cover.gameObject.AddComponent<FadeInScript>(), "fadeInTime", 2f);
    }

    public static BookController Book()
    {
        // All ten covers start active; at the end Program prints the names of those still active.
        BookController book = Add<BookController>("Book");
        book.Cover1 = new GameObject("Cover1");
        book.Cover2 = new GameObject("Cover2");
        book.Cover3 = new GameObject("Cover3");
        book.Cover4 = new GameObject("Cover4");
        book.Cover5 = new GameObject("Cover5");
        book.Cover6 = new GameObject("Cover6");
        book.Cover7 = new GameObject("Cover7");
        book.Cover8 = new GameObject("Cover8");
        book.Cover9 = new GameObject("Cover9");
        book.Cover10 = new GameObject("Cover10");
        SpriteRenderer cover = Add<SpriteRenderer>("PinkCover");
        Serialized(cover.gameObject.AddComponent<FadeInPinky>(), "fadeInTime", 2f);
        return book;
    }

    /// <summary>The GameDirector with its texts and gauges, and the result panel with its share button.</summary>
    public static GameDirector Director()
    {
        // The name must stay "GameDirector", because PlayerController.Start finds the director by
        // it.
        GameDirector director = Add<GameDirector>("GameDirector");
        director.textExp = Text("ExpText", "Exp: 0");
        director.levelText = Text("LevelText", "1");
        director.goldText = Text("GoldText");
        director.hpGauge = Add<Image>("HpGauge");
        director.expGauge = Add<Image>("ExpGauge");
        // Only the exp gauge is emptied here; the HP gauge keeps its default fill.
        director.expGauge.fillAmount = 0;
        director.resulting = new GameObject("Result");
        director.counterStar = Text("CounterStar");
        director.counterHeart = Text("CounterHeart");
        director.counterLightning = Text("CounterLightning");
        director.counterOtherItem = Text("CounterOtherItem");
        // Program's "share" input finds this object by the name "ShareButton".
        Add<Button>("ShareButton").gameObject.AddComponent<ShareController>();
        return director;
    }

    public static PlayerController Player(float x)
    {
        // The "Player" tag is set on the object, and PlayerY puts it near the bottom of the
        // screen.
        PlayerController player = Add<PlayerController>("Player", x, PlayerY);
        player.gameObject.tag = "Player";
        // PlayerController caches this body in Start and moves only by setting its velocity, which
        // the stub's Rigidbody2D.Step applies each frame.
        player.gameObject.AddComponent<Rigidbody2D>();
        // The player box is 1 by 1.5 and a default item box is 1 by 1, so an item is caught when
        // its centre is within 1 horizontally and 1.25 vertically.
        player.gameObject.AddComponent<Collider2D>().size = new Vector2(1, 1.5f);
        // Each popup is instantiated at the player's position: exp on each catch, damage on each
        // hit, combo on a repeated colour.
        player.expFxPrefab = Popup<ExpFxTextScr>("ExpFx");
        player.damageTextPrefab = Popup<DamageTextScr>("DamageText");
        player.comboFxPrefab = Prefab<ComboFx>("ComboFx", false);
        return player;
    }

    public static GameObject SpeedUpItem()
    {
        // The speed-up item carries a collider so that it can be caught, and it holds its own
        // SpeedUpText popup.
        GameObject item = Prefab<SpeedUpController>("speedUp");
        item.GetComponent<SpeedUpController>().SpeedUpText = Popup<SpeedUpTextScr>("SpeedUpText");
        return item;
    }

    public static GameObject Bird()
    {
        GameObject bird = Prefab<BirdyController>("bird", false);
        // This position is set on the prefab itself.
        bird.transform.position = new Vector3(8.46f, 2.02f, 0);
        // The heart and the bird prefabs refer to each other, so each is created before the
        // other's field is filled.
        GameObject heart = Prefab<HeartController2>("heart2");
        heart.GetComponent<HeartController2>().birdPrefab = bird;
        bird.GetComponent<BirdyController>().heartPrefab = heart;
        return bird;
    }

    public static GameObject Cloud()
    {
        FormingKumoController cloud = Prefab<FormingKumoController>("formingKumo", false).GetComponent<FormingKumoController>();
        cloud.kaminariDevil = Hidden("KaminariDevil");
        cloud.kaminariPrefab = Prefab<FormingKaminariController>("formingKaminari");
        return cloud.gameObject;
    }

    public static AhiruController Duck()
    {
        // The duck stands at (2, 7.6); tamagoPrefab is a separate speed-up prefab from the one
        // SpeedUpGenerator gets.
        AhiruController duck = Add<AhiruController>("Ahiru", 2, 7.6f);
        duck.ahiruChan = Hidden("AhiruChan");
        duck.tamagoPrefab = SpeedUpItem();
        return duck;
    }

    public static CurryFxGenerator Curries()
    {
        CurryFxGenerator curries = Add<CurryFxGenerator>("CurryFxGenerator");
        // The ten curry prefabs have no collider, so the player can never catch them.
        curries.curry1 = Prefab<CurryFxController>("curry_beef", false);
        curries.curry2 = Prefab<CurryFxController>("curry_chicken", false);
        curries.curry3 = Prefab<CurryFxController>("curry_shrimp", false);
        curries.curry4 = Prefab<CurryFxController>("curry_mildpork", false);
        curries.curry5 = Prefab<CurryFxController>("curry_blue", false);
        curries.curry6 = Prefab<CurryFxController>("curry_spinach", false);
        curries.curry7 = Prefab<CurryFxController>("curry_eggplant", false);
        curries.curry8 = Prefab<CurryFxController>("curry_red", false);
        curries.curry9 = Prefab<CurryFxController>("curry_pink", false);
        curries.curry10 = Prefab<CurryFxController>("curry_gold", false);
        return curries;
    }

    /// <summary>The sky's three gradations.</summary>
    public static void Sky()
    {
        Add<SpriteRenderer>("Gradation").gameObject.AddComponent<GradationFader>();
        Add<SpriteRenderer>("Gradation2nd").gameObject.AddComponent<GradeFader2nd>();
        Add<SpriteRenderer>("Gradation3rd").gameObject.AddComponent<GradeFader3rd>();
    }

    public static GameDirector Game()
    {
        MainCamera();
        // SetFrameRate gets the same result object as the director, so both scripts see the one
        // panel.
        SetFrameRate frameRate = Add<SetFrameRate>("SetFrameRate");
        GameDirector director = Director();
        frameRate.resulting = director.resulting;
        PlayerController player = Player(0);
        director.player = player.gameObject;
        // The director and HeartGenerator share this one heart prefab.
        director.heartPrefab = Prefab<HeartController>("heart");

        Add<StarGenerator>("StarGenerator").starPrefab = Prefab<StarController>("star");
        Add<SpiceRedGenerator>("SpiceRedGenerator").starPrefab = Prefab<SpiceRedController>("spiceRed");
        Add<SpiceBlueGenerator>("SpiceBlueGenerator").starPrefab = Prefab<SpiceBlueController>("spiceBlue");
        Add<SpeedUpGenerator>("SpeedUpGenerator").speedUpPrefab = SpeedUpItem();
        Add<HeartGenerator>("HeartGenerator").heartPrefab = director.heartPrefab;
        Add<HeartBirdGenerator>("HeartBirdGenerator").BirdPrefab = Bird();
        // Two KaminariGenerator objects run side by side, each with a different lightning prefab.
        Add<KaminariGenerator>("KaminariGenerator").kaminariPrefab = Prefab<KaminariController>("kaminari");
        Add<KaminariGenerator>("KaminariGenerator1").kaminariPrefab = Prefab<KaminariController1>("kaminari1");
        Add<StoneGenerator>("StoneGenerator").FunsekiPrefab = Prefab<StoneController>("funseki");
        Add<FormingKumoGenerator>("FormingKumoGenerator").FormingKumoPrefab = Cloud();
        Duck();
        Curries();

        Background background = Add<Background>("Background");
        background.player = player.transform;
        // Both backgrounds follow the player's transform and get the same limit of 12 on x.
        background.m_limit = new Vector2(12, 0);
        BackgroundBack back = Add<BackgroundBack>("BackgroundBack");
        back.player = player.transform;
        back.m_limit = new Vector2(12, 0);
        back.Fire = Hidden("Fire");
        Sky();
        // StartingText's text field is the TextMesh on its own object, so setting start.text.text
        // changes the words shown.
        StartingText start = Add<TextMesh>("StartingText").gameObject.AddComponent<StartingText>();
        start.text = start.GetComponent<TextMesh>();
        start.text.text = "START!";
        return director;
    }
}
