// Does Unity's part for dalneNix: builds each scene's objects with their scripts wired as the editor
// would, runs the frames, and hands in keys, button clicks and the messages of physics and camera.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host {

    /// <summary>
    /// Set to every name passed to Load, even one that matches no case and so leaves the scene
    /// empty.
    /// </summary>
    public static string scene;

    public static void Load (string name) {
        scene = name;
        // Dropping the old objects is enough to stop their scripts: Engine.Frame only runs scripts
        // of listed objects and discards any pending Invoke whose object is no longer listed.
        Engine.objects.Clear ();
        Console.WriteLine ("scene " + name);
        switch (name) {
        case "Splash":
            Add ("splash").AddComponent<splash> ();
            break;
        case "Menu":
            Add ("Levels").AddComponent<level> ();
            Add ("Story").AddComponent<StoryLoader> ();
            var options = Add ("Options").AddComponent<UI> ();
            options.panel = Add ("OptionsPanel");
            Add ("Exit").AddComponent<EXIT> ();
            break;
        case "story":
            Story ();
            break;
        // The three level scenes get the same objects; Level takes no argument, so nothing here
        // tells them apart.
        case "level 1": case "level 2": case "level 3":
            Level ();
            break;
        default:
            Console.WriteLine ("no scene " + name);
            break;
        }
    }

    static void Story () {
        var story = Add ("story").AddComponent<IkiSToryne> ();
        // Texxttt and jelangkung start inactive, so Frame runs no script on them and Show reports
        // active=False until something activates them.
        story.Texxttt = Add ("Texxttt", active: false);
        story.teks = story.Texxttt.AddComponent<Text> ();
        story.jelangkung = Add ("jelangkung", active: false);
        story.player = Add ("player", 8f, -3.3f);
        story.player.AddComponent<storyline> ();
        story.player.AddComponent<Rigidbody2D> ();
        story.satan = Add ("satan", -6f, -3.3f, false);
        story.kunti = Add ("kunti", -8f, -3.3f, false);
        story.bg = Add ("bg");
        // Each of these gets an Animator so SetBool calls have a component to write to and Show
        // can list the flags.
        foreach (var o in new[] { story.player, story.satan, story.kunti, story.bg }) o.AddComponent<Animator> ();
    }

    /// <summary>
    /// Objects are added in this order, and Engine.Frame runs Start and Update in list order, so
    /// char's script runs before the spawners' scripts and clones made later come after all of
    /// them.
    /// </summary>
    static void Level () {
        var c = Add ("char", -5f, -3f).AddComponent<charakter> ();
        c.gameObject.AddComponent<Rigidbody2D> ();
        c.gameObject.AddComponent<Animator> ();
        c.gameObject.AddComponent<Collider2D> ();
        var d = Add ("Distance").AddComponent<distance> ();
        d.theTextComponent = d.gameObject.AddComponent<Text> ();
        var g = Add ("ground", 0f, -4f);
        g.AddComponent<ground> ();
        g.AddComponent<Rigidbody2D> ();
        g.AddComponent<Collider2D> ();
        Add ("bulan", 0f, 4f).AddComponent<bulan> ().gameObject.AddComponent<Rigidbody2D> ();
        var s = Spawner<spawn> ("spawn", 10f, -3f);
        var a = Spawner<spawn_awan> ("spawn_awan", -20f, 6.8f);
        var t = Spawner<TreeSpawner> ("TreeSpawner", -12.48f, 0f);
        var r = Spawner<spawn_rumput> ("spawn_rumput", -25f, -3.3f);
        var pause = Add ("PausePanel");
        pause.AddComponent<ResumeButton> ().panel = pause;
        c.panel1 = pause;
        // Chained assignment: the FinishPanel object becomes both c.panel2 and d.panel, and then
        // gets its own level script.
        c.panel2 = d.panel = Add ("FinishPanel");
        c.panel2.AddComponent<level> ();
        // GameOverPanel starts inactive, so its level script gets no Start until the panel is
        // activated.
        var over = Add ("GameOverPanel", active: false);
        over.AddComponent<level> ();

        // Prefabs stay out of Engine.objects, so their scripts never run; only the copies made by
        // Instantiate join the scene. The three setan prefabs are separate objects built alike.
        s.enemy1 = Prefab<setan> ("setan", over);
        s.enemy2 = Prefab<setan> ("setan", over);
        s.enemy3 = Prefab<setan> ("setan", over);
        a.awan1 = Prefab<awan> ("awan");
        a.awan2 = Prefab<awan> ("awan");
        a.awan3 = Prefab<awan> ("awan");
        t.pohon1 = Prefab<pohon> ("pohon");
        t.pohon2 = Prefab<pohon> ("pohon");
        t.pohon3 = Prefab<pohon> ("pohon");
        t.pohon4 = Prefab<pohon> ("pohon");
        t.pohon5 = Prefab<pohon> ("pohon");
        t.pohon6 = Prefab<pohon> ("pohon");
        r.rumput1 = Prefab<rumput> ("rumput");
        r.rumput2 = Prefab<rumput> ("rumput");
    }

    /// <summary>
    /// Every scene object is made here; the Vector2 position widens to a Vector3 with z 0.
    /// </summary>
    static GameObject Add (string name, float x = 0f, float y = 0f, bool active = true) {
        var o = new GameObject (name);
        o.transform.position = new Vector2 (x, y);
        o.activeSelf = active;
        Engine.objects.Add (o);
        return o;
    }

    static T Spawner<T> (string name, float x, float y) where T : MonoBehaviour, new () {
        var o = Add (name, x, y);
        // bounds is a field, so this sets the size on the stored Renderer itself; each spawner
        // gets a size of 4 by 2.
        o.AddComponent<Renderer> ().bounds.size = new Vector2 (4f, 2f);
        return o.AddComponent<T> ();
    }

    // A prefab: not in the scene until it is instantiated.
    static GameObject Prefab<T> (string name, GameObject panel = null) where T : MonoBehaviour, new () {
        // Instantiate copies components shallowly, so every ghost clone shares the one
        // GameOverPanel given here; other prefabs get no panel and no collider.
        var o = new GameObject (name);
        var script = o.AddComponent<T> ();
        o.AddComponent<Rigidbody2D> ();
        if (script is setan ghost) {
            ghost.panel = panel;
            o.AddComponent<Collider2D> ();
        }
        return o;
    }

    /// <summary>
    /// Matches inactive objects too, and returns the first of several equal names, or null.
    /// </summary>
    public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name);

    // One command line, then one frame (wait: that many seconds of frames first).
    public static void Run (string line) {
        // Words are split on spaces with empties dropped. For example, 'wait 1' gives 1 + 50 = 51
        // frames, 'Space' queues the key for the frame that follows, and 'Levels lvl3' goes to
        // Send. An empty line just runs one frame, and so does 'show x' after printing. Key names
        // must match the enum's case, so 'a' is sent as a message instead.
        var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        if (w.Length == 0) {}
        else if (w[0] == "wait" && w.Length > 1 && float.TryParse (w[1], out float s)) frames += (int)Math.Round (s / 0.02);
        else if (w[0] == "show" && w.Length > 1) Show (w[1]);
        else if (w.Length == 1 && Enum.GetNames<KeyCode> ().Contains (w[0])) Input.down.Add (Enum.Parse<KeyCode> (w[0]));
        else Send (w);
        // The load waits until the frame ends, so that frame finishes on the old objects.
        // levelToLoad is cleared first so the next frame does not load the scene again. Any frames
        // left of a wait then run in the new scene.
        for (; frames > 0; frames--) {
            Engine.Frame ();
            if (Application.levelToLoad is string next) {
                Application.levelToLoad = null;
                Load (next);
            }
        }
    }

    static void Send (string[] w) {
        // Only an active object can take a message, while the object named by the third word is
        // looked up with Find, active or not; words after the third are ignored.
        var o = Engine.objects.FirstOrDefault (x => x.name == w[0] && x.activeSelf);
        var other = w.Length > 2 ? Find (w[2])?.GetComponent<Collider2D> () : null;
        // Checks run in order: an unknown object, then a third word whose object has no
        // Collider2D, then a missing method word or no script with that method. For example,
        // 'ground OnTriggerEnter2D char' passes char's Collider2D, and with only two words the
        // method gets null if it takes a parameter.
        if (o == null) Console.WriteLine ("unknown object " + w[0]);
        else if (w.Length > 2 && other == null) Console.WriteLine ("no collider on " + w[2]);
        else if (w.Length < 2 || !o.SendMessage (w[1], other)) Console.WriteLine ("unknown method " + string.Join (" ", w.Skip (1)));
    }

    static void Show (string name) {
        var o = Find (name);
        if (o == null) { Console.WriteLine ("unknown object " + name); return; }
        // Position prints only x and y, and rotation prints the raw quaternion fields. Velocity,
        // text and Animator flags are added only for objects that have those components, with the
        // flags in the order they were first set.
        var p = o.transform.position;
        var q = o.transform.rotation;
        var line = $"{o.name} active={o.activeSelf} position=({p.x}, {p.y}) rotation=({q.x}, {q.y}, {q.z}, {q.w})";
        if (o.GetComponent<Rigidbody2D> () is Rigidbody2D body) line += $" velocity=({body.velocity.x}, {body.velocity.y})";
        if (o.GetComponent<Text> () is Text text) line += $" text=\"{text.text}\"";
        if (o.GetComponent<Animator> () is Animator anim) line += string.Concat (anim.bools.Select (b => $" {b.Key}={b.Value}"));
        Console.WriteLine (line);
    }
}
