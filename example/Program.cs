/*
 * Builds a fight result screen from hand-made game objects, then a menu screen, and plays them
 * with Engine.Frame and direct button calls, printing what each step leaves in texts, active
 * flags, PlayerPrefs and opened links. The command line gives the company, the enemy level, player
 * 1's life, the number of stars to press and, optionally, the configured policy URL. These are set
 * first, before any object exists, so they are in place when the scripts run. The fight's reward
 * reaches the menu only through the "money" key of PlayerPrefs, which FighterMenuManager reads in
 * its Start on the first menu frame.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the fight result scene and the menu scene as scene files would,
/// plays frames and presses the buttons, printing what the screen shows.
/// Arguments: COMPANY ENEMY_LVL PLAYER1_LIFE STARS [POLICY_URL]
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        Application.companyName = args[0];
        Application.productName = "Example Fighter";
        Application.bundleIdentifier = "com.example.fighter";
        PlayerPrefs.SetInt("enemyLvl", int.Parse(args[1]));
        UFE.GetPlayer1().currentLifePoints = float.Parse(args[2]);
        int stars = int.Parse(args[3]);
        // With only four arguments the policy URL stays empty, so OpenPolicy below falls back to
        // whatever the company or short URL gives.
        GBNHZinit.urlPolicy = args.Length > 4 ? args[4] : "";

        // 1. The fight result scene.
        AdsFight fight = new GameObject("Result").AddComponent<AdsFight>();
        fight.fightInfo = new GameObject("FightInfo").AddComponent<Text>();
        fight.rewardText = new GameObject("RewardText").AddComponent<Text>();
        GameObject touch = new GameObject("TouchControls");
        touch.AddComponent<TouchController>();
        // One frame sends Awake, Start and Update to AdsFight in turn. Text is not a
        // MonoBehaviour, so only the result script runs; the tests expect the texts, the "money"
        // key, one ad line and one analytics line to be set by this frame.
        Engine.Frame(0.25f);
        Console.WriteLine("fightInfo: " + fight.fightInfo.text + ", rewardText: " + fight.rewardText.text);
        // The tests expect LoadLevel to end the fight, deactivate the object carrying
        // TouchController, and print the level, so the next line should print False.
        fight.LoadLevel(1);
        Console.WriteLine("touch controls active: " + touch.activeSelf);

        // 2. The menu scene replaces it.
        Engine.scene.Clear();
        // Clearing the list drops the result objects without SetActive, so they get no OnDisable;
        // every object made from here joins the new scene through the GameObject constructor.
        GameObject menuObject = new GameObject("Menu");
        // Both scripts share one object, so the same frame gives FighterMenuManager its Start,
        // which loads money, and gives Cheats its Awake.
        FighterMenuManager menu = menuObject.AddComponent<FighterMenuManager>();
        Cheats cheats = menuObject.AddComponent<Cheats>();
        cheats.buttons = new[] { new GameObject("AddMoneyButton"), new GameObject("ResetButton") };

        GameObject loading = new GameObject("Loading");
        Text loadingText = loading.AddComponent<Text>();
        loading.AddComponent<LoadingAnim>().texts = new[] { "Loading", "Loading.", "Loading.." };

        Image source = new GameObject("Health").AddComponent<Image>();
        source.fillAmount = 0.5f;
        GameObject bar = new GameObject("HealthCopy");
        CopyAmount copy = bar.AddComponent<CopyAmount>();
        copy.ff = source;
        copy.thisImage = bar.AddComponent<Image>();

        // The six frames below give this script 1.5 s, more than the 1.25 s within which the tests
        // expect the single "buy" ad and the object's removal.
        new GameObject("BuyAd").AddComponent<AdsWithDelay>().delay = 1;

        GameObject panel = new GameObject("Panel");
        GameObject button = new GameObject("PanelButton");
        ShowHide showHide = new GameObject("ShowHide").AddComponent<ShowHide>();
        showHide.menu = new[] { panel };
        showHide.btns = new[] { button };

        GameObject dialog = new GameObject("RateDialog");
        RateAs rate = dialog.AddComponent<RateAs>();
        rate.starsOn = Enumerable.Range(1, 5).Select(k => new GameObject("StarOn" + k)).ToArray();
        rate.starsOff = Enumerable.Range(1, 5).Select(k => new GameObject("StarOff" + k)).ToArray();
        // Only the lit stars start visible here; RateAsButton sets both arrays when pressed.
        foreach (GameObject star in rate.starsOff)
            star.SetActive(false);

        GameObject links = new GameObject("Links");
        BtnUrl store = links.AddComponent<BtnUrl>();
        BtnUrl moreGames = links.AddComponent<BtnUrl>();
        // The same OpenGameURL call opens the developer list instead of this game's store page
        // once this flag is set.
        moreGames.isMoreGames = true;
        ButtonYouTube youTube = links.AddComponent<ButtonYouTube>();

        // 3. Frames of 0.25 s for 1.5 s, then the panel closes.
        for (int frame = 1; frame <= 6; frame++)
        {
            // The first scene already advanced the clock by 0.25 s, so the printed times run from
            // 0.5 to 1.75.
            Engine.Frame(0.25f);
            Console.WriteLine("t=" + Time.unscaledTime + "s loading text: " + loadingText.text);
        }
        // The tests expect Cheats to destroy its buttons on its first frame, which removes them
        // from Engine.scene, so this counts 0.
        Console.WriteLine("cheat buttons left in the scene: " + cheats.buttons.Count(Engine.scene.Contains));
        Console.WriteLine("fill bar: " + copy.thisImage.fillAmount + ", panel button active: " + button.activeSelf);
        // The button should still read active above, because ShowHide acts only in Update and the
        // panel was active until now.
        panel.SetActive(false);
        Engine.Frame(0.25f);
        Console.WriteLine("panel closed, panel button active: " + button.activeSelf);

        // 4. The buttons.
        rate.RateAsButton(stars);
        // The tests expect exactly the first stars count of starsOn to be lit, with the matching
        // starsOff hidden.
        Console.WriteLine("stars lit: " + rate.starsOn.Count(star => star.activeSelf));
        // SetActive(false) sends OnDisable to the awoken RateAs, which the tests expect to turn
        // every lit star off, so the next line prints 0.
        dialog.SetActive(false);
        Console.WriteLine("dialog closed, stars lit: " + rate.starsOn.Count(star => star.activeSelf));
        store.OpenPolicy();
        store.OpenGameURL();
        moreGames.OpenGameURL();
        youTube.OpenUrlYouTube();
        // No money was set before the fight, so GetInt returned 0 and the menu's money equals the
        // fight reward alone.
        Console.WriteLine("menu money: " + menu.money);
        // The tests expect AddMoney to add 500 and save, so for example a reward of 70 prints 570;
        // ResetAll then clears every key and prints 0.
        cheats.AddMoney();
        Console.WriteLine("AddMoney, menu money: " + menu.money);
        cheats.ResetAll();
        Console.WriteLine("ResetAll, menu money: " + menu.money);
    }
}
