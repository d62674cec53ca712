/*
 * Start waits ten seconds as a coroutine and then ends; nothing else happens.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class LOADING_TIME : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(10);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
