// The host's part: builds the objects that the Unity scenes and prefabs would hold.
// Placement, art and sound are blank placeholders; names, components and inspector values follow the scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scene
{
    public static void Register()
    {
        Engine.AddScene("Splash", () => Make("Perehod", null, 0, 0, 0).AddComponent<Perehod>());
        Engine.AddScene("Scena1", Scena1);
        // The level designer's tool, kept out of Scena1 where it would write its file at every start.
        Engine.AddScene("MapTool", () => Make("MapTool", null, 0, 0, 0).AddComponent<NewTestLevelCreate>());
    }

    static readonly List<GameObject> made = new List<GameObject>();

    // ---- helpers ----
    static GameObject New(string name)
    {
        var go = new GameObject(name);
        made.Add(go);
        return go;
    }

    static GameObject Make(string name, GameObject parent, float x, float y, float z, string tag = null)
    {
        var go = New(name);
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static T Add<T>(GameObject go, Action<T> set = null) where T : Component, new()
    {
        var c = go.AddComponent<T>();
        set?.Invoke(c);
        return c;
    }

    static GameObject Label(string name, GameObject parent, string text, bool shown, float x = 0, float y = 0, float z = 0)
    {
        var go = Make(name, parent, x, y, z);
        Add<TextMesh>(go, t => t.text = text);
        Add<MeshRenderer>(go, r => r.enabled = shown);
        return go;
    }

    // A label and its shadow "name_S" (or another shadow name), under an anchor when one is given.
    static GameObject Pair(string name, GameObject parent, string text, bool shown, string shadow = null, float x = 0, float y = 0)
    {
        var go = Label(name, parent, text, shown, x, y);
        Label(shadow ?? name + "_S", parent, text, shown, x, y, 0.01f);
        return go;
    }

    static GameObject Button(string name, GameObject parent, float x, float y, float z = 0)
    {
        var go = Make(name, parent, x, y, z);
        Add<SpriteRenderer>(go);
        Add<BoxCollider2D>(go);
        return go;
    }

    static GameObject Sprite(string name, GameObject parent, float x = 0, float y = 0, float z = 0, bool shown = true)
    {
        var go = Make(name, parent, x, y, z);
        Add<SpriteRenderer>(go, s => { s.enabled = shown; s.sprite = new Sprite { name = name }; });
        return go;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    static GameObject Prefab(string name, params Type[] scripts)
    {
        var go = New(name);
        foreach (var t in scripts) go.AddComponent(t);
        return Engine.Asset(go);
    }

    static GameObject Effect(string name, bool selfRemoving = true)
    {
        var go = Prefab(name, typeof(ParticleSystem));
        if (selfRemoving) go.AddComponent<PersonalFireDrago>();
        return go;
    }

    // ---- the game scene ----
    static void Scena1()
    {
        Assets();
        // The camera rig updates before Game_DB, so that the end-of-game screens that Game_DB sets
        // up in the frame the level is destroyed are not moved back to the level's camera.
        var rig = Make("CameraControl", null, 0, 0, 0);
        Add<CameraMyGame>(rig); Add<Trembling>(rig);
        var db = Make("Game_DB", null, 14, -10.8f, -100);
        Add<Game_DB>(db, g => g.e_short = new AudioClip[6]);
        Add<Intro>(db);
        var cam = Make("Main Camera", rig, 14, -10.8f, -200, "MainCamera");
        Add<Camera>(cam); Add<GameSize>(cam); Add<SaveScreen>(cam);
        Add<AudioSource>(cam, a => a.clip = Clip("intro"));

        Menu();
        LevelSelect();
        Prompt(rig);
        Hud(rig);
        LevelHelpers();
        FillPlaceholders(made);
        made.Clear();
    }

    static void Menu()
    {
        var plita = Make("plita", null, 14, -10.8f, -178);
        Add<SpriteRenderer>(plita); Add<Animator>(plita, a => a.enabled = false);
        Add<PlitaFall>(plita, p => p.Go = true);
        Sprite("Logo", plita, 0, 4, -1, shown: false);
        var dust = Make("Dust", plita, 0, -3, -1);
        Add<ParticleSystem>(dust); Add<DustGame>(dust);
        var text = Make("Text", plita, 0, 0, -1);
        Add<TextView>(text);
        Make("TextP", null, 14, -10.8f, -300);

        var buttons = Make("TextButtons", plita, 0, 0, -122);
        foreach (var (name, text0, y) in new[] { ("NewGame", "New Game", 3f), ("Continue", "Continue", 2f), ("Exit Game", "Exit Game", -3f) })
        {
            var b = Pair(name, buttons, text0, name != "Continue", y: y);
            Add<BoxCollider2D>(b); Add<MainButtons>(b);
            if (name == "Continue") { Add<VisibleCollider>(b); Add<VisibleText>(b); Add<VisibleText>(GameObject.Find("Continue_S")); }
            else foreach (var l in new[] { b, GameObject.Find(name + "_S") }) Add<VisibleText>(l, v => v.MainPlita = true);
        }
        Add<VisibleText>(Label("Continue_off", buttons, "Continue", true, 0, 2, 0.02f), v => v.MainPlita = true);
        foreach (var (name, text0, y) in new[] { ("Sound On", "Sound On", 1f), ("Music On", "Music On", 0f), ("Language", "Русский", -1f), ("Creators", "Creators", -2f) })
        {
            var anchor = Make(name == "Language" ? "Languagef" : name + "f", buttons, 0, y, 0);
            var b = Pair(name, anchor, text0, true);
            Add<BoxCollider2D>(b); Add<MainButtons>(b);
            foreach (var l in new[] { b, GameObject.Find(name + "_S") }) Add<VisibleText>(l, v => v.MainPlita = true);
        }

        foreach (var n in new[] { "TextCreatorsP", "TextCreatorsP_S", "Thanks", "Thanks_S", "TextCreatorsPrus", "TextCreatorsP_Srus", "Thanksrus", "Thanks_Srus" })
            Label(n, plita, n.StartsWith("Thanks") ? (n.EndsWith("rus") ? "Спасибо за игру" : "Thanks for playing") : (n.EndsWith("rus") ? "Создатели" : "Creators"), false, 0, 3, -1);
        for (int i = 1; i <= 7; i++)
            foreach (var n in new[] { "TextCreatorsM", "TextCreatorsM_S", "TextCreatorsMrus", "TextCreatorsM_Srus" })
                Label(n + i, plita, (n.EndsWith("rus") ? "Автор " : "Author ") + i, false, 0, 2 - i * 0.5f, -1);
        foreach (var n in new[] { "Pressanykey2", "Pressanykey_S2", "Pressanykey3", "Pressanykey_S3" })
        {
            Label(n, plita, "Press any key", false, 0, -4, -1);
            Label(n + "rus", plita, "Нажмите любую клавишу", false, 0, -4, -1);
        }
        foreach (var n in new[] { "TextIntro", "TextIntro_S", "TextLogo" })
        {
            Label(n, plita, n == "TextLogo" ? "The orb is broken" : "The crystals are scattered", false, 0, 2, -1);
            Label(n + "rus", plita, n == "TextLogo" ? "Сфера разбита" : "Кристаллы разлетелись", false, 0, 2, -1);
        }

        // The summary plate: captions, numbers and "Press any key" under their anchors.
        foreach (var (anchor, name, shadow, text0) in new[] { ("NameLf", "NameL", "NameLS", "Level"), ("NameLif", "NameLi", "NameLiS", "Life:"), ("NameSf", "NameS", "NameSS", "Score: "),
            ("NameLevelf", "NameLevel", "NameLevel_S", ""), ("NameLifef", "NameLife", "NameLife_S", ""), ("NameScoref ", "NameScore", "NameScore_S", ""), ("Press any keyf", "Press any key", "Press any key_S", "Press any key") })
        {
            var a = Make(anchor, plita, 0, 0, -1);
            foreach (var n in new[] { name, shadow })
            {
                var l = Label(n, a, text0, false);
                Add<VisibleText>(l);
                if (anchor == "Press any keyf") Add<Press_any_key>(l, p => { p.reenderer = l.GetComponent<MeshRenderer>(); p.enabled = false; });
            }
        }
        foreach (var n in new[] { "GameOverBadEngText", "GameOverBadRusText" })
            Pair(n, plita, n.Contains("Rus") ? "Игра окончена" : "Game over", false);
        Add<GameOver>(Make("GameOver", plita, 0, 0, 0));
        Add<GameWin>(Make("GameWin", plita, 0, 0, 0));
        foreach (var lang in new[] { "Eng", "Rus" })
        {
            Pair("GameWin" + lang + "Text", plita, lang == "Eng" ? "You won!" : "Победа!", false);
            Pair("GameWin" + lang + "Score", plita, "", false);
            Pair("GameWin" + lang + "S", plita, lang == "Eng" ? "Score:" : "Очки:", false, "GameWin" + lang + "SS");
            foreach (var n in new[] { "Press any keyWin" + lang, "Press any key_SWin" + lang })
            {
                var l = Label(n, plita, lang == "Eng" ? "Press any key" : "Нажмите любую клавишу", false);
                Add<Press_any_key>(l, p => { p.reenderer = l.GetComponent<MeshRenderer>(); p.enabled = false; });
            }
        }

        // The orb on the plate, its pieces and the crystal thrower.
        var orb = Make("Orb", plita, 0, 1, -2);
        var orbSprite = Add<SpriteRenderer>(orb);
        Add<PartOrb>(orb, p => { p._sprite = orbSprite; p.enabled = false; });
        Add<EndOrb>(orb, e => e._sprite = orbSprite);
        var energy = Make("OrbEnergy", plita, 0, 1, -2.1f);
        Add<SpriteRenderer>(energy); Add<Animator>(energy); Add<AudioSource>(energy, a => a.clip = Clip("OrbEnergy"));
        foreach (var n in new[] { "OrbPart1", "OrbPart2", "OrbPart3" })
        {
            var part = Sprite(n, plita, 0, 1, -2.2f);
            Add<PartOrb>(part, p => p._sprite = part.GetComponent<SpriteRenderer>());
        }
        var last = Sprite("OrbPartLast", plita, 0, 1, -2.2f);
        Add<LastPartOrb>(last, p => p._sprite = last.GetComponent<SpriteRenderer>());
        var crystal = Prefab("Crystal", typeof(SpriteRenderer), typeof(DiamondForThrower));
        Add<Thrower>(Make("Thrower1", orb, 0, 0, -0.5f), t => { t.Diamond = crystal; t.enabled = false; });
    }

    static void LevelSelect()
    {
        var panel = Make("panel_levels", null, 0, 0, -150);
        for (int i = 1; i <= 8; i++)
        {
            int n = i;
            var b = Pair("Level" + i, panel, "Level " + i, false, x: 6 + i * 2, y: -10);
            Add<BoxCollider2D>(b, c => c.enabled = false);
            Add<Levels>(b, l => { l.NumLevel = n; l.Fon = new Sprite { name = "Fon" + n }; l.MusicName = "e" + n; l.SpecialEffectsName = "Landmine"; });
            Label("Level" + i + "m", panel, "", true, 6 + i * 2, -10);
        }
        var exitC = Button("Exit_C", panel, 14, -14);
        Add<Exit_C>(exitC);
        var exitA = Button("Exit_A", panel, 22, -7);
        Add<Exit_A>(exitA);
        Sprite("Exit_off", exitA);
    }

    // The prompt rides with the camera, so that it shows in a level wherever the camera is.
    static void Prompt(GameObject rig)
    {
        var q = Make("Questionnaire", rig, 14, -10.8f, -1500);
        var qf = Make("Questionf", q, 0, 1, 0);
        qf.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        Pair("Question", qf, "Sure?", true);
        Add<Yes_Questionnaire>(Button("Q_off_Yes", q, -2, -1));
        Add<No_Questionnaire>(Button("Q_off_No", q, 2, -1));
    }

    static void Hud(GameObject rig)
    {
        var hud = Make("HUD", rig, 0, 0, -160);
        Add<MyGameSize>(hud);
        foreach (var (anchor, name, text0, x) in new[] { ("Level_Tf", "Level_T", "Level:", 5f), ("Level_Textf", "Level_Text", "", 7f), ("Diamond_Numberf", "Diamond_Number", "", 10f),
            ("Life_Textf", "Life_Text", "", 13f), ("Grava_Textf", "Grava_Text", "", 15f), ("Score_Tf", "Score_T", "Score:", 17f), ("Score_Textf", "Score_Text", "", 19f) })
            Pair(name, Make(anchor, hud, x, -5.6f, 0), text0, true);
        Sprite("diamond1", hud, 9, -5.6f); Sprite("heart", hud, 12, -5.6f); Sprite("grava1", hud, 14, -5.6f);
        Pair("Pause_Ind", hud, "Pause", false, x: 14, y: -10);
        var pause = Button("Pause", hud, 21, -5.6f);
        Add<Pause_Buttons>(pause);
        Sprite("Pause_off", pause); Sprite("Pause_on", pause);
        Add<Exit_B>(Button("Exit_B", hud, 22.5f, -5.6f));
        var energy = Make("Energy", rig, 14, -14.79f, -160.1f);
        energy.transform.localScale = new Vector3(19, 1, 1);
        var bar = Add<SpriteRenderer>(energy);
        Add<AudioSource>(energy);
        Add<Energy>(energy, e => { e._sprite = bar; e.enabled = false; });
        var sparks = Make("EnergySparks", rig, 14, -14.7f, -160.2f);
        Add<ParticleSystem>(sparks); Add<ParticleForTime>(sparks);
        Sprite("fon", rig, 14, -10.8f, 40);
    }

    static void LevelHelpers()
    {
        Add<SpecTrembling>(Make("SpecTrembling", null, 14, -10, -3), s => s.StoneAvalanche = Engine.Assets["StoneAvalanche"] as GameObject);
        Add<MyTimer>(Make("MyTimer", null, 14, -10, -3));
        Add<AudioSource>(Make("SoundGrava", null, 14, -10, -3));
    }

    // ---- assets: Resources, prefabs and tiles ----
    static void Assets()
    {
        foreach (var n in new[] { "tresk", "vzryv", "crystal_fly", "click_new", "intro", "e-win", "e-lose", "teleport" }
            .Concat(Enumerable.Range(1, 8).Select(i => "e" + i)).Concat(Enumerable.Range(1, 6).Select(i => "e_short" + i)))
            Engine.Assets[n] = Clip(n);
        foreach (var n in new[] { "TimeOut", "FireDrago", "Steam", "FlagmentsForEat", "StoneAvalanche", "TeleportEfect", "globaltelep" })
            Engine.Assets[n] = Effect(n);
        foreach (var n in new[] { "BingBang", "Landmine" })
            Engine.Assets[n] = Effect(n, selfRemoving: false);

        var tiles = new GameObject[15];
        tiles[1] = Tile("ground", null, typeof(Personal_destroy));
        tiles[2] = Tile("Drago", "Drago", typeof(Run), typeof(ActionsDrago), typeof(Personal_drago), typeof(Death), typeof(Upd_MyID), typeof(Animator), typeof(AudioSource));
        tiles[3] = Tile("wall", null);
        tiles[4] = Tile("diamond", "Diamond", typeof(Run), typeof(FallDiagonals), typeof(PersonalActon), typeof(Personal_destroy), typeof(Animator), typeof(TimeToFall));
        tiles[5] = Tile("stone", null, typeof(Run), typeof(FallDiagonals), typeof(PersonalActon), typeof(Animator));
        tiles[6] = Tile("grava", null, typeof(Personal_destroy));
        tiles[7] = Tile("energy", "Energy_of_life", typeof(Run), typeof(FallDiagonals), typeof(PersonalActon), typeof(Personal_destroy), typeof(Animator));
        tiles[8] = Tile("barrier", "EnergyBarrier", typeof(Personal_destroy));
        tiles[9] = Tile("water", null, typeof(Run), typeof(Animator));
        tiles[10] = Tile("fire", "Fire", typeof(Run), typeof(FallDiagonals), typeof(PersonalActon), typeof(Personal_destroy), typeof(Animator));
        tiles[11] = Tile("heart", "Heart", typeof(Run), typeof(FallDiagonals), typeof(PersonalActon), typeof(Personal_destroy), typeof(Animator));
        tiles[12] = Tile("teleport", null, typeof(PersonalTeleportation), typeof(Personal_destroy));
        tiles[13] = Tile("exit", null, typeof(ExitOpen), typeof(Animator), typeof(AudioSource), typeof(MySound));
        tiles[14] = Tile("switch", null, typeof(Personal_destroy));
        var drago = tiles[2];
        drago.GetComponent<ActionsDrago>().globaltelep = (GameObject)Engine.Assets["globaltelep"];
        drago.GetComponent<Personal_drago>().TeleportEfect = (GameObject)Engine.Assets["TeleportEfect"];
        drago.GetComponent<Death>().TimeOut = (GameObject)Engine.Assets["TimeOut"];

        var level = New("Level");
        Make("Terrain", level, 0, 0, 0);
        var create = Make("LevelCreate", level, 0, 0, 0);
        Add<LevelCreate>(create, c => c.Prefs = tiles);
        Add<MyMap>(create); Add<TimeForLevel>(create);
        Engine.Asset(level);
        Engine.Assets["Level"] = level;
    }

    static GameObject Tile(string name, string tag, params Type[] scripts)
    {
        var go = New(name);
        if (tag != null) go.tag = tag;
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<MyID>();
        go.AddComponent<Actions>();
        go.AddComponent<Falls>().enabled = false;
        foreach (var t in scripts) go.AddComponent(t);
        foreach (var b in go.GetComponents<MonoBehaviour>())
            if (b is FallDiagonals || b is PersonalActon || b is Personal_destroy || b is Upd_MyID) b.enabled = false;
        return Engine.Asset(go);
    }

    // Missing art and sound: every public AudioClip or Sprite field left empty gets a blank
    // placeholder named after the field.
    static void FillPlaceholders(IEnumerable<GameObject> all)
    {
        foreach (var go in all)
            foreach (var b in go.GetComponents<MonoBehaviour>())
                foreach (var f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    if (f.GetValue(b) == null && f.FieldType == typeof(AudioClip)) f.SetValue(b, Clip(f.Name));
                    else if (f.GetValue(b) == null && f.FieldType == typeof(Sprite)) f.SetValue(b, new Sprite { name = f.Name });
    }
}
