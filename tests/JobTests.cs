/*
 * Checks the menu and fight scripts through the in-memory engine. Each test builds game objects,
 * plays frames with Engine.Frame or presses a button method, then compares Console output, the
 * scene list, PlayerPrefs and active flags with expected values. The constructor resets the static
 * clock, prefs, policy URL and application names and points Console at a fresh writer, so Lines
 * and Opened see only the current test's output. MenuWithCheats and RatingDialog play one frame
 * before returning, so their scripts have had Awake and Start before a button is pressed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of ../shared/jobs.md, through the scripts as a scene joins them. The engine's
/// state is static, so every test starts from an empty scene and the tests of this class run one at a
/// time.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Collects everything Console prints during one test, since the constructor redirects Console
    /// here.
    /// </summary>
    StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for every test, so this reset runs before each one; without it
    /// the static scene, clock and prefs would carry over between tests.
    /// </summary>
    public JobTests()
    {
        Engine.scene.Clear();
        Time.unscaledTime = 0;
        PlayerPrefs.DeleteAll();
        GBNHZinit.urlPolicy = "";
        Application.companyName = "Dorsa Tix";
        Application.productName = "Fighter";
        Application.bundleIdentifier = "com.example.fighter";
        Console.SetOut(output);
    }

    string[] Lines()
    {
        // RemoveEmptyEntries drops the empty piece after the final newline, so a test that printed
        // nothing gets an empty array.
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    string[] Opened()
    {
        // Cuts the "OpenURL: " prefix from every line, so it is used only where each printed line
        // is expected to be an opened URL.
        return Lines().Select(line => line.Substring("OpenURL: ".Length)).ToArray();
    }

    static T Make<T>() where T : Component, new()
    {
        // The constructor adds the object to Engine.scene, so the component is played by the next
        // Engine.Frame.
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    /// <summary>
    /// Enemy level 2 with life 0 should give a Lose and 18, and with life 100 a Win and 70. A
    /// second frame must not add the reward again, so money ends at 5 plus one reward.
    /// </summary>
    [Theory]
    [InlineData(0f, "Lose", 18)]
    [InlineData(100f, "Win", 70)]
    public void FightResultGrantsTheRewardOnce(float life, string result, int reward)
    {
        PlayerPrefs.SetInt("enemyLvl", 2);
        PlayerPrefs.SetInt("money", 5);
        UFE.GetPlayer1().currentLifePoints = life;
        AdsFight fight = Make<AdsFight>();
        fight.fightInfo = Make<Text>();
        fight.rewardText = Make<Text>();
        Engine.Frame(0.1f);
        Engine.Frame(0.1f);
        Assert.Equal(result, fight.fightInfo.text);
        Assert.Equal("reward: " + reward, fight.rewardText.text);
        Assert.Equal(5 + reward, PlayerPrefs.GetInt("money"));
        Assert.Equal(new[] { "Ad shown: battle", "Analytics event: " + result }, Lines());
    }

    /// <summary>
    /// Without TouchController the touch object must stay active, and the fight must end before the
    /// level loads.
    /// </summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void LeavingTheResultScreenEndsTheFightHidesTouchAndLoads(bool hasTouch)
    {
        GameObject touch = new GameObject("Touch");
        if (hasTouch)
            touch.AddComponent<TouchController>();
        Make<AdsFight>().LoadLevel(3);
        Assert.Equal(!hasTouch, touch.activeSelf);
        Assert.Equal(new[] { "UFE: fight ended", "LoadLevel: 3" }, Lines());
    }

    [Fact]
    public void DelayedBuyAdShowsOnceThenTheObjectGoes()
    {
        // delay 1 with 0.25 s frames: three frames give 0.75 s and no ad, while five frames give
        // 1.25 s, by which time the ad has shown once and the object has left the scene.
        AdsWithDelay ads = Make<AdsWithDelay>();
        ads.delay = 1;
        for (int frame = 0; frame < 3; frame++)
            Engine.Frame(0.25f);
        Assert.Empty(Lines());
        Engine.Frame(0.25f);
        Engine.Frame(0.25f);
        Assert.Equal(new[] { "Ad shown: buy" }, Lines());
        Assert.DoesNotContain(ads.gameObject, Engine.scene);
    }

    /// <summary>
    /// A configured URL that is long enough is opened as is. Otherwise a listed company opens its
    /// own policy page, and an unlisted one falls back to the configured short URL.
    /// </summary>
    [Theory]
    [InlineData("https://example.org/policy", "Dorsa Tix", "https://example.org/policy")]
    [InlineData("short", "Dorsa Tix", "https://publisher01.example/privacy-policy")]
    [InlineData("short", "Nobody", "short")]
    public void PolicyUrlFallsBackToTheCompanyThenTheShortUrl(string configured, string company, string opened)
    {
        GBNHZinit.urlPolicy = configured;
        Application.companyName = company;
        Make<BtnUrl>().OpenPolicy();
        Assert.Equal(new[] { opened }, Opened());
    }

    /// <summary>
    /// The company decides the store: one opens the market page and another the Amazon page, each
    /// with the bundle identifier.
    /// </summary>
    [Theory]
    [InlineData("Dorsa Tix", "market://details?id=com.example.fighter")]
    [InlineData("ValnoNix", "http://www.amazon.com/gp/mas/dl/android?p=com.example.fighter")]
    public void StorePageOfThisGame(string company, string opened)
    {
        Application.companyName = company;
        Make<BtnUrl>().OpenGameURL();
        Assert.Equal(new[] { opened }, Opened());
    }

    /// <summary>
    /// An unlisted company has no developer page, so nothing is opened and Opened returns an empty
    /// array.
    /// </summary>
    [Theory]
    [InlineData("Dorsa Tix", new[] { "https://play.google.com/store/apps/developer?id=DorsaTix" })]
    [InlineData("Nobody", new string[0])]
    public void MoreGamesOpensTheListedDeveloperPage(string company, string[] opened)
    {
        Application.companyName = company;
        BtnUrl button = Make<BtnUrl>();
        button.isMoreGames = true;
        button.OpenGameURL();
        Assert.Equal(opened, Opened());
    }

    [Fact]
    public void YouTubeOpensTheChannelWithTheSubscribePrompt()
    {
        Make<ButtonYouTube>().OpenUrlYouTube();
        Assert.Equal(new[] { "https://www.youtube.com/channel/YOUTUBE_CHANNEL_ID?sub_confirmation=1" }, Opened());
    }

    [Fact]
    public void CheatButtonsAreDestroyedOnAwake()
    {
        Cheats cheats = Make<Cheats>();
        cheats.buttons = new[] { new GameObject("AddMoney"), new GameObject("Reset") };
        // One frame gives Cheats its Awake, which must remove both buttons from the scene.
        Engine.Frame(0.1f);
        Assert.Empty(Engine.scene.Intersect(cheats.buttons));
    }

    Cheats MenuWithCheats(out FighterMenuManager menu)
    {
        GameObject menuObject = new GameObject("Menu");
        menu = menuObject.AddComponent<FighterMenuManager>();
        Cheats cheats = menuObject.AddComponent<Cheats>();
        // An empty array leaves Awake nothing to destroy, and the frame runs
        // FighterMenuManager.Start, so tests must set "money" before calling this.
        cheats.buttons = new GameObject[0];
        Engine.Frame(0.1f);
        return cheats;
    }

    [Fact]
    public void AddMoneyAddsToTheRewardsSavedAndSaves()
    {
        PlayerPrefs.SetInt("money", 70);
        FighterMenuManager menu;
        MenuWithCheats(out menu).AddMoney();
        // 70 loaded at Start plus 500 from AddMoney, in both the field and the saved key.
        Assert.Equal(570, menu.money);
        Assert.Equal(570, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void ResetAllClearsEveryKeyAndTheMenusMoney()
    {
        PlayerPrefs.SetInt("money", 70);
        PlayerPrefs.SetInt("enemyLvl", 3);
        FighterMenuManager menu;
        MenuWithCheats(out menu).ResetAll();
        Assert.Equal(0, menu.money);
        Assert.Equal(0, PlayerPrefs.GetInt("money"));
        Assert.Equal(0, PlayerPrefs.GetInt("enemyLvl"));
    }

    [Fact]
    public void FillBarFollowsItsSourceEachFrame()
    {
        Image source = Make<Image>();
        source.fillAmount = 0.5f;
        CopyAmount copy = Make<CopyAmount>();
        copy.ff = source;
        copy.thisImage = copy.gameObject.AddComponent<Image>();
        // The first frame already runs Update, so the copy matches at once, and each later frame
        // picks up the source's new value.
        Engine.Frame(0.1f);
        Assert.Equal(0.5f, copy.thisImage.fillAmount);
        source.fillAmount = 0.2f;
        Engine.Frame(0.1f);
        Assert.Equal(0.2f, copy.thisImage.fillAmount);
    }

    [Fact]
    public void LoadingTextStepsEveryDeltaAndWraps()
    {
        GameObject loading = new GameObject("Loading");
        Text text = loading.AddComponent<Text>();
        loading.AddComponent<LoadingAnim>().texts = new[] { "a", "b", "c" };
        List<string> shown = new List<string>();
        for (int frame = 0; frame < 10; frame++)
        {
            Engine.Frame(0.2f);
            shown.Add(text.text);
        }
        // With 0.2 s frames each text holds for three frames, and after the last text the sequence
        // wraps to the first.
        Assert.Equal("a a a b b b c c c a", string.Join(" ", shown));
    }

    RateAs RatingDialog()
    {
        RateAs rate = Make<RateAs>();
        rate.starsOn = Enumerable.Range(0, 5).Select(k => new GameObject("On")).ToArray();
        rate.starsOff = Enumerable.Range(0, 5).Select(k => new GameObject("Off")).ToArray();
        // All ten stars start active; the frame plays RateAs's Awake, Start and Update before a
        // star is pressed.
        Engine.Frame(0.1f);
        return rate;
    }

    /// <summary>
    /// Rating 3 with a listed company opens mail to its support address, and rating 1 with an
    /// unlisted one opens mail with no recipient. Rating 4 opens the market page and rating 2 under
    /// another company opens the Amazon page.
    /// </summary>
    [Theory]
    [InlineData(3, "Dorsa Tix", "mailto:support@publisher01.example?subject=Fighter&body=I rate this game at 3")]
    [InlineData(1, "Nobody", "mailto:?subject=Fighter&body=I rate this game at 1")]
    [InlineData(4, "Dorsa Tix", "market://details?id=com.example.fighter")]
    [InlineData(2, "ValnoNix", "http://www.amazon.com/gp/mas/dl/android?p=com.example.fighter")]
    public void RatingLightsTheStarsAndOpensMailOrStore(int stars, string company, string opened)
    {
        Application.companyName = company;
        RateAs rate = RatingDialog();
        rate.RateAsButton(stars);
        // Star k counts from 0, so for 3 the first three are lit and the last two dark.
        Assert.Equal(Enumerable.Range(0, 5).Select(k => k < stars), rate.starsOn.Select(star => star.activeSelf));
        Assert.Equal(Enumerable.Range(0, 5).Select(k => k >= stars), rate.starsOff.Select(star => star.activeSelf));
        Assert.Equal(new[] { opened }, Opened());
    }

    [Fact]
    public void ClosingTheRatingDialogTurnsEveryStarOff()
    {
        RateAs rate = RatingDialog();
        rate.RateAsButton(5);
        // Deactivating the awoken dialog sends OnDisable, which must reset the stars even after a
        // full 5 rating.
        rate.gameObject.SetActive(false);
        Assert.All(rate.starsOn, star => Assert.False(star.activeSelf));
        Assert.All(rate.starsOff, star => Assert.True(star.activeSelf));
    }

    [Fact]
    public void ButtonsShowWhileAnyMenuIsActive()
    {
        GameObject panel = new GameObject("Panel");
        GameObject button = new GameObject("Button");
        ShowHide showHide = Make<ShowHide>();
        // The null entry checks that empty slots are skipped without failing, so the button
        // follows only the panel.
        showHide.menu = new[] { null, panel };
        showHide.btns = new[] { button };
        Engine.Frame(0.1f);
        Assert.True(button.activeSelf);
        panel.SetActive(false);
        // The button is hidden only on the frame after the panel closes, since ShowHide checks in
        // Update.
        Engine.Frame(0.1f);
        Assert.False(button.activeSelf);
    }
}
