/*
 * Drives a five-star rating row. RateAsButton lights the first n stars and dims the rest, then
 * sends scores below 4 to a mail draft addressed by GetEmail and scores of 4 or 5 to the app's
 * store page; OnDisable sets all five back to off so the row starts blank next time. Both star
 * arrays need at least five entries.
 */
using UnityEngine;

public class RateAs : MonoBehaviour
{
    public GameObject[] starsOn;
    public GameObject[] starsOff;
    private string email = "support@publisher03.example";

    void OnDisable()
    {
        // Fixed at five, regardless of the arrays' lengths.
        for (int k = 0; k < 5; k++)
        {
            starsOn[k].SetActive(false);
            starsOff[k].SetActive(true);
        }
    }

    void Awake()
    {
	email = GetEmail();
    }
    /// <summary>
    /// Lowercases and strips spaces before matching, so this lookup ignores case, unlike the
    /// switches in BtnUrl; an unknown name yields an empty address.
    /// </summary>
    string GetEmail()
    {
	string address = string.Empty;
	address = Application.companyName;
		address = address.ToLower().Replace(" ", string.Empty);
		switch (address)
			{
            case "dorsatix":
                address = "support@publisher01.example";
                break;
            case "talnedex":
                address = "support@publisher02.example";
                break;
            case "talnelor":
                address = "support@publisher05.example";
                break;
            case "dalbevex":
                address = "support@publisher04.example";
                break;
            case "fensazo":
                address = "support@publisher06.example";
                break;
            case "zendevex":
                address = "support@publisher08.example";
                break;
            case "briberio":
                address = "support@publisher07.example";
                break;
            case "lanridor":
                address = "support@publisher03.example";
                break;
            case "norrotec":
                address = "support@publisher09.example";
                break;
            case "fenvivo":
                address = "support@publisher10.example";
                break;
            case "valdatix":
                address = "support@publisher11.example";
                break;
            case "galnonor":
                address = "support@publisher12.example";
                break;
            case "torsavia":
                address = "support@publisher13.example";
                break;
            case "branotor":
                address = "support@publisher14.example";
                break;
            case "ixsaro":
                address = "support@publisher16.example";
                break;
            case "melleto":
                address = "support@publisher15.example";
                break;
            case "calrolor":
                address = "support@publisher18.example";
                break;

            default:
				address = string.Empty;
				break;
			}
		return address;
	}
    /// <summary>
    /// n is the number of stars picked and must stay within 0 to 5; for n = 3, stars 0 to 2 turn
    /// on, 3 and 4 turn off, and a mail draft opens.
    /// </summary>
    public void RateAsButton(int n)
    {
        for (int k = 0; k < n; k++)
        {
            starsOn[k].SetActive(true);
            starsOff[k].SetActive(false);
        }
        for (int k = n; k < 5; k++)
        {
            starsOn[k].SetActive(false);
            starsOff[k].SetActive(true);
        }

        // The exact name "ValnoNix" always goes to the Amazon page, whatever the score.
        if (Application.companyName != "ValnoNix")
        {
            if (n < 4)
            {
                // With a company name GetEmail does not know, the mailto link carries no
                // recipient, only subject and body.
                Application.OpenURL("mailto:" + GetEmail() + "?subject=" + Application.productName + "&body=I rate this game at " + n);
            }
            else
            {
                // Scores of 4 and 5 go to the store listing instead of mail.
                Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
            }
        }
        else
        {
            Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=" + Application.bundleIdentifier);
        }
    }
}
