// The scenes as the engine would load them: the objects, components and field values each scene
// holds, and its buttons wired to the scripts' methods.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Indexed alongside faces: the sheet at index i and the dice face at index i are the same
    /// square, though their art names differ at index 4.
    /// </summary>
    static readonly string[] squares = { "fish", "klouk", "tiger", "shrimp", "kdam", "chicken" };
    static readonly string[] faces = { "fish", "klouk", "tiger", "shrimp", "crab", "chicken" };

    public static void Register()
    {
        // Help is built by Common alone, so that scene holds only Settings and the Home button.
        Engine.Register("MainMenu", MainMenu);
        Engine.Register("Help", Common);
        Engine.Register("Play", Play);
        Engine.Register("Options", Options);
        Engine.Register("Solo", Solo);
        Engine.Register("NoCredit", NoCredit);
    }

    static void MainMenu()
    {
        Make<Settings>("Settings");
        MainMenuController menu = Make<MainMenuController>("MenuController");
        // The menu buttons stand in a column from y 2 down to y -2, wired to the MenuController's
        // methods.
        Button("ButtonPlay", 0, 2, menu.GotoPlay);
        Button("ButtonOptions", 0, 1, menu.GotoOption);
        Button("ButtonHelp", 0, 0, menu.GotoHelp);
        Button("ButtonSolo", 0, -1, menu.GotoSolo);
        Button("ButtonExit", 0, -2, menu.ExitGame);

        // The button's name is the dice type it saves.
        string[] diceTypes = { "klaklouk", "crown" };
        for (int i = 0; i < 2; i++)
        {
            // klaklouk at x -3 and crown at x 3, both on row -3.
            GameTypeButton gameType = Make<GameTypeButton>(diceTypes[i], -3 + 6 * i, -3);
            gameType.homeImage = Art("Home/home-" + diceTypes[i]);
            gameType.logo = Art("Home/logo-" + diceTypes[i]);
        }
        Make<SpriteRenderer>("HomeImage", 0, 0).gameObject.AddComponent<HomeImage>();
        Make<SpriteRenderer>("GameTitle", 0, 3).gameObject.AddComponent<Logo>();
        Make<SelectedParticle>("SelectedParticle");
        EventPromotionController banner = Make<EventPromotionController>("Banner", 5, 3);
        banner.gameObject.AddComponent<SpriteRenderer>();
        banner.chineseNewYear = Art("Banners/chinese-new-year");
        banner.valentine = Art("Banners/valentine");
        banner.none = Art("Banners/banner");
        YoutubeLink youtubeLink = Make<YoutubeLink>("YoutubeLink", 5, -3);
        // The link's object gets its own Button, so "click YoutubeLink" invokes OnClick.
        OnClick(youtubeLink, youtubeLink.OnClick);
    }

    static void Play()
    {
        Common();
        Make<SpriteRenderer>("background").gameObject.AddComponent<Background>();
        Make<SpriteRenderer>("SheetBackground").gameObject.AddComponent<SheetBackground>();
        Make<PlayController>("GameController");
        // Before DiceResults, whose Start reads the crown that DiceFactory's Start sets.
        Dice();
        Make<DiceResultFactory>("DiceResults", 5, 3.5f);
        // dice-result-0 to dice-result-2 stand at x 4, 5 and 6, beside DiceResults.
        for (int i = 0; i < 3; i++)
            Make<SpriteRenderer>("dice-result-" + i, 4 + i, 3.5f);
        foreach (string name in new[] { "SoundResult", "SoundWin", "SoundSheetWin", "SoundBowlClose", "SoundBowlMove", "SoundDiceShakeUp", "SoundDiceShakeDown" })
            Make<AudioSource>(name);
        foreach (string name in new[] { "ParticleResult", "ParticleWin", "ParticleBonus", "ParticleRewardButton" })
            Make<ParticleSystem>(name, 0, -6);
        // Bare objects that hold only a position.
        Place("AiDecoy", 0, 4);
        Place("PlayerDecoy", 0, -4);
        Place("WinMoneyDecoy", 0, 2);
        Place("BowlOpenDecoy", 0, 3);
        Place("BowlRestDecoy", 5, 0);
        Place("DiceDecoy", 5, -1.5f);
        Make<Bowl>("bowl-pkab", 5, 0);
        Place("bowl-pgna", 5, -1.5f);
        Place("LeftDecoy", -10, 0);
        Place("RightDecoy", 10, 0);
        Make<MessageFactory>("MessageBox", -10, 0);
        Make<Text>("Message", -10, 0);
        Make<Text>("myMoney", 0, -3.5f);

        float[] values = { 1, 10, 100, 1000 };
        for (int i = 0; i < 4; i++)
        {
            // Each value makes two objects: a chip named like chip-10 at y -6, and a ChipButton
            // named like Chip10 in a column at y 2, 0.5, -1 and -2.5.
            Chip chip = Make<Chip>("chip-" + values[i], 0, -6);
            chip.value = values[i];
            chip.gameObject.AddComponent<SpriteRenderer>();
            chip.gameObject.AddComponent<AudioSource>();
            ChipButton chipButton = Make<ChipButton>("Chip" + values[i], -5.5f, 2 - 1.5f * i);
            chipButton.chipValue = values[i];
            chipButton.gameObject.AddComponent<AudioSource>();
            OnClick(chipButton, chipButton.OnClick);
        }
        Make<ChipSelector>("ChipSelector", -5.5f, 2);

        for (int i = 0; i < 6; i++)
        {
            string square = squares[i];
            // Two rows of three: i 0 to 2 on y 1.5, i 3 to 5 on y -1.5, x -3, 0 and 3; i = 4 gives
            // sheet-kdam at (0, -1.5).
            float x = -3 + 3 * (i % 3), y = i < 3 ? 1.5f : -1.5f;
            Sheet sheet = Make<Sheet>("sheet-" + square, x, y);
            sheet.sheet = i;
            sheet.secondSprite = Art("Sprites/crown-sheet-" + square);
            sheet.gameObject.AddComponent<SpriteRenderer>().sprite = Art("Sprites/sheet-" + square);
            // The money label for sheet i sits one unit below its sheet.
            Make<Text>("tMoney" + i, x, y - 1);
            Make<ParticleSystem>("particle-sheet-" + square, x, y);
        }
        Make<bonus>("bonus-money", -7, 6).gameObject.AddComponent<SpriteRenderer>().sprite = Art("Sprites/bonus");

        Advert advert = Make<Advert>("btnAdvertising", 5.5f, -3.5f);
        OnClick(advert, advert.ShowAd);
        Make<WinMoney>("SampleWinningMoney", 100, 0).gameObject.AddComponent<Text>();
        Make<ReadyButton>("ReadyButton", 5, -3);
    }

    static void Options()
    {
        Common();
        InputField currencyField = Make<InputField>("InputFieldCurrency", 0, 3);
        CurrencySetting currencySetting = currencyField.gameObject.AddComponent<CurrencySetting>();
        // The listener drops the new text and only calls OnValueChanged.
        currencyField.onValueChanged.AddListener(text => currencySetting.OnValueChanged());
        // CurrencyButton wires its own Button; "us" is any code it doesn't know, so "$".
        string[] currencies = { "kh", "vn", "id", "th", "my", "us" };
        for (int i = 0; i < currencies.Length; i++)
        {
            // Six buttons from x -5 to x 5, two units apart, each named and set with its currency
            // code.
            Make<Button>(currencies[i], -5 + 2 * i, 2).gameObject.AddComponent<CurrencyButton>().currency = currencies[i];
        }

        Make<SpriteRenderer>("background").gameObject.AddComponent<Background>();
        Place("bgn-selector");
        Place("chip-selector");
        Place("sheet-selector");
        string[] chipTypes = { "money", "coin" };
        for (int i = 0; i < 2; i++)
        {
            // i 0 and 1 give bgn-1 at x -2 and bgn-2 at x 2, with background "1" and "2"; the chip
            // and sheet settings share those columns on lower rows.
            BackgroundSetting backgroundSetting = Make<BackgroundSetting>("bgn-" + (i + 1), -2 + 4 * i, 1);
            backgroundSetting.background = (i + 1).ToString();
            OnClick(backgroundSetting, backgroundSetting.OnClick);
            ChipSetting chipSetting = Make<ChipSetting>("chip-" + chipTypes[i], -2 + 4 * i, 0);
            chipSetting.chipType = chipTypes[i];
            OnClick(chipSetting, chipSetting.OnClick);
            SheetSetting sheetSetting = Make<SheetSetting>("bet-sheet-" + (i + 1), -2 + 4 * i, -1);
            OnClick(sheetSetting, sheetSetting.OnClick);
        }

        Toggle mute = Make<Toggle>("Mute", 0, -3);
        VolumeSetting volumeSetting = mute.gameObject.AddComponent<VolumeSetting>();
        // The listener drops isOn and only calls OnChange.
        mute.onValueChanged.AddListener(isOn => volumeSetting.OnChange());
    }

    static void Solo()
    {
        Common();
        Dice();
        Make<Swipper>("Swipper");
        Make<ShakeDetector>("ShakeDetector");
        Place("BowlUp", 0, 0);
        Make<BowlDownSoloObject>("BowlDown", 0, 5);
        foreach (string name in new[] { "sndOpenBowl", "sndRolling", "sndRollingUp" })
            Make<AudioSource>(name);
        Make<SoloController>("GameController");
        Make<ShakeButton>("ShakeButton", 5, -3);
        Make<Camera>("MainCamera");
    }

    static void NoCredit()
    {
        Common();
        // NoCreditAds sits on the same object as the Timer Text.
        NoCreditAds noCreditAds = Make<Text>("Timer").gameObject.AddComponent<NoCreditAds>();
        Button("WatchAds", 0, -2, noCreditAds.WatchAds);
    }

    /// <summary>
    /// DiceFactory with six dice sprites a dice type, in square order, and the three dice.
    /// </summary>
    static void Dice()
    {
        // Twelve sprites: 0 to 5 are the plain dice in faces order, 6 to 11 the crown dice, so
        // index 9 is Sprites/crown-dice-shrimp.
        Make<DiceFactory>("DiceFactory").diceSprites = new[] { "dice-", "crown-dice-" }
            .SelectMany(set => faces.Select(face => Art("Sprites/" + set + face))).ToArray();
        Place("Dices", 0, 0);
        Make<SpriteRenderer>("DiceOne", -0.5f, 0.3f);
        Make<SpriteRenderer>("DiceTwo", 0.5f, 0.3f);
        Make<SpriteRenderer>("DiceThree", 0, -0.4f);
    }

    /// <summary>
    /// Every scene but MainMenu has Settings and a Home button.
    /// </summary>
    static void Common()
    {
        Make<Settings>("Settings");
        HomeMenu home = Make<HomeMenu>("Home", -6, 3.5f);
        home.gameObject.AddComponent<AudioSource>();
        OnClick(home, home.GoHome);
    }

    /// <summary>
    /// The new object joins the scene being built, so this is called from the builders during a
    /// load.
    /// </summary>
    static GameObject Place(string name, float x = 0, float y = 0)
    {
        GameObject placed = new GameObject(name);
        placed.transform.position = new Vector3(x, y);
        return placed;
    }

    /// <summary>
    /// AddComponent runs Awake at once, and components start and update in the order they are made,
    /// which is why the builders' order matters.
    /// </summary>
    static T Make<T>(string name, float x = 0, float y = 0) where T : Component, new()
    {
        return Place(name, x, y).AddComponent<T>();
    }

    /// <summary>
    /// Gives null when no sprite is found at that path.
    /// </summary>
    static Sprite Art(string path)
    {
        return Resources.Load<Sprite>(path);
    }

    /// <summary>
    /// A new object holding only a Button, wired to onClick.
    /// </summary>
    static void Button(string name, float x, float y, Action onClick)
    {
        Make<Button>(name, x, y).onClick.AddListener(onClick);
    }

    /// <summary>
    /// A Button on the script's object, wired to one of its methods.
    /// </summary>
    static void OnClick(Component script, Action onClick)
    {
        // Adds the Button to the script's own object instead of making a new one.
        script.gameObject.AddComponent<Button>().onClick.AddListener(onClick);
    }
}
