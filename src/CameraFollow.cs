/*
 * Keeps the camera trailing the player's height. Start records the offset between the target and
 * the camera. FixedUpdate eases the camera toward the target position minus that offset, leaving
 * the camera's x and z untouched, and RestartPos snaps straight to that height. When the player is
 * idle the camera is reparented to the scene object, and the static Instance and curCamera expose
 * it to other scripts.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public static Camera curCamera;
    public static CameraFollow Instance = null;
    public player player; //玩家方块是父物体，相机需要随着玩法方块一起移动
    public Transform Target; //目标物体:player
    public Transform father; //父物体:场景对象
    Vector3 offsetPos; //期望位置与目标点之间的差值向量
    Vector3 origPos;
    Quaternion origRotation;

	void Awake ()
    {
        Instance = this;
        curCamera = GetComponent<Camera>();
    }

    // Use this for initialization
    void Start ()
    {
        offsetPos = Target.position - transform.position; //第一次的初始化位置

        origPos = transform.position;
        origRotation = transform.rotation;
    }
	
	// Update is called once per frame
	void Update ()
    {
    }

    void FixedUpdate()
    {
        if (global::player.Instance.state == PlayerState.Die)
        {
            return;
        }
        //相机实时加上偏移量
        Vector3 v3 = Target.position - offsetPos;
        v3.x = transform.position.x; //保证相机只能跟随玩家z移动
        v3.z = transform.position.z;
        // The Lerp factor is Time.deltaTime, so each step closes only that fraction of the gap:
        // with camera y 8, desired y 6 and a step of 0.02, the new y is 7.96.
        transform.position = Vector3.Lerp(transform.position, v3, Time.deltaTime);

        if(global::player.Instance.state == PlayerState.Idle)
        {
            StaticScene();
        }
    }

    //相机的跟随
    public void FollowPlayer()
    {
        //设置父物体是Target
        transform.SetParent(Target);
    }

    //相机静止,父物体设为场景对象
    public void StaticScene()
    {
        transform.SetParent(father);
    }

    public void RestartPos(Vector3 pos)
    {
        Vector3 v3 = pos - offsetPos;
        v3.x = transform.position.x; //保证相机只能跟随玩家z移动
        v3.z = transform.position.z;
        transform.position = v3;
    }
}
