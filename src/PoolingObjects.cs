/*
 * Keeps a list of ball instances for reuse. Start pre-creates GameManager.instance.levelId
 * inactive balls. GetPooledBalls returns the first ball that is not active in the hierarchy. When
 * all are in use, it instantiates, stores and returns a new one if willGrow is set, and returns
 * null otherwise.
 */
using UnityEngine;
using System.Collections.Generic;

public class PoolingObjects : MonoBehaviour
{
    public List<GameObject> pooledObjects;
    public static PoolingObjects instance = null;
    public GameObject ball;
    public bool willGrow = true;
    // Use this for initialization
    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        pooledObjects = new List<GameObject>();
        for (int i = 0; i < GameManager.instance.levelId; i++)
        {
            GameObject newBall = (GameObject)Instantiate(ball);
            newBall.SetActive(false);
            pooledObjects.Add(newBall);
        }
    }
    public GameObject GetPooledBalls()
    {
        for (int i = 0; i < pooledObjects.Count; i++)
        {

            if (!pooledObjects[i].activeInHierarchy)
            {
                return pooledObjects[i];
            }
        }
        if (willGrow)
        {
            GameObject newBall = (GameObject)Instantiate(ball);
            pooledObjects.Add(newBall);
            return newBall;

        }
        return null;
    }
}
