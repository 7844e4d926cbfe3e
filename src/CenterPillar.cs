/*
 * Spins the pillar about its Y axis by speed degrees per second while SceneControl reports play.
 * ChangeSpeed replaces the rate, and ResetAngle sets an absolute Euler rotation.
 */
using UnityEngine;

public class CenterPillar : MonoBehaviour
{
    public static CenterPillar Instance;
    public float speed = -80; //中心柱旋转速度


    public float GetSpeed
    {
        get
        {
            return speed;
        }
    }
    void Awake ()
    {
        Instance = this;
	}
	
	// Use this for initialization
	void Start ()
    {
	}

    void FixedUpdate()
    {
    }
	// Update is called once per frame
	void Update ()
    {
        if (SceneControl.Instance.isPlaying)
        {
            // At a speed of -80 and a 0.02 second frame, this turns the pillar by -1.6 degrees.
            transform.Rotate(new Vector3(0, speed * Time.deltaTime, 0));
        }
    }

    public void ChangeSpeed(float s)
    {
        speed = s;
    }

    public void ResetAngle(Vector3 v3)
    {
        transform.rotation = Quaternion.Euler(v3);
    }
}
