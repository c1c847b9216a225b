/*
 * Destroys every listed cheat button on wake; the helpers act on the scene's FighterMenuManager,
 * and ResetAll reloads it after wiping all prefs.
 */
using UnityEngine;

public class Cheats : MonoBehaviour
{
    public GameObject[] buttons;
    void Awake()
    {
        foreach (GameObject obj in buttons)
        {
            Destroy(obj);
        }
    }

	public void AddMoney()
	{
		FindObjectOfType<FighterMenuManager>().money += 500;
		FindObjectOfType<FighterMenuManager>().Save();
	}

	public void ResetAll()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
		FindObjectOfType<FighterMenuManager>().Load();
	}
}
