/*
 * Spins the object about z by velocidad degrees per frame (0.25 by default), so the speed follows
 * the frame rate: 15 degrees a second at 60 fps.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Rotar_js : MonoBehaviour
{
    public float velocidad = 0;

    public Rotar_js()
    {
        this.velocidad = 0.25f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        this.transform.Rotate(new Vector3(0, 0, velocidad));
    }

    public virtual void Main()
    {
    }
}
