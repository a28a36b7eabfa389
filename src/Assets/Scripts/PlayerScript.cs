/// <summary>
/// Moves the player from the horizontal axis, fires bullets, and drives level flow. Each frame
/// Update checks LevelOver, which shows the level text once no Ball-tagged object remains; the game
/// then freezes until n loads the next numbered level, while r restarts at Level1 at any time.
/// Touching a ball freezes play and spawns the game-over object.
/// </summary>
[System.Serializable]
public class PlayerScript : UnityEngine.MonoBehaviour
{
    public int direction;
    public float speed = 0.1f;
    public float gravity = -0.1f;
    public UnityEngine.GameObject bullet;
    public UnityEngine.GameObject gameOver;
    public UnityEngine.GameObject levelText;
    public int level = 1;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        var pressed = UnityEngine.Input.inputString;
        direction = (int) UnityEngine.Input.GetAxisRaw("Horizontal");
        // Moves speed units per frame, unscaled by deltaTime, so timeScale 0 alone would not stop
        // it; hence speed is also zeroed when play freezes.
        transform.Translate(new UnityEngine.Vector3(direction * this.speed, 0, 0));
        Shoot();
        if (LevelOver())
        {
            UnityEngine.Time.timeScale = 0;
            this.speed = 0;
            if (pressed == "n")
            {
                level++;
                UnityEngine.Application.LoadLevel("Level" + level);
                UnityEngine.Time.timeScale = 1;
                this.speed = 0.1f;
            }
        }
        if (pressed == "r")
        {
            level = 1;
            UnityEngine.Application.LoadLevel("Level1");
            UnityEngine.Time.timeScale = 1;
            this.speed = 0.1f;
        }
    }

    public virtual void Shoot()
    {
        if (UnityEngine.Input.GetButtonUp("Fire1")) UnityEngine.Object.Instantiate(this.bullet, transform.position + new UnityEngine.Vector3(0, 0.5f, 0), UnityEngine.Quaternion.identity);
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision col)
    {
        if (col.collider.gameObject.layer == UnityEngine.LayerMask.NameToLayer("Balls"))
        {
            UnityEngine.Time.timeScale = 0;
            this.speed = 0;
            UnityEngine.Object.Instantiate(this.gameOver);
        }
    }

    public virtual bool LevelOver()
    {
        var over = false;
        if (!UnityEngine.GameObject.FindWithTag("Ball"))
        {
            // The tag check keeps the text from being spawned again every frame.
            if (!UnityEngine.GameObject.FindWithTag("LevelText")) UnityEngine.Object.Instantiate(this.levelText);
            over = true;
        }
        return over;
    }
}
