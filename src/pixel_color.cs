/*
 * Each frame that PIXEL_INPUT.color_select equals id_color, this object's particle system emits
 * one particle at its position.
 */
using System;
using UnityEngine;

[Serializable]
public class pixel_color : MonoBehaviour
{
	public int id_color;

	public ParticleSystem emitter;

	public pixel_color()
	{
		id_color = 1;
	}

	public void Start()
	{
		emitter = (ParticleSystem)gameObject.GetComponent(typeof(ParticleSystem));
	}

	public void Update()
	{
		if (id_color == PIXEL_INPUT.color_select)
		{
			emitter.gameObject.transform.position = transform.position;
			emitter.Emit(1);
		}
	}
}
