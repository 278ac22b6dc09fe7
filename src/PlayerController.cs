/*
 * Moves the player along x from the horizontal axis and reacts to each item it touches.
 * OnTriggerEnter2D tells items apart by the script they carry. Caught spices add exp and feed the
 * colour combo, hearts heal and falling hazards hurt. Each change goes into public static fields
 * that other scripts read, followed by a call to GameDirector's increaseExp or incDecreaseHp.
 * Start resets the counters and health, so a new player begins the run at level 1 with full
 * health.
 */
using UnityEngine;

/// <summary>
/// The player, on the object tagged "Player". Moves with the horizontal axis and catches what
/// falls; the other scripts read the game's state from its static fields.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public static bool isGameOver;
    public static int _level;
    public static int _earnExp;
    public static float _percExp;
    public static float _Health;
    public static int _StarCount;
    public static int _HeartCount;
    public static int _LightningCount;
    public static int comboYellow;
    public static int comboRed;
    public static int comboBlue;
    public static bool isExpCombo;
    public static bool isRedCombo;
    public static bool isBlueCombo;
    public static int goldScore;

    //ポップアップのプレハブ
    public GameObject expFxPrefab;
    public GameObject damageTextPrefab;
    public GameObject comboFxPrefab;

    //アイテムの出る範囲と同じ
    const float limitX = 6.26f;
    const float speed = 5f;

    Rigidbody2D rb;
    GameDirector director;
    //最後に取ったスパイスの色
    string lastColor = "";

    void Awake()
    {
        // Done in Awake so that FormingKumoGenerator has the player before any Start runs.
        FormingKumoGenerator.player = gameObject;
    }

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        director = GameObject.Find("GameDirector").GetComponent<GameDirector>();
        _level = 1;
        _earnExp = 0;
        _percExp = 0;
        _Health = 1;
        _StarCount = 0;
        _HeartCount = 0;
        _LightningCount = 0;
        Combo("");
    }

    void Update()
    {
        // That is 5 units a second, 7.5 while a speed-up is active, and 0 once the game is over.
        float move = isGameOver ? 0 : Input.GetAxisRaw("Horizontal") * speed * (SpeedUpController.isSpeedUp ? 1.5f : 1f);
        float x = transform.position.x;
        // The clamped target is turned into a velocity for one frame. From x 6.2, axis 1 and a
        // frame of 1/30 s, the target 6.367 is clamped to 6.26, giving a velocity of 0.06 × 30 =
        // 1.8.
        float nextX = Mathf.Clamp(x + move * Time.deltaTime, -limitX, limitX);
        rb.velocity = new Vector2((nextX - x) / Time.deltaTime, 0);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (isGameOver)
        {
            return;
        }
        GameObject item = col.gameObject;
        // Only stars add to _StarCount; all three spice colours go through Catch.
        if (item.GetComponent<StarController>() != null)
        {
            Catch("yellow");
            _StarCount += 1;
        }
        else if (item.GetComponent<SpiceRedController>() != null)
        {
            Catch("red");
        }
        else if (item.GetComponent<SpiceBlueController>() != null)
        {
            Catch("blue");
        }
        else if (item.GetComponent<HeartController>() != null || item.GetComponent<HeartController2>() != null)
        {
            // Each heart heals 0.1, capped at full health 1.
            _Health = Mathf.Min(_Health + 0.1f, 1f);
            _HeartCount += 1;
            director.incDecreaseHp();
        }
        else if (item.GetComponent<StoneController>() != null)
        {
            Damage();
        }
        else if (item.GetComponent<KaminariController>() != null || item.GetComponent<KaminariController1>() != null
            || item.GetComponent<FormingKaminariController>() != null)
        {
            _LightningCount += 1;
            Damage();
        }
    }

    //同じ色が続けばその色のコンボ、違えば全部リセット
    void Catch(string color)
    {
        // Three yellows in a row: the first resets every combo, and the second and third raise
        // comboYellow to 1 and 2. A following red resets all three.
        if (color == lastColor)
        {
            Combo(color);
            Instantiate(comboFxPrefab, transform.position, transform.rotation);
        }
        else
        {
            Combo("");
        }
        lastColor = color;

        _earnExp += 1;
        // With 23 exp, level is 1 + 23/10 = 3 and the gauge is 23 % 10 / 10 = 0.3.
        _level = 1 + _earnExp / 10;
        _percExp = _earnExp % 10 / 10f;
        Instantiate(expFxPrefab, transform.position, transform.rotation);
        director.increaseExp();
    }

    void Combo(string color)
    {
        isExpCombo = color == "yellow";
        isRedCombo = color == "red";
        isBlueCombo = color == "blue";
        comboYellow = isExpCombo ? comboYellow + 1 : 0;
        comboRed = isRedCombo ? comboRed + 1 : 0;
        comboBlue = isBlueCombo ? comboBlue + 1 : 0;
    }

    void Damage()
    {
        _Health -= 0.1f;
        //0.1fを10回引いても丁度0にはならない
        if (_Health < 0.01f)
        {
            _Health = 0;
            isGameOver = true;
        }
        // The popup and the director update happen on the fatal hit too.
        Instantiate(damageTextPrefab, transform.position, transform.rotation);
        director.incDecreaseHp();
    }
}
