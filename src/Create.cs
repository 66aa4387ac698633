/*
 * Spawns copies of obj at one fixed point every spawnInterval frames, and shortens that interval
 * over time so spawns come faster.
 */
using UnityEngine;

public class Create : MonoBehaviour
{
    public GameObject obj;
    int frameCounter;
    int spawnInterval;
    void Awake()
    {
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;
    }
    // Use this for initialization
    void Start()
    {
        frameCounter = 1;
        spawnInterval = 50;
    }

    // Update is called once per frame
    void Update()
    {
        if (frameCounter % spawnInterval == 0)
        {
            Instantiate(obj, new Vector3(-5, 0.5f, 0), new Quaternion(-5, 0, 0, 0));
        }
        frameCounter++;
        if(frameCounter % 70 == 0)
        {
            // Every 70 frames the gap drops by one and stops at 1, a spawn each frame; from 50
            // that takes 49 drops, reached at frame 3430.
            if (spawnInterval != 1)
            {
                spawnInterval--;
            }
        }

    }
}
