using UnityEngine;

public class AnimateBullet : MonoBehaviour
{
    public int direction;	//子弹朝向
    public int speed;		//子弹速度

    void Start()
    {

    }

    void Update()
    {
        if (!ScriptManager.getInstance().hInGameScript.isGameStart())
        {
            return;
        }

        // Uses deltaTime inside Update, so speed per second is independent of frame rate; direction
        // sets the sign along x.
        transform.position = new Vector3(transform.position.x + speed * UnityEngine.Time.deltaTime * direction, transform.position.y, transform.position.z);
    }

    public void StartFly(Vector3 position)
    {
        transform.position = position;
    }
}
