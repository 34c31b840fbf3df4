// Plays the engine's part for the game in src/: builds its levels in code, as the editor would lay
// them, runs one frame for each line of standard input and prints what changed.
// A line holds the keys held during that frame (W, Q, Space, Escape...) and @Name for each object
// whose trigger the player stands in, which stands in for physics. A frame takes one physics step,
// or N of them with ~N (~0 or ~2, as a fast or slow frame rate gives).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Maps each level name to the code that builds it; Load runs the builder after clearing the
    /// scene, and an unknown name changes nothing.
    /// </summary>
    static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>
    {
        { "Title", () => Make("Begin", "Untagged", typeof(Begin)) },
        { "TBD", TBD },
        { "GameOver", () => Make("GameOver", "Untagged", typeof(NewBehaviourScript)) },
        { "CreditScene", () => Make("Credits", "Untagged", typeof(MoveCredits), typeof(ToTitle)) },
    };

    /// <summary>
    /// Objects already sent Start; Frame sends Start only to objects not yet in this set.
    /// </summary>
    static readonly HashSet<GameObject> started = new HashSet<GameObject>();
    /// <summary>
    /// Objects whose trigger held the player on the last physics step, compared with each step's
    /// list to decide Enter and Exit.
    /// </summary>
    static List<GameObject> touching = new List<GameObject>();
    /// <summary>
    /// Last printed description of each object, so a frame prints only what changed.
    /// </summary>
    static Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();
    /// <summary>
    /// Counts frames across level loads, to prefix each printed change.
    /// </summary>
    static int frame;

    static void Main()
    {
        Load("Title");
        string line;
        // Stops at the end of input or once Frame reports a quit.
        while ((line = Console.ReadLine()) != null && Frame(line)) { }
    }

    // Destroys the scene and builds the level, as LoadLevel does at the end of a frame.
    public static void Load(string level)
    {
        if (!levels.ContainsKey(level))
        {
            Console.WriteLine("no level named " + level);
            return;
        }
        // Destroy removes from the scene list, so the loop walks a copy.
        foreach (GameObject o in GameObject.scene.ToArray()) UnityEngine.Object.Destroy(o);
        started.Clear();
        touching.Clear();
        // Clears requests from the old level so they don't fire again after it is rebuilt.
        Application.levelAsked = null;
        Application.quitAsked = false;
        Application.loadedLevelName = level;
        levels[level]();
        Console.WriteLine(level);
        // Takes the new level as the baseline, so its first frame prints only real changes.
        shown = GameObject.scene.ToDictionary(o => o, Describe);
        foreach (string text in shown.Values) Console.WriteLine("  " + text);
    }

    // Runs one frame; false once the player has quit.
    public static bool Frame(string line)
    {
        frame++;
        // On a level with no Player, @ words are dropped, because the trigger messages pass the
        // player's colliders.
        GameObject player = GameObject.FindWithTag("Player");
        List<KeyCode> keys = new List<KeyCode>();
        List<GameObject> now = new List<GameObject>();
        // ~0 runs no FixedUpdate or trigger message; a negative count does the same, and ~ with no
        // number is reported as an unknown key.
        int steps = 1, n;
        foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            KeyCode key;
            if (word[0] == '@')
            {
                GameObject o = GameObject.Find(word.Substring(1));
                if (o != null && player != null) now.Add(o);
            }
            else if (word[0] == '~' && int.TryParse(word.Substring(1), out n)) steps = n;
            else if (Enum.TryParse(word, true, out key)) keys.Add(key);
            else Console.WriteLine("no key " + word);
        }
        // Set once per frame, so a key pressed now reads as down in every step and in Update; a ~0
        // frame still advances key state.
        Input.SetKeys(keys);

        // Objects made during this frame get no messages until the next one, where they get Start
        // first.
        GameObject[] objects = GameObject.scene.ToArray();
        foreach (GameObject o in objects)
            if (started.Add(o)) o.SendMessage("Start");
        for (int step = 0; step < steps; step++)
        {
            foreach (GameObject o in objects)
                if (Live(o)) o.SendMessage("FixedUpdate");
            foreach (GameObject o in now)
            {
                if (!touching.Contains(o)) Touch(o, "OnTriggerEnter", player);
                // Checks Live because the Enter handler may have destroyed the object.
                if (Live(o)) o.SendMessage("OnTriggerStay", player.GetComponent<Collider>());
            }
            foreach (GameObject o in touching)
                if (!now.Contains(o) && Live(o)) Touch(o, "OnTriggerExit", player);
            // After the first step every object is already touching, so further steps send only
            // Stay; with no step the old list stays, so an object missing from a ~0 frame gets no
            // Exit.
            touching = now;
        }
        // Update runs once per frame, after every step.
        foreach (GameObject o in objects)
            if (Live(o)) o.SendMessage("Update");

        Dictionary<GameObject, string> after = GameObject.scene.ToDictionary(o => o, Describe);
        foreach (KeyValuePair<GameObject, string> pair in after)
            if (!shown.ContainsKey(pair.Key) || shown[pair.Key] != pair.Value) Console.WriteLine(frame + ": " + pair.Value);
        foreach (GameObject o in shown.Keys)
            if (!after.ContainsKey(o)) Console.WriteLine(frame + ": " + o.name + " destroyed");
        shown = after;

        // Checked before the level request, so quitting wins when both are asked in one frame.
        if (Application.quitAsked)
        {
            Console.WriteLine("quit");
            return false;
        }
        // Loads only now, so the old level's objects finish the frame.
        if (Application.levelAsked != null) Load(Application.levelAsked);
        return true;
    }

    /// <summary>
    /// Destroyed objects leave the scene list but can remain in this frame's snapshot.
    /// </summary>
    static bool Live(GameObject o) { return GameObject.scene.Contains(o); }

    static void Touch(GameObject o, string message, GameObject player)
    {
        // Sends the 3D and the 2D form of each message, with the matching collider or null when
        // the player has none.
        o.SendMessage(message, player.GetComponent<Collider>());
        o.SendMessage(message + "2D", player.GetComponent<Collider2D>());
    }

    static string Describe(GameObject o)
    {
        StringBuilder s = new StringBuilder(o.name + " [" + o.tag + "] at " + Show(o.transform.position));
        SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
        if (sprite != null) s.Append(" sprite " + (sprite.sprite == null ? "none" : sprite.sprite.name));
        // Scripts are left out; colliders, renderers and GUIText show as on or off.
        foreach (Behaviour part in o.GetComponents<Behaviour>())
            if (!(part is MonoBehaviour)) s.Append(" " + part.GetType().Name + (part.enabled ? " on" : " off"));
        Rigidbody body = o.GetComponent<Rigidbody>();
        if (body != null) s.Append(" velocity " + Show(body.velocity));
        Animator animator = o.GetComponent<Animator>();
        if (animator != null) s.Append(" Direction " + animator.GetInteger("Direction") + " speed " + animator.speed);
        return s.ToString();
    }

    static string Show(Vector3 v)
    {
        // Invariant culture keeps the decimal point, and 0.## trims zeros: 0.6 shows as 0.6,
        // 1.2345 as 1.23.
        return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
    }

    static GameObject Make(string name, string tag, params Type[] parts)
    {
        GameObject o = new GameObject(name);
        o.tag = tag;
        // Components keep this order, which SendMessage follows when it calls each script.
        foreach (Type part in parts) o.AddComponent(part);
        return o;
    }

    // A prompt is named after its owner plus "Text".
    static void Prompt(string owner, bool enabled, string tag = "Untagged")
    {
        // Item prompts pass a tag of their own, item plus "Text".
        Make(owner + "Text", tag, typeof(GUIText)).guiText.enabled = enabled;
    }

    static void TBD()
    {
        // The player starts at (2, 0, 3); the tests expect dropped and given items there.
        Make("Player", "Player", typeof(KeyMovement), typeof(Rigidbody), typeof(Animator),
            typeof(SphereCollider), typeof(Collider2D), typeof(QuitGame)).transform.position = new Vector3(2, 0, 3);
        // The slot's tag names what it holds, Empty at first.
        GameObject slot = Make("Inventory", "Empty", typeof(SpriteRenderer), typeof(Drop));
        slot.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("None");
        slot.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);

        // The tool's sprite is hidden until the tool is found.
        Make("MultiTool", "Untagged", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
        Make("ToolLocator", "Untagged", typeof(MultiToolActivate));
        Make("ToolSpot", "Inactive", typeof(toolBehave));
        Make("Container", "Active", typeof(Container));
        Prompt("Container", true);
        foreach (string item in new[] { "Tuna", "KeyCard" })
        {
            // Each item's tag and sprite carry its name, and its trigger collider lets the player
            // stand in it.
            GameObject o = Make(item, item, typeof(SpriteRenderer), typeof(SphereCollider), typeof(PickUp));
            o.GetComponent<SpriteRenderer>().sprite = new Sprite { name = item };
            o.GetComponent<SphereCollider>().isTrigger = true;
            Prompt(item, false, item + "Text");
        }
        // The cat's collider stays off until the Tuna reaches the bowl.
        Make("Cat", "Cat", typeof(SphereCollider)).GetComponent<SphereCollider>().enabled = false;
        Make("CatBowl", "Untagged", typeof(KittyChow));

        // Warp before NeedsTool: opening a vent and going through it are two presses of E.
        Make("A", "Inactive", typeof(Warp), typeof(NeedsTool));
        Prompt("A", false);
        Make("B", "Inactive", typeof(Warp), typeof(NeedsTool)).transform.position = new Vector3(30, 0, 12);
        Prompt("B", false);
        Make("Box", "Active", typeof(BoxBreak));

        GameObject shield = Make("Shield", "Inactive", typeof(MeshRenderer), typeof(OpenShield));
        Make("Knife", "Knife", typeof(SphereCollider)).GetComponent<SphereCollider>().enabled = false;
        Make("ShieldLock", "Untagged", typeof(Unlock)).GetComponent<Unlock>().locked = shield;
        Prompt("ShieldLock", true);
        GameObject hatch = Make("Hatch", "Untagged");
        SpecialUnlock hatchLock = Make("HatchLock", "Untagged", typeof(SpecialUnlock)).GetComponent<SpecialUnlock>();
        hatchLock.locked = hatch;
        hatchLock.key = "KeyCard";
        Prompt("HatchLock", true);

        Make("ComputerStationLarge", "Untagged", typeof(Reveal));
        Prompt("ComputerStationLarge", true);
        // The pilot is hidden and can't be touched until the computer station reveals it.
        GameObject pilot = Make("Pilot", "Inactive", typeof(SpriteRenderer), typeof(SphereCollider));
        pilot.GetComponent<SpriteRenderer>().enabled = false;
        pilot.GetComponent<SphereCollider>().enabled = false;
        Make("Poster", "Untagged", typeof(Interact));
        Prompt("Poster", false);
        Make("Hint", "Untagged", typeof(Decision));
        Prompt("Hint", true);
        Make("Exit", "Untagged", typeof(GameOver)).GetComponent<GameOver>().level = "GameOver";
        Prompt("Exit", true);
        // The tests expect its sprite to go from GoldBall to StoneBall while the player stands at
        // it.
        Make("GoldSphere", "Untagged", typeof(SpriteRenderer), typeof(Collider2D), typeof(Interactions))
            .GetComponent<Interactions>().ResorceName = "Balls";
    }
}
