/*
 * Spawner_Object reveals spawnObject by activating it, which also sends its scripts OnEnable.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{
    public GameObject spawnObject; //隐藏的宝石组

    public void Spawner_Object()
    {
        spawnObject.SetActive(true);
    }
}
