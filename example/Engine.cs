// The Unity engine's part, which cannot run here, and the program's start (see README.md).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static UnityEngine.Component;

public static class Engine
{
    /// <summary>
    /// Loads the menu scene, then handles one command per input line until input ends or
    /// Application.quitting is set, printing the status line after each; the loop starts from an
    /// empty line, which runs no frame, so the first output shows the freshly loaded scene.
    /// </summary>
    public static void Main()
    {
        Load(0);
        for (string line = ""; line != null && !Application.quitting; line = Console.ReadLine())
        {
            Command(line);
            Console.WriteLine(Status());
        }
    }

    public static void Command(string line)
    {
        // The added space makes word[1] exist for one-word lines, so "click" alone splits into
        // {"click", ""}.
        string[] word = (line + " ").Split(' ');
        if (word[0] == "hold")
        {
            // Case is ignored, so "hold left" gives LeftArrow; any other word gives null, which
            // releases the key, and a held key stays held through later commands.
            Input.held = Enum.TryParse(word[1] + "Arrow", true, out KeyCode key) ? key : null;
        }
        // A run lasts its seconds at 50 frames a second, matching the 0.02 deltaTime: "run 0.3"
        // gives 15 frames, "run 19.88" gives 994. Click and hit take one frame; hold and other
        // words take none.
        for (int frames = word[0] == "run" ? (int)Math.Round(float.Parse(word[1]) * 50) : word[0] == "click" || word[0] == "hit" ? 1 : 0; frames > 0; frames--)
        {
            Frame(word[0], word[1]);
        }
    }

    /// <summary>
    /// Invokes the named method, public or not, on each component of an active object, taken from
    /// the given list or else from all objects; components without such a method are skipped.
    /// </summary>
    static void Send(string message, Component[] to = null, params object[] args)
    {
        foreach (Component c in (to ?? FindObjectsOfType<Component>()).Where(c => c.gameObject.activeSelf))
        {
            c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
        }
    }

    // A contact comes in the physics step, a click in Update.
    static void Frame(string command, string name)
    {
        // FixedUpdate runs before the movement below, so forces it adds move the body in the same
        // frame.
        Send("FixedUpdate");
        foreach (Rigidbody rb in FindObjectsOfType<Rigidbody>())
        {
            // The ground spans |x| <= 5.
            rb.velocity += new Vector3(0, Math.Abs(rb.transform.position.x) > 5 ? -9.81f * Time.deltaTime : 0, 0);
            rb.transform.position += rb.velocity * Time.deltaTime;
        }
        // Only a hit command matches; each active collider with that name reaches only player
        // components, a trigger as the collider itself and any other as a Collision wrapping it.
        foreach (Collider other in FindObjectsOfType<Collider>().Where(c => command == "hit" && c.gameObject.name == name))
        {
            Send(other.isTrigger ? "OnTriggerEnter" : "OnCollisionEnter", FindObjectsOfType<player>(), other.isTrigger ? other : new Collision { collider = other });
        }
        Send("Update");
        // A click calls the clicked name as a method on every active component, e.g. "click
        // beginGame".
        Send(command == "click" ? name : "");
        // A scene requested through LoadScene during this frame is loaded only after the whole
        // frame has run.
        if (SceneManager.requested >= 0)
        {
            Load(SceneManager.requested);
        }
    }

    /// <summary>
    /// The GameObject constructor registers the object in the scene list, so objects show up in the
    /// status line in creation order.
    /// </summary>
    static T Add<T>(string name, bool active = true) where T : Component, new() => new GameObject(name) { activeSelf = active }.AddComponent<T>();

    /// <summary>
    /// Replaces all objects with those of the scene index: 0 is the menu, 3 the read-this page, 1
    /// and 2 the two levels, built alike; resetting requested keeps a pending load from repeating.
    /// </summary>
    public static void Load(int index)
    {
        SceneManager.objects.Clear();
        SceneManager.loaded = index;
        SceneManager.requested = -1;
        if (index == 0)
        {
            Add<play>("Play");
            Add<LoadMenu>("Read This");
        }
        if (index == 3)
        {
            Add<LoadMenu>("Back");
        }
        if (index == 1 || index == 2)
        {
            player body = Add<player>("Player");
            body.rb = body.gameObject.AddComponent<Rigidbody>();
            body.forwardForce = 10;
            body.moveHori = 0.1f;
            body.deathParticles = new GameObject("DeathParticles");
            LevelComplete complete = Add<LevelComplete>("LevelComplete");
            body.levlComp = complete.gameObject;
            complete.lvlComp = Add<LoadNextLevel>("LevelCompletePanel", false).gameObject;
            complete.lvlComp.AddComponent<LoadMenu>();
            GameManager manager = Add<GameManager>("GameManager");
            manager.player = body.gameObject;
            manager.timeUpAnim = Add<TimesUp>("TimeUpAnim", false).gameObject;
            manager.timer = Add<Text>("Timer");
            manager.score = Add<Text>("Score");
            manager.levelName = Add<Text>("LevelName");
            manager.countDown = 30;
            manager.warningColor = new Color(1, 0, 0);
            manager.defaultColor = new Color(1, 1, 1);
            cameraFollow follow = Add<cameraFollow>("Main Camera");
            follow.player = body.gameObject;
            follow.offset = new Vector3(0, 2, -5);
            Add<Collider>("Ground");
            Add<Collider>("Obstacle").gameObject.tag = "obstacles";
            new GameObject("End") { tag = "end" }.AddComponent<Collider>().isTrigger = true;
        }
        // Every scene has Quit.
        Add<quitGame>("Quit");
        // Start goes out after all the wiring above and only to active objects, so the panel and
        // time-up objects get none; the empty frame then leaves the new scene one step in.
        Send("Start");
        Frame("", "");
    }

    public static string Status()
    {
        string status = SceneManager.GetActiveScene().name;
        foreach (GameManager manager in FindObjectsOfType<GameManager>())
        {
            status += $" | {manager.levelName.text} | {manager.score.text} | {manager.timer.text} {manager.timer.color}"
                + $" | {manager.player.transform.position} | {FindObjectOfType<cameraFollow>().transform.position}";
        }
        // Objects disabled later drop out of this list.
        return status + " | " + string.Join(", ", SceneManager.objects.Where(g => g.activeSelf).Select(g => g.name));
    }
}
