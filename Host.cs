/*
 * Drives the stub engine from a console loop. Main and Load share the static scene name and the
 * Credits link. A scene change travels through SceneManager.loaded, which LoadScene sets during a
 * frame. Each pass runs Engine.Frame, then the Credits click, then Load, so a new scene's objects
 * exist before its line is printed. The loop ends when input runs out or Application.Quit sets the
 * quit flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

// The start: builds each scene in code, runs one frame for each line of standard input (the
// KeyCode names held in it) and prints the scene and each object's place after the frame.
public static class Host
{
    static string scene;
    static LinkManager link;

    public static void Main()
    {
        // Static state outlives a call, and the tests run Main many times in one process, so the
        // quit flag and held keys are reset first.
        Application.quit = false;
        Input.held.Clear();
        SceneManager.LoadScene("MainMenu");
        Load();
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            // An empty line is a frame with no keys held; a name that is not a KeyCode makes
            // Enum.Parse throw.
            Engine.Frame(line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>).ToList());
            // A frame that holds Mouse0 clicks the Credits button, whose OnClick calls Open.
            if (scene == "Credits" && Input.GetKey(KeyCode.Mouse0))
                link.Open();
            Load();
            Console.WriteLine(scene + string.Concat(Engine.objects.Select(o =>
                $" {o.name} ({o.transform.position.x:0.##}, {o.transform.position.y:0.##})")));
        }
    }

    static void Load()
    {
        if (SceneManager.loaded == null)
            return;
        scene = SceneManager.loaded;
        // Clearing the request makes each LoadScene build its scene only once.
        SceneManager.loaded = null;
        Engine.objects.Clear();
        Engine.invokes.Clear();
        var o = new GameObject(scene == "MainMenu" ? "selector" : "player");
        switch (scene)
        {
            case "MainMenu":
                o.AddComponent<ButtonNavigation>();
                return;
            case "Arkanoid":
                o.AddComponent<Rigidbody2D>();
                o.AddComponent<ArkanoidRacket>();
                break;
            case "Pong":
                o.AddComponent<Rigidbody2D>();
                o.AddComponent<PongRacket>();
                break;
            case "Snake":
                o.AddComponent<movimentoSnake>();
                break;
            case "SpaceInvaders":
                var gun = o.AddComponent<SpaceInvSparare>();
                gun.shot = new GameObject("bullet");
                gun.shot.AddComponent<BulletSpaceInvaders>().speed = 1;
                gun.shot.AddComponent<Collider2D>();
                // The template leaves the frame list, so it never updates; each Instantiate copy
                // joins the list through the GameObject constructor.
                Engine.objects.Remove(gun.shot);
                gun.shotSpawn = o.transform;
                gun.fireRate = 0.25f;
                Target("enemy", "Enemy", 0);
                Target("base", "Base", 3);
                goto case "Arkanoid";
            case "Credits":
                link = o.AddComponent<LinkManager>();
                link.Url = "https://example.com";
                break;
        }
        new GameObject("manager").AddComponent<GameManager>();
    }

    static void Target(string name, string tag, float x)
    {
        var target = new GameObject(name) { tag = tag };
        target.AddComponent<Collider2D>();
        target.transform.position = new Vector2(x, 4);
    }
}
