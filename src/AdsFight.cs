/*
 * Shows the fight result once its scene starts, credits a reward scaled by the stored enemy level,
 * and lets a button end the fight and switch scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdsFight : MonoBehaviour
{
    public Text fightInfo;
    public Text rewardText;

    private int reward;

    void Start()
    {
	GBNHZshow.Instance.Show("battle");
        
        if (UFE.GetPlayer1().currentLifePoints <= 0)
        {
            fightInfo.text = "Lose";
            // Zero or less life on player one counts as a loss; at enemy level 2 this is ceil(10 +
            // 3 × 2.5) = 18, while a win gives 40 + 3 × 10 = 70.
            reward = Mathf.CeilToInt(10f + (PlayerPrefs.GetInt("enemyLvl") + 1)*2.5f );
        }
        else
        {
            fightInfo.text = "Win";
            reward = (40 + (PlayerPrefs.GetInt("enemyLvl") + 1)*10);
        }

        rewardText.text = "reward: " + reward;

        // Adds to the stored balance each time this Start runs; a missing key reads as 0.
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + reward);

		LANRIDORFlurry.Instance.pSetEventStr(fightInfo.text);
    }

    public void LoadLevel(int id)
    {
        UFE.EndGame();

        if (FindObjectOfType<TouchController>() != null)
        {
            FindObjectOfType<TouchController>().gameObject.SetActive(false);
        }

        Application.LoadLevel(id);
    }
}
