/*
 * Spawns a cloud after the player has come to rest. While the player's Rigidbody2D is asleep and
 * no spawn is pending, it sets the static isFormingKumoing flag and schedules SpawnFormingKumo 8 s
 * later. That method places the cloud at (5.8, 6.6), wakes the body and clears the flag. player is
 * static and starts null, so it must be assigned before Start runs.
 */
using UnityEngine;

public class FormingKumoGenerator : MonoBehaviour
{
    public GameObject FormingKumoPrefab;
    public static bool isFormingKumoing;
    public static GameObject player = null;
    public bool IsSleeping;
    public Rigidbody2D rb;


    // Start is called before the first frame update
    void Start()
    {
        rb = player.GetComponent<Rigidbody2D>();
        isFormingKumoing = false;
        Debug.Log(player.GetComponent<Rigidbody2D>().IsSleeping());

    }

    // Update is called once per frame
    void Update()
    {
        //プレイヤーが止まっている場合
        if (rb.IsSleeping() && isFormingKumoing == false)
        {
            Debug.Log(rb.IsSleeping());
            //連続して、処理をしないように
            isFormingKumoing = true;
            //任意の秒数立ったら生成するようにする
            Invoke("SpawnFormingKumo", 8f);
        }
    }
    /// <summary>
    /// Runs 8 s after scheduling, even if the player moved in the meantime. Clearing the flag
    /// allows the next rest to schedule another cloud.
    /// </summary>
    void SpawnFormingKumo()
    {
        //位置
        GameObject kumo = Instantiate(FormingKumoPrefab);
        kumo.transform.position = new Vector2(5.8f, 6.6f);
        rb.WakeUp();


        isFormingKumoing = false;


    }
}
