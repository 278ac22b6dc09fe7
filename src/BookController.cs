/*
 * Sets up the collection book screen when the scene starts. It plays the "OPeventBGM" sound,
 * reloads SaveData, and then hides the cover over each curry whose flag is set, so the entry
 * underneath becomes visible. Covers whose flags are still false stay active.
 */
using UnityEngine;
using UnityEngine.UI;

public class BookController : MonoBehaviour
{
    /// <summary>
    /// Each cover is a scene object that Start deactivates when its curry flag is true; nothing
    /// here turns a cover back on. Cover2 is tied to CurryShrimpFlag and Cover3 to
    /// CurryChickenFlag, unlike the other covers, which follow the numbering order.
    /// </summary>
    public GameObject Cover1;
    public GameObject Cover2;
    public GameObject Cover3;
    public GameObject Cover4;
    public GameObject Cover5;
    public GameObject Cover6;
    public GameObject Cover7;
    public GameObject Cover8;
    public GameObject Cover9;
    public GameObject Cover10;


    // Start is called before the first frame update
    void Start()
    {
        DarkTonic.MasterAudio.MasterAudio.PlaySound("OPeventBGM");

        // Reload runs before any flag is checked, so the covers follow whatever Reload puts into
        // SaveData.Instance rather than the values the instance held before.
        SaveData.Instance.Reload();

        if (SaveData.Instance.CurryBeefFlag)
        {
            Cover1.SetActive(false);
        }

        if (SaveData.Instance.CurryChickenFlag)
        {
            Cover3.SetActive(false);
        }
        if (SaveData.Instance.CurryShrimpFlag)
        {
            Cover2.SetActive(false);
        }
        if (SaveData.Instance.CurryPorkFlag)
        {
            Cover4.SetActive(false);
        }
        if (SaveData.Instance.CurryBlueFlag)
        {
            Cover5.SetActive(false);
        }
        if (SaveData.Instance.CurrySpinachFlag)
        {
            Cover6.SetActive(false);
        }
        if (SaveData.Instance.CurryEggplantFlag)
        {
            Cover7.SetActive(false);
        }
        if (SaveData.Instance.CurryRedFlag)
        {
            Cover8.SetActive(false);
        }
        if (SaveData.Instance.CurryPinkFlag)
        {
            Cover9.SetActive(false);
        }
        if (SaveData.Instance.CurryGoldFlag)
        {
            Cover10.SetActive(false);
        }
    }
}
