/*
 * Bobs the object up and down between its starting height and 0.2 units above it, one full cycle
 * every 1.2 seconds of game time.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MANO_JS : MonoBehaviour
{
    private float posy;
    public virtual void Start()
    {
        posy = this.transform.position.y;
    }

    public virtual void Update()
    {
        Vector3 posicion = this.transform.position;
        posicion.y = posy + Mathf.PingPong(Time.time / 3, 0.2f);
        this.transform.position = posicion;
    }

    public virtual void Main()
    {
    }
}
