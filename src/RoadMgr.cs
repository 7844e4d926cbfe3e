/*
 * Awake publishes this instance through the static Instance; the environment test sets
 * curRoadIndex directly.
 */
using UnityEngine;

public class RoadMgr : MonoBehaviour
{
    public static RoadMgr Instance;
    public int curRoadIndex; //目前段道路的index

    void Awake()
    {
        Instance = this;
    }
}
