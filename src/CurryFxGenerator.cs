/*
 * Watches PlayerController._level every frame and marks curry milestones. At ten levels (2, 5, 10,
 * 15 and so on up to 45) it spawns the matching curry prefab at (11, 5.2), sets the matching
 * SaveData flag and saves, then schedules Dest1 for 4 s later. The static isCurrySpawn latch stops
 * a milestone from spawning again on each frame while the level stays put. The latch is cleared at
 * the level just after each milestone. Dest1 finds the clones by name and destroys them after
 * another 4 s, and OnApplicationQuit saves once more.
 */
using UnityEngine;


public class CurryFxGenerator : MonoBehaviour
{
    /// <summary>
    /// Prefabs in milestone order: curry1 at level 2, curry2 at 5, curry3 at 10, and so on to
    /// curry10 at 45. Dest1 looks up clones by the prefab names, so renaming a prefab changes what
    /// Dest1 finds.
    /// </summary>
    public GameObject curry1;
    public GameObject curry2;
    public GameObject curry3;
    public GameObject curry4;
    public GameObject curry5;
    public GameObject curry6;
    public GameObject curry7;
    public GameObject curry8;
    public GameObject curry9;
    public GameObject curry10;
       
   /// <summary>
   /// Only the number of entries (17) affects behaviour here: Update's loop runs its body once per
   /// entry, while the milestone levels themselves are written out in that body.
   /// </summary>
   int[] spawnLevel
        = new int[] { 2, 5, 10, 15, 20, 25, 30, 35, 40, 45, 50, 55, 60, 70, 80, 90, 100 };


    /// <summary>
    /// Latch shared by every instance. Being static, it also keeps its value across scene loads. It
    /// is true from a spawn until the level reaches that milestone plus one. Worked case: at level
    /// 2 the first pass spawns and sets it true, so later passes and frames at level 2 skip; at
    /// level 3 it goes false and level 5 can spawn.
    /// </summary>
    public static bool isCurrySpawn = false;

    // Start is called before the first frame update
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        // The body runs 17 times per frame. At a milestone only the first pass spawns, because
        // that pass sets isCurrySpawn. Milestones are matched with ==, so a level that is never
        // exactly 2, 5, 10 and so on spawns nothing for that curry.
        foreach (int number in spawnLevel)
        {
            //1
            //Lv2生成の一回きりの処理
            if (PlayerController._level == 2 && isCurrySpawn == false)
            {
                //ビーフカレー
                GameObject curry1Prefab = Instantiate(curry1);
                // Each curry appears at the same point, (11, 5.2).
                curry1Prefab.transform.position = new Vector2(11, 5.2f);
                isCurrySpawn = true;
                // The flag is set to true on every spawn, so the check below always passes and
                // Save runs each time a curry appears.
                SaveData.Instance.CurryBeefFlag = true;

                if (SaveData.Instance.CurryBeefFlag)
                {
                 SaveData.Instance.Save();       
                }
               
                //一定秒後、Curry系をDestroy.
                Invoke("Dest1", 4f);
            }
            //リセット作用
            if (PlayerController._level == 3)
            {
                // The latch is cleared only at levels 3, 6, 11, 16, 21, 26, 31, 36, 41 and 46. A
                // milestone spawns only if the level passed through the reset level before it
                // since the last spawn. For example, going from 2 to 4 to 5 leaves the latch set,
                // and level 5 spawns nothing.
                isCurrySpawn = false;
            }



            //2
            //Lv5
            if (PlayerController._level == 5 && isCurrySpawn == false)
            {
                //チキンカレー
                GameObject curry2Prefab = Instantiate(curry2);
                curry2Prefab.transform.position = new Vector2(11, 5.2f);
                isCurrySpawn = true;
                // Same pattern as the level 2 block: set the chicken flag, then save.
                SaveData.Instance.CurryChickenFlag = true;
                if (SaveData.Instance.CurryChickenFlag)
                {
                    SaveData.Instance.Save();
                }

                // Every milestone schedules the same Dest1, which handles all ten curry clones at
                // once.
                Invoke("Dest1", 4f);
            }
            //リセット作用
            if (PlayerController._level == 6)
            {
                isCurrySpawn = false;
            }


            //3
            //Lv10
            if (PlayerController._level == 10 && isCurrySpawn == false)
            {
                //エビカレー
                GameObject curry3Prefab = Instantiate(curry3);
                curry3Prefab.transform.position = new Vector2(11, 5.2f);
                isCurrySpawn = true;
                SaveData.Instance.CurryShrimpFlag = true;
                if (SaveData.Instance.CurryShrimpFlag)
                {
                    SaveData.Instance.Save();
                }
                Invoke("Dest1", 4f);
            }
            //リセット作用
            if (PlayerController._level == 11)
            {
                isCurrySpawn = false;
            }


            //4
            //Lv15
            if (PlayerController._level == 15 && isCurrySpawn == false)
            {
                //豚キーマカレー
                GameObject curry4Prefab = Instantiate(curry4);
                curry4Prefab.transform.position = new Vector2(11, 5.2f);
                isCurrySpawn = true;
                SaveData.Instance.CurryPorkFlag = true;
                if (SaveData.Instance.CurryPorkFlag)
                {
                    SaveData.Instance.Save();
                }
                Invoke("Dest1", 4f);
            }
            //リセット作用
            if (PlayerController._level == 16)
            {
                isCurrySpawn = false;
            }



            //5
            //Lv20
            if (PlayerController._level == 20 && isCurrySpawn == false)
            {
                //ブレーメシ
                GameObject curry5Prefab = Instantiate(curry5);
                curry5Prefab.transform.position = new Vector2(11, 5.2f);
                isCurrySpawn = true;
                SaveData.Instance.CurryBlueFlag = true;
                if (SaveData.Instance.CurryBlueFlag)
                {
                    SaveData.Instance.Save();
                }
                Invoke("Dest1", 4f);
            }
            //リセット作用
            if (PlayerController._level == 21)
            {
                isCurrySpawn = false;
            }



            //6
            //Lv25
            if (PlayerController._level == 25 && isCurrySpawn == false)
            {
                //ホうれん草
                GameObject curry6Prefab = Instantiate(curry6);
                curry6Prefab.transform.position = new Vector2(11, 5.2f);
                isCurrySpawn = true;
                SaveData.Instance.CurrySpinachFlag = true;
                if (SaveData.Instance.CurrySpinachFlag)
                {
                    SaveData.Instance.Save();
                }
                Invoke("Dest1", 4f);
            }
            //リセット作用
            if (PlayerController._level == 26)
            {
                isCurrySpawn = false;
            }


            //7

            //Lv30
            if (PlayerController._level == 30 && isCurrySpawn == false)
            {
                //なす
                GameObject curry7Prefab = Instantiate(curry7);
                curry7Prefab.transform.position = new Vector2(11, 5.2f);
                isCurrySpawn = true;
                SaveData.Instance.CurryEggplantFlag = true;
                if (SaveData.Instance.CurryEggplantFlag)
                {
                    SaveData.Instance.Save();
                }
                Invoke("Dest1", 4f);
            }
            //リセット作用
            if (PlayerController._level == 31)
            {
                isCurrySpawn = false;
            }


            //8
            //Lv35
            if (PlayerController._level == 35 && isCurrySpawn == false)
            {
                //赤Wレトルト
                GameObject curry8Prefab = Instantiate(curry8);
                curry8Prefab.transform.position = new Vector2(11, 5.2f);
                isCurrySpawn = true;
                SaveData.Instance.CurryRedFlag = true;
                if (SaveData.Instance.CurryRedFlag)
                {
                    SaveData.Instance.Save();
                }
                Invoke("Dest1", 4f);
            }
            //リセット
            if (PlayerController._level == 36)
            {
                isCurrySpawn = false;
            }



            //9
            //Lv40
            if (PlayerController._level == 40 && isCurrySpawn == false)
            {
                //ピンクWレトルト
                GameObject curry9Prefab = Instantiate(curry9);
                curry9Prefab.transform.position = new Vector2(11, 5.2f);
                isCurrySpawn = true;
                SaveData.Instance.CurryPinkFlag = true;
                if (SaveData.Instance.CurryPinkFlag)
                {
                    SaveData.Instance.Save();
                }
                Invoke("Dest1", 4f);
            }
            //リセット
            if (PlayerController._level == 41)
            {
                isCurrySpawn = false;
            }

            //10
            //Lv45
            //金
            if (PlayerController._level == 45 && isCurrySpawn == false)
            {
                //ゴールド
                GameObject curry10Prefab = Instantiate(curry10);
                curry10Prefab.transform.position = new Vector2(11, 5.2f);
                isCurrySpawn = true;
                SaveData.Instance.CurryGoldFlag = true;
                if (SaveData.Instance.CurryGoldFlag)
                {
                    SaveData.Instance.Save();
                }
                Invoke("Dest1", 4f);
            }
            //リセット作用
            if (PlayerController._level == 46)
            {
                isCurrySpawn = false;
            }
        }
    }


    /// <summary>
    /// Clears the curry pop-ups. GameObject.Find returns at most one active object per name, and
    /// Unity names each Instantiate copy after its prefab with "(Clone)" added. Only clones whose
    /// names match these strings are found.
    /// </summary>
    void Dest1()
    {
        GameObject curry1Destroy =GameObject.Find("curry_beef(Clone)");
        GameObject curry3Destroy =GameObject.Find("curry_shrimp(Clone)");
        GameObject curry2Destroy =GameObject.Find("curry_chicken(Clone)");
        GameObject curry4Destroy =GameObject.Find("curry_mildpork(Clone)");
        GameObject curry5Destroy =GameObject.Find("curry_blue(Clone)");
        GameObject curry9Destroy =GameObject.Find("curry_pink(Clone)");
        GameObject curry8Destroy =GameObject.Find("curry_red(Clone)");
        GameObject curry6Destroy =GameObject.Find("curry_spinach(Clone)");
        GameObject curry7Destroy =GameObject.Find("curry_eggplant(Clone)");
        GameObject curry10Destroy =GameObject.Find("curry_gold(Clone)");



        // Each removal is delayed another 4 s. With the 4 s Invoke delay, a curry stays visible
        // about 8 s after it spawns.
        Destroy(curry1Destroy, 4);
        Destroy(curry3Destroy, 4);
        Destroy(curry2Destroy, 4);
        Destroy(curry4Destroy, 4);
        Destroy(curry5Destroy, 4);
        Destroy(curry9Destroy, 4);
        Destroy(curry8Destroy, 4);
        Destroy(curry6Destroy, 4);
        Destroy(curry7Destroy, 4);
        Destroy(curry10Destroy, 4);

    }
    //お片付け
    void OnApplicationQuit()
    {
        // Saves once more when the application quits, in addition to the saves made at each spawn.
        SaveData.Instance.Save();
    }

}
