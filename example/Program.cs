// The start: a console program doing Unity's part. It registers the game's five scenes, built in
// code with every Inspector reference set, loads MainMenu, then plays the lines typed on standard
// input: click NAME, wait SECONDS, kill NAME, hurt AMOUNT, show. At the end of input it quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// These eight strings name the animal objects, and the kill command accepts only these names.
    /// GamePlay builds sixteen animals as Kinds[i % 8], so each kind appears twice (i = 9 gives a
    /// second Lion). MissionImage and Field build field names from these strings, so each spelling
    /// must match a Gamepaly field.
    /// </summary>
    public static readonly string[] Kinds = { "Elephent", "Lion", "Bear", "Tiger", "Rhino", "Hipo", "Stag", "Cow" };

    public static void Main()
    {
        // Start must run first: it registers the scenes and loads MainMenu, which the first
        // command needs. After the last line, Engine.Quit calls OnApplicationQuit on running
        // behaviours, and that is where SingletonClass saves its data.
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) Command(line);
        Engine.Quit();
    }

    public static void Start()
    {
        // Each builder only creates objects; Engine.Load wakes them afterwards. GameOver has an
        // empty builder, so loading it leaves only the objects marked to last across scenes.
        Engine.AddScene("MainMenu", MainMenu);
        Engine.AddScene("PlayerSelection", PlayerSelection);
        Engine.AddScene("LevelSelection", LevelSelection);
        Engine.AddScene("GamePlay", GamePlay);
        Engine.AddScene("GameOver", () => { });
        // The load finishes within this call, so MainMenu's behaviours have run Awake, OnEnable
        // and Start before the first command is read.
        UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
    }

    public static void Command(string line)
    {
        // This gives at most two parts: the command word and everything after it, so a name may
        // hold spaces. A blank line gives no parts, so FirstOrDefault returns null and the null
        // case ignores it.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "click":
                // Only objects with a Button count. Ordering by !activeInHierarchy puts active
                // objects first, since false sorts before true, so of two same-named buttons the
                // reachable one is clicked. An inactive one is still found, and Click then does
                // nothing.
                var button = Engine.objects.Where(o => o.name == arg).OrderBy(o => !o.activeInHierarchy)
                    .Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null);
                if (button == null) Console.WriteLine("no button " + arg); else button.Click();
                break;
            // Runs one 0.1-second frame per tenth of a second, rounded: wait 4.9 gives 49 frames,
            // and wait 0.04 gives none. A number that fails to parse falls through to the default
            // help text, as does a failed guard on kill or hurt.
            case "wait" when double.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds):
                for (long frames = (long)Math.Round(seconds * 10); frames > 0; frames--) Engine.Frame(0.1);
                break;
            // The scene's animal scripts are not part of this project: this stands in for a kill.
            case "kill" when EventManager.instance != null:
                // Only an active object whose name is one of Kinds can die, and of the two copies
                // of a kind the first in creation order is taken. It is hidden before animalkill
                // is invoked, so listeners already find it inactive.
                var animal = Engine.objects.FirstOrDefault(o => o.name == arg && Kinds.Contains(arg) && o.activeInHierarchy);
                if (animal == null)
                {
                    Console.WriteLine("no " + arg + " to kill");
                    break;
                }
                animal.SetActive(false);
                EventManager.instance.animalkill.Invoke(arg);
                break;
            // And for an animal's bite.
            case "hurt" when Gamepaly.instance != null && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float amount):
                // Image clamps fillAmount to 0..1, so hurt 1 on full health lands exactly on 0.
                // dianasourCOntroller.Update checks for that value on the next frame. A negative
                // amount raises health.
                Gamepaly.instance.dinasurhealth.fillAmount -= amount;
                break;
            case "show":
                Console.WriteLine("scene " + Engine.scene + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume
                    + ", quality " + QualitySettings.GetQualityLevel());
                // The GameOver scene has no objects of its own, so its result is read from the
                // GameOver preference.
                if (Engine.scene == "GameOver") Console.WriteLine("GameOver: " + PlayerPrefs.GetString("GameOver"));
                // The walk starts only at roots, and Show descends to the children itself.
                foreach (var o in Engine.objects.Where(o => o.transform.parent == null)) Show(o.transform, "  ");
                break;
            default:
                Console.WriteLine("commands: click NAME, wait SECONDS, kill NAME, hurt AMOUNT, show");
                break;
        }
    }

    // An active, visible object with its text, fill, animator flags or whether it can be clicked.
    static void Show(Transform t, string indent)
    {
        GameObject o = t.gameObject;
        // Returning here also skips the whole subtree, so children of hidden dialogs and of the
        // markers object never print. A zero x scale counts as hidden too.
        if (!o.activeSelf || t.localScale.x == 0) return;
        string line = indent + o.name;
        if (o.GetComponent<Text>() is Text text) line += ": " + text.text;
        if (o.GetComponent<Image>() is Image image) line += ": fill " + image.fillAmount;
        // Flags print sorted by name because Animator keeps them in a SortedDictionary.
        if (o.GetComponent<Animator>() is Animator animator) line += ": " + string.Join(", ", animator.flags.Select(f => f.Key + " " + f.Value));
        if (o.GetComponent<Button>() is Button button) line += button.interactable ? " [click]" : " [locked]";
        Console.WriteLine(line);
        for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), indent + "  ");
    }

    static void MainMenu()
    {
        var menu = new GameObject("Mainmenu").AddComponent<Mainmenu>();
        // The sound buttons are set before Fill, which fills only fields that are still null and
        // would otherwise give them plain objects with no Button.
        menu.Levelname = "PlayerSelection";
        menu.SoundOnBut = Button("SoundOn", menu.soundon, menu.transform);
        menu.soundoffBut = Button("SoundOff", menu.soundoff, menu.transform);
        // Fill must run before the quality buttons, which hang under SettingPannel, and before the
        // SetActive calls below, which act on objects that Fill creates.
        Fill(menu);
        foreach (var (name, call) in new (string, Action)[] { ("Play", menu.PlayFun), ("Settings", menu.SettingButton),
            ("RateUs", menu.RateusFun), ("MoreApps", menu.MoreAppsFun), ("RemoveAds", menu.removeadds),
            ("Restore", menu.restore), ("NoAds", menu.NoAddSession) })
            Button(name, call, menu.transform);
        string[] qualities = { "Low", "Medium", "High" };
        for (int i = 0; i < qualities.Length; i++)
        {
            // A copy is needed on each pass: a for loop has one i, so lambdas capturing it would
            // all see 3 once the loop ends.
            int level = i;
            Button(qualities[i], () => menu.QualitySetting(level), menu.SettingPannel.transform);
        }
        menu.Loading.SetActive(false);
        menu.SettingPannel.SetActive(false);
        menu.SoundOnBut.SetActive(false);
        // SingletonClass and SoundManager keep only their first copy, so when MainMenu loads again
        // the copies built here destroy themselves in Awake.
        Fill(new GameObject("SingletonClass").AddComponent<SingletonClass>());
        Fill(new GameObject("SoundManager").AddComponent<SoundManager>());
        Fill(new GameObject("LoadingManager").AddComponent<LoadingManager>());
    }

    static void PlayerSelection()
    {
        var picker = new GameObject("PlayerSelection").AddComponent<PlayerSelection>();
        // Three characters are made children of the picker; only Character0 stays visible once the
        // other two are hidden below.
        picker.TotalPlayers = Enumerable.Range(0, 3).Select(i => new GameObject("Character" + i, picker.transform)).ToArray();
        picker.PlayerPrice = new int[3];
        picker.Car_Specs = new GameObject[0];
        picker.LeftButton = Button("Left", picker.left, picker.transform);
        picker.rightButton = Button("Right", picker.right, picker.transform);
        // selectbutton holds the Button component rather than its object, hence GetComponent.
        picker.selectbutton = Button("Select", picker.SelectPlayer, picker.transform).GetComponent<Button>();
        Fill(picker);
        picker.TotalPlayers[1].SetActive(false);
        picker.TotalPlayers[2].SetActive(false);
        picker.LockImage.SetActive(false);
        picker.BuyDialouge.SetActive(false);
    }

    static void LevelSelection()
    {
        var levels = new GameObject("LevelSelection").AddComponent<LevelSelection>();
        levels.Locked = true;
        levels.PreviousLevelName = "PlayerSelection";
        // Ten level buttons, Level1 to Level10, are built. Each one passes its own n to playlevel
        // and carries a LockIcon child.
        levels.TotalLevls = Enumerable.Range(1, 10).Select(n =>
        {
            GameObject button = Button("Level" + n, () => levels.playlevel(n), levels.transform);
            new GameObject("LockIcon", button.transform);
            return button.GetComponent<Button>();
        }).ToArray();
        Button("Back", levels.PreviousScene, levels.transform);
        Fill(levels);
        levels.loading.SetActive(false);
    }

    static void GamePlay()
    {
        var game = new GameObject("Gamepaly").AddComponent<Gamepaly>();
        var markers = new GameObject("markers");
        // The markers parent starts inactive, so the place markers under it never show.
        markers.SetActive(false);
        // Each kind gets two of the sixteen animals through i % 8. All of them are hidden below,
        // so none is visible until the level turns one on.
        game.Animals = Enumerable.Range(0, 16).Select(i => new GameObject(Kinds[i % 8], game.transform)).ToArray();
        game.DinosaurPos = Enumerable.Range(0, 10).Select(i => Marker(markers, "DinosaurPos" + i, i)).ToArray();
        game.AnimalImagePos = Enumerable.Range(0, 4).Select(i => Marker(markers, "AnimalImagePos" + i, -i)).ToArray();
        foreach (var animal in game.Animals) animal.SetActive(false);
        var dinosaur = new GameObject("Player").AddComponent<dianasourCOntroller>();
        dinosaur.animator = dinosaur.gameObject.AddComponent<Animator>();
        game.Player = dinosaur.transform;
        new GameObject("EventManager").AddComponent<EventManager>();
        // Passing markers makes Fill put any still-empty Transform field under the inactive
        // markers object instead of under the game object.
        Fill(game, markers.transform);
        // With the time text moved under PopUpScreen, hiding the popup hides the text too.
        game.popupTimetext.transform.SetParent(game.PopUpScreen.transform);
        foreach (string kind in Kinds)
        {
            // For each kind, the count text starts at 0 and both texts become children of the
            // kind's mission image. That image starts hidden, so the texts show only once it is
            // turned on. A field name built from a kind that does not exist makes GetField return
            // null, and the read then throws.
            GameObject image = MissionImage(game, kind);
            ((Text)Field(game, kind + "CountText")).text = "0";
            ((Text)Field(game, kind + "CountText")).transform.SetParent(image.transform);
            ((Text)Field(game, "Total" + kind + "Mission")).transform.SetParent(image.transform);
            image.SetActive(false);
        }
        // Buttons under Controls, PauseDialouge and healthAddedDialouge can be clicked only while
        // their parent is active.
        Button("Pause", game.pausefun, game.Controls.transform);
        Button("AttackDown", game.AttackDownFun, game.Controls.transform);
        Button("AttackUp", game.AttackUpFun, game.Controls.transform);
        Button("Resume", game.resume, game.PauseDialouge.transform);
        Button("Replay", game.replay, game.PauseDialouge.transform);
        Button("Menu", game.menu, game.PauseDialouge.transform);
        Button("Yes", game.healthYes, game.healthAddedDialouge.transform);
        Button("No", game.healthNo, game.healthAddedDialouge.transform);
        game.bloodimage.SetActive(false);
        game.PauseDialouge.SetActive(false);
        game.healthAddedDialouge.SetActive(false);
    }

    static Transform Marker(GameObject markers, string name, float at)
    {
        var marker = new GameObject(name, markers.transform).transform;
        // A marker at index at sits at (10·at, 0, 10·at): DinosaurPos1 at (10, 0, 10),
        // AnimalImagePos2 at (-20, 0, -20).
        marker.position = new Vector3(at * 10, 0, at * 10);
        return marker;
    }

    // The mission panel's image of a kind (the field is spelled Elephentimage for elephants).
    public static GameObject MissionImage(Gamepaly game, string kind) =>
        (GameObject)Field(game, kind == "Elephent" ? "Elephentimage" : kind + "Image");

    /// <summary>
    /// Reads a public instance field by name. GetField returns null for an unknown name, so the
    /// call then throws.
    /// </summary>
    static object Field(object owner, string name) => owner.GetType().GetField(name).GetValue(owner);

    static GameObject Button(string name, Action onClick, Transform parent)
    {
        // The object takes the given name, which is the NAME the click command searches for.
        var button = new GameObject(name, parent);
        button.AddComponent<Button>().onClick.AddListener(onClick);
        return button;
    }

    // Gives each empty reference field an object named after it, as the scene's Inspector would:
    // a child of the behaviour, or of `places` for a Transform that only marks a place.
    static void Fill(MonoBehaviour behaviour, Transform places = null)
    {
        // GetFields without flags returns only public fields, so private references stay unset.
        // Value-type fields are never null and are skipped. A null field of a type not matched
        // below, such as a string or an array, stays null.
        foreach (var field in behaviour.GetType().GetFields().Where(f => !f.IsStatic && f.GetValue(behaviour) == null))
        {
            Type type = field.FieldType;
            if (type == typeof(GameObject)) field.SetValue(behaviour, new GameObject(field.Name, behaviour.transform));
            else if (type == typeof(Transform)) field.SetValue(behaviour, new GameObject(field.Name, places ?? behaviour.transform).transform);
            else if (typeof(Component).IsAssignableFrom(type)) field.SetValue(behaviour, new GameObject(field.Name, behaviour.transform).AddComponent(type));
            else if (type == typeof(AudioClip)) field.SetValue(behaviour, new AudioClip { name = field.Name });
        }
    }
}
