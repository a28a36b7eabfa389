// The example host: the Unity editor's part (the prefabs, the level a scene would hold) and a frame per typed line.
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Load(string level)
    {
        // Builds a ball template that is never placed in the scene itself, with a Rigidbody, a
        // BallScript and a square collider whose side is size, so Ball("MedBall", 0.6f) gives a
        // 0.6 by 0.6 box.
        GameObject Ball(string name, float size) => new GameObject { name = name, tag = "Ball", layer = LayerMask.NameToLayer("Balls"), components = { new Rigidbody(), new BallScript(), new Collider { size = new(size, size, 1) } } };
        var largeBall = Ball("LargeBall", 1);
        // The bullet is a trigger collider and keeps all three ball templates, so the scripts can
        // spawn a smaller size in place of a ball that is hit.
        var bullet = new GameObject { name = "Bullet", components = { new Collider { isTrigger = true, size = new(0.1f, 0.3f, 1) }, new BulletScript { largeBall = largeBall, medBall = Ball("MedBall", 0.6f), smallBall = Ball("SmallBall", 0.3f) } } };
        // The level number is read from the name after its first five characters, so "Level1"
        // gives 1; a name with nothing after those five characters makes int.Parse throw.
        var player = new GameObject { name = "Player", components = { new Collider(), new PlayerScript { bullet = bullet, gameOver = new GameObject { name = "GameOver" }, levelText = new GameObject { name = "LevelText", tag = "LevelText" }, level = int.Parse(level[5..]) } } };
        var wall = new GameObject { name = "Wall", layer = LayerMask.NameToLayer("Wall"), components = { new Collider() } };
        // Only Instantiate puts objects in the scene, as copies named with "(Clone)"; the player
        // starts at the template's default position (0,0).
        Object.Instantiate(player);
        Object.Instantiate(largeBall, new Vector3(-3, 3, 0), Quaternion.identity);
        // Each tuple is centre x, centre y, width and height, giving a floor at y -1, a ceiling at
        // y 5 and sides at x -8 and 8 around the play area.
        foreach (var (x, y, width, height) in new[] { (0, -1, 17, 1), (0, 5, 17, 1), (-8, 2, 1, 7), (8, 2, 1, 7) })
            Object.Instantiate(wall, new Vector3(x, y, 0), Quaternion.identity).GetComponent<Collider>().size = new(width, height, 1);
    }

    public static string Play(string line)
    {
        // An empty scene means LoadLevel has just cleared it, so the level is rebuilt before this
        // frame runs.
        if (GameObject.scene.Count == 0) Load(Application.loadedLevelName);
        Input.inputString = line;
        GameObject.Frame();
        // Prints the level name and every object except the walls, for example "Level1:
        // Player(Clone) 0.0,0.0 LargeBall(Clone) -3.0,3.0".
        return Application.loadedLevelName + ":" + string.Concat(GameObject.scene.Where(g => g.name != "Wall(Clone)").Select(g => $" {g.name} {g.transform.position.x:0.0},{g.transform.position.y:0.0}"));
    }

    public static void Main()
    {
        Application.LoadLevel("Level1");
        for (string line; (line = System.Console.ReadLine()) != null;) System.Console.WriteLine(Play(line));
    }
}
