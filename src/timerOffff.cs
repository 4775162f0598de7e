/*
 * Starts the coroutine okay by name. It waits time seconds and then ends without doing anything
 * else.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class timerOffff : MonoBehaviour
{
    public float time;
    // Use this for initialization
    void Start()
    {
        StartCoroutine("okay");
    }

    IEnumerator okay()
    {
        yield return new WaitForSeconds(time);
    }
}
