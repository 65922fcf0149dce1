// The host's part of the Unity engine, which can't be had here: builds the gallery scene in code,
// runs its frames and takes the visitor's typed commands, one a line on standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

public class Player
{
    /// <summary>
    /// Each type becomes its own GameObject named after the type, reached by "hover NAME" and sent
    /// OnMouseOver and OnMouseExit.
    /// </summary>
    public static readonly Type[] PointerViewers =
    {
        typeof(PaintingViewerOne), typeof(PaintingViewerTwo), typeof(PaintingViewerThree),
        typeof(InfantaMargaritaViewer), typeof(MarcelaUlloaViewer), typeof(MariaBarbolaViewer),
        typeof(MeninaIsabelViewer), typeof(MeninaMariaAgustinaViewer), typeof(NicolasPertusatoViewer),
        typeof(RubensArachneViewer), typeof(VelasquezQuestionViewer),
    };
    /// <summary>
    /// Each type becomes its own GameObject named after the type, reached by "enter NAME" and "exit
    /// NAME" and sent OnTriggerEnter and OnTriggerExit with the visitor's Collider.
    /// </summary>
    public static readonly Type[] ZoneViewers =
    {
        typeof(DoorLatchViewer), typeof(LasMeninasViewer), typeof(MirrorOffCenterViewer), typeof(VanishingLinesViewer),
    };

    public readonly GameObject visitor;
    public readonly GameObject painting;
    public readonly GameObject sparkEmitter;
    public readonly GameObject elevator;
    public readonly GameObject propulsor;
    public readonly GameObject splash;
    /// <summary>
    /// Every script made through AddViewers or Add, in the order added; Start, Update, coroutines,
    /// OnGUI and sent messages all walk this list, so this order is the order scripts run in each
    /// frame.
    /// </summary>
    private readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    private readonly Dictionary<string, GameObject> pointerViewers = new Dictionary<string, GameObject>();
    private readonly Dictionary<string, GameObject> zoneViewers = new Dictionary<string, GameObject>();
    /// <summary>
    /// Zones the visitor is in now, so a repeated enter, or an exit from a zone never entered,
    /// sends no message.
    /// </summary>
    private readonly HashSet<GameObject> zonesInside = new HashSet<GameObject>();
    /// <summary>
    /// Trigger messages queued by commands and sent, each once, at the start of the next frame.
    /// </summary>
    private readonly List<KeyValuePair<GameObject, string>> triggers = new List<KeyValuePair<GameObject, string>>();
    private GameObject pointed;
    /// <summary>
    /// The painting that gets OnMouseExit in the next frame; cleared after that frame.
    /// </summary>
    private GameObject pointerLeft;
    /// <summary>
    /// Kept between commands: while set, the spark emitter gets OnCollisionStay every frame.
    /// </summary>
    private Collision contact;
    /// <summary>
    /// Held until the next frame's GUI pass, which uses it once.
    /// </summary>
    private bool click;
    private float clickX;
    private float clickY;
    /// <summary>
    /// Frames run so far; Time.time is derived from this count rather than summed.
    /// </summary>
    private int frame;

    public Player()
    {
        GameObject.scene.Clear();
        Input.axes.Clear();
        Time.time = 0;
        Time.deltaTime = 0;
        Application.loadedLevel = -1;

        // Viewers are added before the other scripts, so they come first in every per-frame pass.
        this.AddViewers(PointerViewers, this.pointerViewers);
        this.AddViewers(ZoneViewers, this.zoneViewers);

        this.visitor = new GameObject("Visitor");
        this.visitor.AddComponent<Collider>();

        this.painting = new GameObject("Painting");
        this.painting.AddComponent<Renderer>();
        GameObject proximity = new GameObject("Proximity");
        // The visitor starts at the origin, 10 units from here.
        proximity.transform.position = new Vector3(0, 0, 10);
        ProximityVisibility visibility = this.Add<ProximityVisibility>(proximity);
        visibility.declencheur = this.visitor;
        visibility.Tableau = this.painting;

        this.sparkEmitter = new GameObject("SparkEmitter");
        this.Add<SparkEmitter>(this.sparkEmitter).Sparks = new GameObject("Sparks");

        this.elevator = new GameObject("Elevator");
        this.Add<ElevatorBob>(this.elevator);

        this.propulsor = new GameObject("Propulsor");
        this.propulsor.AddComponent<ParticleEmitter>();
        this.propulsor.AddComponent<Light>();
        this.propulsor.AddComponent<AudioSource>();
        this.Add<emitpropulsor>(this.propulsor).jetsound = new AudioClip { name = "jetsound" };

        this.splash = new GameObject("Splash");
        this.Add<splashscreen>(this.splash).guiObject = this.splash.AddComponent<GUITexture>();

        // Start runs once per script, only after every script is in place, at time 0 before any
        // frame; a Start that yields returns an IEnumerator and runs as a coroutine, whose first
        // step happens inside StartCoroutine.
        foreach (MonoBehaviour script in this.scripts)
        {
            IEnumerator routine = Invoke(script, "Start") as IEnumerator;
            if (routine != null)
                script.StartCoroutine(routine);
        }
    }

    public static void Main()
    {
        // Invariant culture, so printed numbers use a dot whatever the machine's settings.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Player player = new Player();
        Console.WriteLine("commands: hover NAME, leave, enter NAME, exit NAME, click X Y, walk X Y Z, thrust V, contact X Y Z NX NY NZ SPEED, release, wait SECONDS, quit");
        string line;
        // Reading stops at end of input or at a line that is just "quit", spaces around it
        // allowed.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            Console.WriteLine(player.Command(line));
    }

    // Carries out one typed command and returns what the last frame shows.
    public string Command(string line)
    {
        // Every word after the first is parsed as a float, and numeric turns false if any one
        // fails, so "click 1 x" fails the click guard; an empty line leaves words empty and falls
        // to default.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float[] n = new float[Math.Max(words.Length - 1, 0)];
        bool numeric = true;
        for (int i = 0; i < n.Length; i++)
            numeric &= float.TryParse(words[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]);
        GameObject target;
        // A numeric command whose guard fails, by a bad number or a wrong count, falls to default
        // and runs no frame.
        switch (words.Length > 0 ? words[0] : "")
        {
            case "hover":
                if (words.Length != 2 || !this.pointerViewers.TryGetValue(words[1], out target))
                    return "unknown painting: " + line;
                // Hovering another painting queues OnMouseExit for the old one; hovering the same
                // one again queues nothing.
                if (this.pointed && this.pointed != target)
                    this.pointerLeft = this.pointed;
                this.pointed = target;
                break;
            case "leave":
                // With nothing hovered this leaves pointerLeft null, so no OnMouseExit is sent.
                this.pointerLeft = this.pointed;
                this.pointed = null;
                break;
            case "enter":
            case "exit":
                if (words.Length != 2 || !this.zoneViewers.TryGetValue(words[1], out target))
                    return "unknown zone: " + line;
                // HashSet Add and Remove return false when nothing changes, so only a real move in
                // or out queues a message.
                if (words[0] == "enter" ? this.zonesInside.Add(target) : this.zonesInside.Remove(target))
                    this.triggers.Add(new KeyValuePair<GameObject, string>(target, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit"));
                break;
            case "click" when numeric && n.Length == 2:
                this.click = true;
                this.clickX = n[0];
                this.clickY = n[1];
                break;
            case "walk" when numeric && n.Length == 3:
                this.visitor.transform.position = new Vector3(n[0], n[1], n[2]);
                break;
            case "thrust" when numeric && n.Length == 1:
                Input.axes["Vertical"] = n[0];
                break;
            case "contact" when numeric && n.Length == 7:
                ContactPoint point = new ContactPoint { point = new Vector3(n[0], n[1], n[2]), normal = new Vector3(n[3], n[4], n[5]) };
                // The speed goes on the x axis only, so relativeVelocity.magnitude is the absolute
                // value of SPEED.
                this.contact = new Collision { contacts = new[] { point }, relativeVelocity = new Vector3(n[6], 0, 0) };
                break;
            case "release":
                this.contact = null;
                break;
            case "wait" when numeric && n.Length == 1:
                // Runs round(SECONDS × 60) frames and returns without the single frame the other
                // commands run: "wait 0.1" runs 6, "wait 0.02" runs 1, and "wait 0" or a negative
                // value runs none and only shows the state.
                for (int i = 0; i < Math.Round(n[0] * 60); i++)
                    this.Frame();
                return this.Show();
            default:
                return "unknown command: " + line;
        }
        this.Frame();
        return this.Show();
    }

    // One frame of 1/60 s, with the engine's messages in the engine's order.
    public void Frame()
    {
        // Time is the frame count over 60: frame 180 gives Time.time 3.
        this.frame++;
        Time.deltaTime = 1f / 60;
        Time.time = this.frame / 60f;
        // Trigger messages come first, each with the visitor's Collider as its one argument.
        foreach (KeyValuePair<GameObject, string> trigger in this.triggers)
            this.Send(trigger.Key, trigger.Value, this.visitor.GetComponent<Collider>());
        this.triggers.Clear();
        if (this.pointerLeft)
            this.Send(this.pointerLeft, "OnMouseExit");
        this.pointerLeft = null;
        // OnMouseOver goes every frame while a painting is hovered; OnMouseExit goes only once
        // after leaving.
        if (this.pointed)
            this.Send(this.pointed, "OnMouseOver");
        if (this.contact != null)
            this.Send(this.sparkEmitter, "OnCollisionStay", this.contact);
        // Every script's Update runs before any coroutine resumes, and OnGUI comes last, so it
        // sees this frame's state.
        foreach (MonoBehaviour script in this.scripts)
            Invoke(script, "Update");
        foreach (MonoBehaviour script in this.scripts)
            script.ResumeCoroutines();
        // The click is offered to this frame's GUI pass only and then dropped, whether or not a
        // button took it.
        GUI.BeginPass(this.click, this.clickX, this.clickY);
        this.click = false;
        foreach (MonoBehaviour script in this.scripts)
            Invoke(script, "OnGUI");
    }

    /// <summary>
    /// Builds the text answer: each control drawn in the last OnGUI pass, then the painting,
    /// sparks, elevator, propulsor and splash state.
    /// </summary>
    private string Show()
    {
        StringBuilder shown = new StringBuilder();
        foreach (GUI.Control control in GUI.drawn)
            shown.AppendLine(control.ToString());
        shown.AppendLine("painting " + (this.painting.GetComponent<Renderer>().enabled ? "shown" : "hidden"));
        // Spark clones are found by the name Instantiate gives them, in the order made, so the
        // last is the newest.
        List<GameObject> sparks = GameObject.scene.FindAll(o => o.name == "Sparks(Clone)");
        shown.Append("sparks " + sparks.Count);
        if (sparks.Count > 0)
            shown.Append(", last at " + sparks[sparks.Count - 1].transform.position + " turned " + sparks[sparks.Count - 1].transform.rotation);
        shown.AppendLine();
        shown.AppendLine("elevator height " + this.elevator.transform.position.y.ToString("F3"));
        shown.AppendLine(string.Format("propulsor emit {0}, light {1:F2}, sounds {2}",
            this.propulsor.GetComponent<ParticleEmitter>().emit ? "on" : "off",
            this.propulsor.GetComponent<Light>().intensity,
            this.propulsor.GetComponent<AudioSource>().played.Count));
        shown.Append("splash alpha " + this.splash.GetComponent<GUITexture>().color.a.ToString("F2"));
        // The level appears only once one has been loaded, since the constructor sets -1.
        if (Application.loadedLevel >= 0)
            shown.Append(", level " + Application.loadedLevel + " loaded");
        return shown.ToString();
    }

    /// <summary>
    /// Each viewer type must have public fields by each name below; GetField gives null for a
    /// missing one, and SetValue on that null then throws.
    /// </summary>
    private void AddViewers(Type[] types, Dictionary<string, GameObject> viewers)
    {
        foreach (Type type in types)
        {
            GameObject viewer = new GameObject(type.Name);
            MonoBehaviour script = (MonoBehaviour)viewer.AddComponent(type);
            this.scripts.Add(script);
            // Each texture is named after its field, so output such as "window videoTexture2"
            // shows which field a control drew.
            foreach (string field in new[] { "picture1", "picture2", "videoTexture1", "videoTexture2" })
                type.GetField(field).SetValue(script, new Texture2D { name = field });
            type.GetField("mySkin").SetValue(script, new GUISkin { name = "mySkin" });
            type.GetField("customButton").SetValue(script, new GUIStyle { name = "customButton" });
            type.GetField("customBox").SetValue(script, new GUIStyle { name = "customBox" });
            // Keyed by type name, so commands name viewers by their class.
            viewers[type.Name] = viewer;
        }
    }

    /// <summary>
    /// Adds a script and registers it, so it gets Start, Update, OnGUI and sent messages.
    /// </summary>
    private T Add<T>(GameObject target) where T : MonoBehaviour
    {
        T script = target.AddComponent<T>();
        this.scripts.Add(script);
        return script;
    }

    // Sends a message by name to each script on the target that has it, as the engine does.
    private void Send(GameObject target, string message, params object[] args)
    {
        // Only scripts on the target are called, in list order.
        foreach (MonoBehaviour script in this.scripts)
            if (script.gameObject == target)
                Invoke(script, message, args);
    }

    private static object Invoke(MonoBehaviour script, string message, params object[] args)
    {
        // GetMethod finds only a public method of that name; where none exists, null comes back
        // and the message is skipped, while an overloaded name makes GetMethod throw
        // AmbiguousMatchException. args must match the method's parameter count, or Invoke throws.
        MethodInfo method = script.GetType().GetMethod(message);
        return method == null ? null : method.Invoke(script, args);
    }
}
