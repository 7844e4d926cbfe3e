/*
 * Changes the level's look from the current road index. SetCurLevelColor paints the camera
 * background from envSets, while SetCurLevelSky and SetMaxLevelSky swap the skybox material from
 * envSkySet. Each setter returns early when its index would fall past its list.
 */
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class EnvSet
{
    [Header("关卡背景")]
    public Color cameraColor;
}

[System.Serializable]
public class EnvSkySet
{
    [Header("关卡材质")]
    public Material skyM;
}

/// <summary>
///段位管理
/// </summary>
public class EnvironmentMgr : MonoBehaviour {

    public static EnvironmentMgr Instance;

    [Header("当使用camerabackground时使用")]
    public List<EnvSet> envSets; //设置各个段位的相机颜色完成渐变

    [Header("当使用skyBox时使用")]
    public List<EnvSkySet> envSkySet;

    [Header("天空盒")]
    public Skybox skyBox;

    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start ()
    {
	}

    /// <summary>
    /// 获得某段道路的背景颜色
    /// </summary>
    /// <param name="index"> 目前段道路的index</param>
    /// <returns>背景颜色</returns>
    public Color GetLevelColor(int index)
    {
        Color c = Color.white;
        if (envSets.Count > 0)
        {
            // Reads one entry ahead of index, so index must be below Count minus one. With an
            // empty list, white is returned instead.
            c = envSets[index + 1].cameraColor;
        }
        return c;
    }

    public void SetCurLevelColor()
    {
        // Guards the plus-one read in GetLevelColor: road index 2 with four entries reads
        // envSets[3], while road index 3 returns here.
        if (RoadMgr.Instance.curRoadIndex + 1 >= envSets.Count)
        {
            return;
        }
        CameraFollow.curCamera.backgroundColor = GetLevelColor(RoadMgr.Instance.curRoadIndex);
    }

    public void SetCurLevelSky()
    {
        if(RoadMgr.Instance.curRoadIndex >= envSkySet.Count)
        {
            return;
        }
        skyBox.material = envSkySet[RoadMgr.Instance.curRoadIndex].skyM;
    }

    public void InitData()
    {

    }

    public void SetMaxLevelSky()
    {
        int curLevel = SceneControl.Instance.historyMaxLevel;
        if(curLevel >= envSkySet.Count)
        {
            return;
        }
        Debug.LogError("curLevel " + curLevel);
        // Level zero is shown with the sky of entry 1.
        if(curLevel == 0)
        {
            curLevel = 1;
        }
        skyBox.material = envSkySet[curLevel].skyM;
    }
}
