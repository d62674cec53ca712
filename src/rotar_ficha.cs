/*
 * Tilts the object at start by a random whole angle from -5 to 4 degrees.
 */
using System;
using UnityEngine;

[Serializable]
public class rotar_ficha : MonoBehaviour
{
    public virtual void Start()
    {
        transform.localRotation = Quaternion.Euler(0, 0, UnityEngine.Random.Range(0, 10) - 5);
    }
    public virtual void Update()
    {
    }
}
