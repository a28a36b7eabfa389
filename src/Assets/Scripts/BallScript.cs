/// <summary>
/// Pushes the ball once at start, left or right at random, with a random force from 0 up to 300.
/// </summary>
[System.Serializable]
public class BallScript : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        int dir = UnityEngine.Random.value >= 0.5f ? 1 : -1;
        float speed = UnityEngine.Random.value * 300;
        GetComponent<UnityEngine.Rigidbody>().AddForce(new UnityEngine.Vector3(dir * speed, 0, 0));
    }

    public virtual void Update()
    {
    }
}
