/*
 * Opens links from two buttons. OpenPolicy takes the policy link returned by GBNHZinit and, when
 * that is shorter than 10 characters, swaps in a link chosen from a table keyed by the company
 * name in the player settings. OpenGameURL opens either this app's own store page or, when
 * isMoreGames is set, a developer catalogue page picked by the same company name.
 */
using UnityEngine;

public class BtnUrl : MonoBehaviour
{
    /// <summary>
    /// Chooses between OpenGameURL's two paths: false for this app's store page, true for the
    /// publisher's catalogue of games.
    /// </summary>
    public bool isMoreGames;

    public void OpenPolicy()
    {
	// The returned link wins whenever it has 10 or more characters; the company table is only a
	// fallback.
	var url = GBNHZinit.GetUrlPolicy();
	if (url.Length < 10)
	{
		// Spaces are stripped before matching, so "Dorsa Tix" and "DorsaTix" pick the same case.
		// The match stays case-sensitive.
		switch (Application.companyName.Replace(" ", string.Empty))
		{
		// Each case only assigns url and breaks; nothing is opened inside the switch.
		case "DorsaTix":
		    url = "https://publisher01.example/privacy-policy";
		    break;
		case "TalneDex":
		    url = "http://publisher02.example/privacy-policy";
		    break;
		case "LANRIDOR":
		    url = "http://publisher03.example/privacy-policy";
		    break;
		case "DalbeVex":
		    url = "http://publisher04.example/privacy-policy";
		    break;
		case "TalneLor":
		    url = "http://publisher05.example/privacy-policy";
		    break;
		case "FensaZo":
		    url = "http://publisher06.example/privacy-policy";
		    break;
		case "BribeRio":
		    url = "https://publisher07.example/privacy-policy";
		    break;
		case "ZendeVex":
		    url = "https://publisher08.example/privacy-policy";
		    break;
		case "NorroTec":
		    url = "https://publisher09.example/privacy-policy";
		    break;
		case "FenviVo":
		    url = "https://publisher10.example/privacy-policy";
		    break;
		case "ValdaTix":
		    url = "https://publisher11.example/privacy-policy";
		    break;
		case "GalnoNor":
		    url = "https://publisher12.example/privacy-policy";
		    break;
		case "TorsaVia":
		    url = "https://publisher13.example/privacy-policy";
		    break;
	        case "BranoTor":
		    url = "https://publisher14.example/privacy-policy";
		    break;
	        case "MelleTo":
		    url = "https://publisher15.example/privacy-policy";
		    break;
	        case "IxsaRo":
		    url = "https://publisher16.example/privacy-policy";
		    break;
	        case "ValreZa":
		    url = "https://publisher17.example/privacy-policy";
		    break;
	        case "CalroLor":
		    url = "https://publisher18.example/privacy-policy";
		    break;
	        case "TorroVik":
		    url = "https://publisher19.example/privacy-policy";
		    break;
	        case "CalmeVex":
		    url = "https://publisher20.example/privacy-policy";
		    break;
	        case "EvveNor":
		    url = "https://publisher21.example/privacy-policy";
		    break;
	        case "QuasaTo":
		    url = "https://publisher22.example/privacy-policy";
		    break;
	        case "MelveVan":
		    url = "https://publisher23.example/privacy-policy";
		    break;
	        case "LannoVex":
		    url = "https://publisher24.example/privacy-policy";
		    break;
	        case "BranoNex":
		    url = "https://publisher25.example/privacy-policy";
		    break;
	        case "DraleVan":
		    url = "https://publisher26.example/privacy-policy";
		    break;
		}
	}
	
        // Opened whether or not a case matched; an unmatched name leaves the short link from
        // GetUrlPolicy in place.
        Application.OpenURL(url);
    }

    /// <summary>
    /// Unlike OpenPolicy, this has no fallback: a catalogue lookup with no matching name opens
    /// nothing at all.
    /// </summary>
    public void OpenGameURL()
    {
        if (!isMoreGames)
        {
            // Only an exact "ValnoNix", spaces kept, gets the Amazon page. Every other name goes to the
            // Play market link.
            if (Application.companyName != "ValnoNix")
            {
                // The market scheme asks the device's store app to open the listing for this
                // build's bundle identifier.
                Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
            }
            else
            {
                // Same listing idea as the market link, but on the other store's web page, with
                // the bundle identifier as the p parameter.
                Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=" + Application.bundleIdentifier);
            }
        } 
        else
        {
            // Each branch strips spaces again and compares case-sensitively; the first match wins.
            if (Application.companyName.Replace(" ", "") == "ValnoNix")
            {
                // Matched with spaces stripped here, while the isMoreGames-false path above needs
                // the name exactly.
                Application.OpenURL("http://www.amazon.com/s/ref=bl_sr_mobile-apps?_encoding=UTF8&field-brandtextbin=Amazing%203D%20Games&node=2350149011");
            }
            else if (Application.companyName.Replace(" ", "") == "FensaZo")
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=FensaZo");
            }
            else if (Application.companyName.Replace(" ", "") == "TalneDex")
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=TalneDex");
            }
            else if (Application.companyName.Replace(" ", "") == "DalbeVex")
            {
                // Here and in several branches below, the developer id in the link differs from
                // the company name that selects it.
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Trigger%20Team");
            }
            else if (Application.companyName.Replace(" ", "") == "LANRIDOR")
            {
                // The comma and plus are part of the developer id as written; a plus stands for a
                // space in the query.
                Application.OpenURL("https://play.google.com/store/apps/developer?id=LANRIDOR,+Llc");
            }
            else if (Application.companyName.Replace(" ", "") == "DorsaTix")
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=DorsaTix");
            }
            else if (Application.companyName.Replace(" ", "") == "TalneLor")
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=TalneLor");
            }
            else if (Application.companyName.Replace(" ", "") == "ZendeVex")
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=ZendeVex");
            }
            else if (Application.companyName.Replace(" ", "") == "BribeRio" || Application.companyName.Replace(" ", "") == "ValdaBex")
            {
                // Reached for either of two company names, which therefore share one developer
                // page.
                Application.OpenURL("https://play.google.com/store/apps/developer?id=BribeRio");
            }
            else if (Application.companyName.Replace(" ", "") == "NorroTec")
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=NorroTec");
            }
            else if (Application.companyName.Replace(" ", "") == "ValdaTix")
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Cartoon+World+Games");
            }
            else if (Application.companyName.Replace(" ", "") == "FenviVo")
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Big%20Mad%20Games");
            }
            else if (Application.companyName.Replace(" ", "") == "GalnoNor")
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Pixel%20Island");
            }
            else if (Application.companyName.Replace(" ", "") == "TorsaVia")
            {
                // This branch and the next use the dev path with an id rather than the developer
                // path with a name.
                Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID_1");
            }
            else if (Application.companyName.Replace(" ", "") == "BranoTor")
            {
                Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID_2");
            }
            else if (Application.companyName.Replace(" ", "") == "IxdaLix")
            {
                // This name appears only in the catalogue chain and has no entry in OpenPolicy's
                // table.
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Fair+Casino+Games");
            }
            else if (Application.companyName.Replace(" ", "") == "IxsaRo")
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Wild%20Animals%20Life");
            }
            else if (Application.companyName.Replace(" ", "") == "CalroLor")
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Go%20Reality");
            }
            else if (Application.companyName.Replace(" ", "") == "MelleTo")
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Life%20Sim%20Games");
            }
	    else if (Application.companyName.Replace(" ", "") == "TorroVik")
            {
                // Last branch; any name not listed above, such as those found only in OpenPolicy's
                // table, falls through without opening a URL.
                Application.OpenURL("https://play.google.com/store/apps/developer?id=TorroVik");
            }
        }
    }
}
