using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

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
