using UnityEngine;

/// <summary>
/// The menu's state. Its money is the "money" key of PlayerPrefs, where AdsFight adds each reward.
/// </summary>
public class FighterMenuManager : MonoBehaviour
{
    public int money;

    void Start()
    {
        Load();
    }

    public void Load()
    {
        money = PlayerPrefs.GetInt("money");
    }

    public void Save()
    {
        PlayerPrefs.SetInt("money", money);
        PlayerPrefs.Save();
    }
}
