// Example start: does the Unity engine's part for the game on the stand-in in stubs/. It makes the
// scenes' objects, runs one frame for each line of standard input and prints what a player sees.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static GameObject player, camera, overlay, nametag;
    public static GameObject[] powerups;

    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Load("Menu");
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            Frame(line);
            Console.WriteLine(Show());
        }
        Console.WriteLine(Application.quit ? "The game quit." : "End of input.");
    }

    // Fills the build list and loads a scene with one frame of no input.
    public static void Load(string scene)
    {
        SceneManager.buildList["Menu"] = () => new GameObject("Camera").AddComponent<MenuCameraScript>();
        SceneManager.buildList["Hall Monitor"] = HallMonitor;
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    // A line holds the frame's input: "Name=value" sets an axis, a bare name presses a button or key.
    public static void Frame(string line)
    {
        foreach (string item in line.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            string[] pair = item.Split('=');
            if (pair.Length == 2)
            {
                Input.axes[pair[0]] = float.Parse(pair[1]);
            }
            else
            {
                Input.pressed.Add(item);
            }
        }
        Engine.Frame();
    }

    static string Show()
    {
        string scene = SceneManager.GetActiveScene().name;
        if (scene != "Hall Monitor")
        {
            return scene;
        }
        Vector3 p = player.transform.position;
        Vector3 look = camera.transform.localRotation.eulerAngles;
        string models = string.Join(" ", powerups.Select(o => Shows(o.GetComponent<PowerupScript>().model.gameObject)));
        return $"{scene}: player ({p.x:F2}, {p.y:F2}, {p.z:F2}) yaw {player.transform.localRotation.eulerAngles.y:F0}, "
            + $"pitch {look.x:F0} roll {look.z:F0}, mask {Shows(overlay)}, powerups {models}, "
            + $"nametag \"{nametag.GetComponent<TMPro.TextMeshPro>().text}\", cursor {Cursor.lockState}";
    }

    static string Shows(GameObject o) => o.GetComponent<Renderer>().enabled ? "shown" : "hidden";

    // Ahead of the player is +z; each volume is a sphere on the floor that walking passes through.
    static void HallMonitor()
    {
        player = new GameObject("Player");
        player.AddComponent<CharacterController>();
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        movement.speed = 6;
        movement.jump = 2;
        movement.gravity = -9.81f;
        movement.jumpSpeedMod = 1.5f;
        overlay = Model("Mask Overlay");
        player.AddComponent<PlayerTriggers>().maskOverlay = overlay;
        camera = new GameObject("Camera");
        camera.transform.parent = player.transform;
        camera.AddComponent<CameraController>().sensitivity = 2;
        powerups = new[] { Powerup(4), Powerup(8) };
        Volume("Win Volume", "WinVolume", 12).AddComponent<WinVolumeScript>().nextLevel = "Menu";
        Volume("Death Volume", "DeathVolume", -4);
        nametag = new GameObject("Level Nametag");
        nametag.AddComponent<TMPro.TextMeshPro>();
        nametag.AddComponent<LevelNametagScript>();
    }

    static GameObject Model(string name)
    {
        GameObject model = new GameObject(name);
        model.AddComponent<Renderer>();
        return model;
    }

    static GameObject Volume(string name, string tag, float z)
    {
        GameObject volume = new GameObject(name) { tag = tag };
        volume.transform.position = new Vector3(0, 0, z);
        volume.AddComponent<SphereCollider>().radius = 1;
        return volume;
    }

    static GameObject Powerup(float z)
    {
        GameObject powerup = Volume("Powerup", "DoubleJump", z);
        PowerupScript script = powerup.AddComponent<PowerupScript>();
        script.model = Model("Model").transform;
        script.mask1 = Model("Mask 1");
        script.mask2 = Model("Mask 2");
        script.time = 5;
        return powerup;
    }
}
