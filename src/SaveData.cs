using System.IO;
using UnityEngine;

/// <summary>
/// The curries unlocked so far, kept as JSON in a file under persistentDataPath. Instance reads the
/// file when first used; with no file every flag is false.
/// </summary>
public class SaveData
{
    static SaveData instance;

    public bool CurryBeefFlag;
    public bool CurryChickenFlag;
    public bool CurryShrimpFlag;
    public bool CurryPorkFlag;
    public bool CurryBlueFlag;
    public bool CurrySpinachFlag;
    public bool CurryEggplantFlag;
    public bool CurryRedFlag;
    public bool CurryPinkFlag;
    public bool CurryGoldFlag;

    public static SaveData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SaveData();
                instance.Reload();
            }
            return instance;
        }
    }

    static string FilePath => Path.Combine(Application.persistentDataPath, "savedata.json");

    public void Save()
    {
        File.WriteAllText(FilePath, JsonUtility.ToJson(this));
    }

    public void Reload()
    {
        if (File.Exists(FilePath))
        {
            JsonUtility.FromJsonOverwrite(File.ReadAllText(FilePath), this);
        }
    }
}
