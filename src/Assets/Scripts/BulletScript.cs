/// <summary>
/// Moves a bullet along its local y axis and handles what it touches. Balls are split by name:
/// large into two medium, medium into two small, while small ones are removed outright. Spawned
/// bullets, named with the (Clone) suffix, are destroyed on hitting a wall or any ball.
/// </summary>
[System.Serializable]
public class BulletScript : UnityEngine.MonoBehaviour
{
    public int direction = 1;
    public int speed = 8;
    public int bulletLife = 2;
    public UnityEngine.GameObject largeBall;
    public UnityEngine.GameObject medBall;
    public UnityEngine.GameObject smallBall;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Scaled by deltaTime, so speed 8 with direction 1 moves 8 units up per second regardless
        // of frame rate.
        transform.Translate(new UnityEngine.Vector3(0, speed * direction * UnityEngine.Time.deltaTime, 0));
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject.layer == UnityEngine.LayerMask.NameToLayer("Wall") && gameObject.name == "Bullet(Clone)") UnityEngine.Object.Destroy(gameObject);
        if (col.gameObject.layer == UnityEngine.LayerMask.NameToLayer("Balls"))
        {
            // The two halves start 0.5 units either side of the struck ball's centre on x.
            UnityEngine.Vector3 pos1 = col.gameObject.transform.position + new UnityEngine.Vector3(0.5f, 0, 0);
            UnityEngine.Vector3 pos2 = col.gameObject.transform.position - new UnityEngine.Vector3(0.5f, 0, 0);
            UnityEngine.GameObject ball1, ball2;
            if (col.gameObject.name == "LargeBall" || col.gameObject.name == "LargeBall(Clone)")
            {
                ball1 = UnityEngine.Object.Instantiate(this.medBall, pos1, UnityEngine.Quaternion.identity);
                ball2 = UnityEngine.Object.Instantiate(this.medBall, pos2, UnityEngine.Quaternion.identity);
                // Both halves get the same upward push of 200; on x they get 125 and -25, so the
                // first moves clearly right while the second drifts slightly left.
                ball1.GetComponent<UnityEngine.Rigidbody>().AddForce(new UnityEngine.Vector3(125, 200, 0));
                ball2.GetComponent<UnityEngine.Rigidbody>().AddForce(new UnityEngine.Vector3(-25, 200, 0));
                UnityEngine.Object.Destroy(col.gameObject);
            }
            else if (col.gameObject.name == "MedBall" || col.gameObject.name == "MedBall(Clone)")
            {
                ball1 = UnityEngine.Object.Instantiate(this.smallBall, pos1, UnityEngine.Quaternion.identity);
                ball2 = UnityEngine.Object.Instantiate(this.smallBall, pos2, UnityEngine.Quaternion.identity);
                ball1.GetComponent<UnityEngine.Rigidbody>().AddForce(new UnityEngine.Vector3(125, 200, 0));
                ball2.GetComponent<UnityEngine.Rigidbody>().AddForce(new UnityEngine.Vector3(-25, 200, 0));
                UnityEngine.Object.Destroy(col.gameObject);
            }
            else if (col.gameObject.name == "SmallBall" || col.gameObject.name == "SmallBall(Clone)")
            {
                UnityEngine.Object.Destroy(col.gameObject);
            }
            if (gameObject.name == "Bullet(Clone)") UnityEngine.Object.Destroy(gameObject);
        }
    }
}
