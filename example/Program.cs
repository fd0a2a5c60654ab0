// The start: plays the Unity player's part on the stand-in in stubs/, run by typed commands.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Returned instead of a status for an unknown command or for any command that throws; the
    /// tests compare against it.
    /// </summary>
    public const string Commands = "commands: hold KEY FRAMES, press KEY, wait SECONDS, click SCRIPT.METHOD, hit OBJECT [BY], enter OBJECT";
    public static bool quit;

    static Program()
    {
        SceneManager.buildOrder = ["Meniu", "level1", "level2", "SettingsMenu"];
        // Load empties GameObject.all before raising sceneLoaded, so Build rebuilds every scene
        // from scratch on each load, reloads of a level included.
        SceneManager.sceneLoaded += Build;
        Application.quitting += () => quit = true;
    }

    static void Main()
    {
        Start();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(line));
        }
    }

    public static void Start()
    {
        quit = false;
        SceneManager.LoadScene(0);
    }

    public static string Run(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Each command starts with no keys held or down, so keys last only for that command's
        // frames. A press is therefore seen by a single frame's Update.
        Input.held.Clear();
        Input.down.Clear();
        try
        {
            // A blank line leaves word empty, so word[0] throws and the catch returns Commands.
            switch (word[0])
            {
                case "hold":
                    Input.held.Add(word[1]);
                    Frames(int.Parse(word[2]));
                    break;
                case "press":
                    Input.down.Add(Enum.Parse<KeyCode>(word[1], true));
                    Frames(1);
                    break;
                case "wait":
                    // Seconds become whole frames of Player.step: wait 4.9 gives 245 frames and
                    // wait 0.1 gives 5. Frames still run while paused, but the timer clock then
                    // gains nothing.
                    Frames((int)Math.Round(float.Parse(word[1]) / Player.step));
                    break;
                case "click":
                    string[] call = word[1].Split('.');
                    // Searches every object, inactive ones included, for the first component with
                    // this type name. No match, an unknown method or a name without a dot throws
                    // and gives Commands. No frame runs after the call.
                    Component script = GameObject.all.SelectMany(g => g.components).First(c => c.GetType().Name == call[0]);
                    script.GetType().GetMethod(call[1]).Invoke(script, null);
                    break;
                case "hit":
                    // The colliding object is the ball unless BY is given. Both names must belong
                    // to active objects with a Collider, and components without OnCollisionEnter
                    // are skipped.
                    ColliderOf(word[1]).gameObject.SendMessage("OnCollisionEnter", new Collision { collider = ColliderOf(word.Length > 2 ? word[2] : "Minge") });
                    break;
                case "enter":
                    ColliderOf(word[1]).gameObject.SendMessage("OnTriggerEnter", ColliderOf("Minge"));
                    break;
                default:
                    return Commands;
            }
        }
        catch (Exception)
        {
            // Errors from parsing, lookups or the invoked script method all end here, and whatever
            // changed before the throw stays changed.
            return Commands;
        }
        return Status();
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Player.Frame();
        }
    }

    static Collider ColliderOf(string name) => GameObject.FindObjectsOfType<Collider>().First(c => c.name == name);

    /// <summary>
    /// Gives the scene, the time scale, the Text values in creation order (X, Y, Z) and the camera
    /// position, which is empty in a menu. It ends with whichever of the three panels are active.
    /// </summary>
    static string Status()
    {
        return $"{SceneManager.GetActiveScene().name} | timeScale {Time.timeScale}"
            + $" | X Y Z: {string.Join(" ", GameObject.FindObjectsOfType<Text>().Select(t => t.text))}"
            + $" | camera {GameObject.FindObjectOfType<FollowPlayer>()?.transform.position}"
            + $" | shown: {string.Join(" ", GameObject.all.Where(g => g.activeSelf && g.name is "lost" or "complete" or "pause").Select(g => g.name))}";
    }

    static void Build(Scene scene)
    {
        if (!scene.name.StartsWith("level"))
        {
            new GameObject("Menu").AddComponent<MainMenuScript>();
            return;
        }
        // Sits at the origin, so Rigidbody.Move counts the ball as grounded while y >= 0, |x| <= 5
        // and |z| <= 100.
        new GameObject("Ground").AddComponent<BoxCollider>().size = new(10f, 1f, 200f);
        GameObject ball = Solid("Minge");
        ball.transform.position = new(0f, 0.5f, 0f);
        Rigidbody body = ball.AddComponent<Rigidbody>();
        ball.AddComponent<PlayerMovement>().rb = body;
        ball.AddComponent<ComportamentMinge1>().r = body;

        FollowPlayer follow = new GameObject("Main Camera").AddComponent<FollowPlayer>();
        follow.jucator = ball.transform;
        follow.offset = new(0f, 2f, -5f);
        follow.transform.position = ball.transform.position + follow.offset;

        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
        // Panels start inactive, so lookups and the frame loop skip them, and Status lists them
        // only once they are activated.
        manager.lostLevelUI = Panel("lost");
        manager.CompleteLevelUI = Panel("complete");
        manager.CompleteLevelUI.AddComponent<LevelComplete>();
        Solid("Obstacol").AddComponent<Coliziune>();
        Solid("Poarta").AddComponent<EndPoint>().gameManager = manager;
        new GameObject("PauseMenu").AddComponent<PauseMenuScript>().pauseMenuUI = Panel("pause");

        xCod x = new GameObject("X").AddComponent<xCod>();
        Ycod y = new GameObject("Y").AddComponent<Ycod>();
        Zcod z = new GameObject("Z").AddComponent<Zcod>();
        x.jucator = y.jucator = z.jucator = ball.transform;
        x.x = x.gameObject.AddComponent<Text>();
        y.yy = y.gameObject.AddComponent<Text>();
        z.zz = z.gameObject.AddComponent<Text>();
    }

    static GameObject Solid(string name)
    {
        GameObject solid = new GameObject(name);
        // A plain Collider, not a BoxCollider, so these objects never count as ground.
        solid.AddComponent<Collider>();
        return solid;
    }

    static GameObject Panel(string name)
    {
        GameObject panel = new GameObject(name);
        panel.SetActive(false);
        return panel;
    }
}
