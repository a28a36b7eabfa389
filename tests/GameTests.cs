/*
 * Three xUnit tests drive the game one frame per Program.Play call and check the scene by the
 * clone names. The scene, Time and Input are static, so the constructor resets the time scale,
 * clears the scene and rebuilds Level1 before each test. The tests cover steering and firing,
 * splitting every ball and moving on to the next level, and a game over followed by a restart.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        Time.timeScale = 1;
        Application.LoadLevel("Level1");
        Program.Load("Level1");
    }

    /// <summary>
    /// Scene objects are copies, so the template name is looked up with "(Clone)" added.
    /// </summary>
    static GameObject Find(string name) => GameObject.scene.Find(g => g.name == name + "(Clone)");

    [Fact]
    public void SteersAndFiresUpToTheWall()
    {
        Program.Play("d");
        Program.Play(" ");
        Program.Play("");
        Assert.Equal(0.1f, Find("Player").transform.position.x, 3);
        Assert.Equal(0.5f + 8 / 60f, Find("Bullet").transform.position.y, 3);
        for (int frame = 0; frame < 60; frame++) Program.Play("");
        Assert.Null(Find("Bullet"));
    }

    [Fact]
    public void SplitsEveryBallThenGoesOnToTheNextLevel()
    {
        Assert.NotEqual(0, Find("LargeBall").GetComponent<Rigidbody>().velocity.x);
        var bullet = Find("Player").GetComponent<PlayerScript>().bullet;
        var hits = "";
        // Drops a bullet onto the first remaining ball each frame and records that ball's first
        // letter; one large ball splitting into two medium and then four small ones gives
        // "LMMSSSS".
        for (GameObject ball; (ball = GameObject.FindWithTag("Ball")) != null; hits += ball.name[0])
        {
            Object.Instantiate(bullet, ball.transform.position, Quaternion.identity);
            Program.Play("");
            // The implicit bool is false once the ball has left the scene.
            Assert.False(ball);
        }
        Assert.Equal("LMMSSSS", hits);
        Program.Play("");
        Assert.NotNull(Find("LevelText"));
        Program.Play("n");
        Program.Play("");
        Assert.Equal(2, Find("Player").GetComponent<PlayerScript>().level);
    }

    [Fact]
    public void EndsOnTouchingABallAndRestarts()
    {
        // Putting the ball on the player makes their boxes overlap on the next frame.
        Find("LargeBall").transform.position = Find("Player").transform.position;
        Program.Play("");
        Assert.NotNull(Find("GameOver"));
        Assert.Equal(0, Time.timeScale);
        Program.Play("r");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Find("GameOver"));
    }
}
