/*
 * Drives one sprite cell of a small pixel grid from shared static state in INPUT_A and
 * PIXEL_INPUT, polled each frame in Update. Visibility is settled first. A visible cell then
 * either loads and writes back its colour in iman_custom while an edit is open, or, with no edit
 * open and EDITOR set, shows its colour from that COLOR_CUSTOM row. Cells are hidden by setting
 * both sprites' alpha to 0.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MINIPIXEL : MonoBehaviour
{
	/// <summary>
	/// One-based: every array access uses id_pixel - 1, so a value of 0 would index -1 and throw.
	/// </summary>
	public int id_pixel;

	public int id_color;

	public int color;

	public bool ESIMAN;

	public int id_nota;

	public int EDITOR;

	public GameObject go_sombra;

	public bool visible;

	/// <summary>
	/// Holds the last edit_id loaded, so the colour is read from iman_custom once per opened edit;
	/// -1 means none.
	/// </summary>
	private int miopen;

	public SpriteRenderer Sprite_mini;

	public SpriteRenderer Sprite_sombra;

	public SpriteCollection sprites;

	public MINIPIXEL()
	{
		id_color = 1;
		color = 1;
		miopen = -1;
	}

	public virtual void Start()
	{
		sprites = new SpriteCollection("atlas_custom_lite");
		Sprite_mini = base.gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		Sprite_sombra = go_sombra.gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
	}

	public virtual void Update()
	{
		// Non-ESIMAN cells follow baliza, but only turn on while iman_pag is -1; ESIMAN cells are
		// always shown.
		if (!ESIMAN)
		{
			if (INPUT_A.baliza == 1 && !visible && INPUT_A.iman_pag == -1)
			{
				visible = true;
			}
			if (INPUT_A.baliza != 1 && visible)
			{
				visible = false;
			}
		}
		else
		{
			visible = true;
			if (INPUT_A.OPEN == id_nota && INPUT_A.NUEVO_IMAN_custom != -1)
			{
				EDITOR = INPUT_A.NUEVO_IMAN_custom;
			}
		}
		if (visible)
		{
			if (PIXEL_INPUT.edit_id != -1)
			{
				if (EDITOR == -1)
				{
					if (PIXEL_INPUT.edit_id != miopen)
					{
						Debug.Log((object)"OPEN EDITOR");
						miopen = PIXEL_INPUT.edit_id;
						// Stored values are the index plus one: a stored 3 gives sprite "pp_2" and
						// id_color 2.
						Sprite_mini.sprite = sprites.GetSprite(RuntimeServices.op_Addition("pp_", (object)(PIXEL_INPUT.iman_custom[id_pixel - 1] - 1)));
						id_color = PIXEL_INPUT.iman_custom[id_pixel - 1] - 1;
						color = id_color;
					}
					// Setting color to 5 and id_color to 14 makes the check below see a
					// difference, so 15 is stored and "pp_14" shown.
					if (PIXEL_INPUT.color_select == 0)
					{
						color = 5;
						id_color = 14;
					}
					// A changed id_color is written back as index plus one and the sprite is
					// redrawn.
					if (color != id_color)
					{
						color = id_color;
						Debug.Log((object)RuntimeServices.op_Addition("color", (object)color));
						PIXEL_INPUT.iman_custom[id_pixel - 1] = color + 1;
						Sprite_mini.sprite = sprites.GetSprite(RuntimeServices.op_Addition("pp_", (object)color));
					}
				}
			}
			else
			{
				if (miopen != -1)
				{
					miopen = -1;
				}
				if (EDITOR != -1 && PIXEL_INPUT.edit_id == -1)
				{
					if (color != id_color)
					{
						color = id_color;
						// Stored as colour index plus one, as in the editor branch.
						PIXEL_INPUT.iman_custom[id_pixel - 1] = color + 1;
					}
					// A stored 15, which is index 14, hides the cell instead of drawing a sprite.
					if (PIXEL_INPUT.COLOR_CUSTOM[EDITOR, id_pixel - 1] - 1 != 14)
					{
						// Both sprites are shown again, as a pixel hidden before has alpha 0.
						Color miniColor = Sprite_mini.color;
						miniColor.a = 1;
						Sprite_mini.color = miniColor;
						Color shadowColor = Sprite_sombra.color;
						shadowColor.a = 1;
						Sprite_sombra.color = shadowColor;
						Sprite_mini.sprite = sprites.GetSprite(RuntimeServices.op_Addition("pp_", (object)(PIXEL_INPUT.COLOR_CUSTOM[EDITOR, id_pixel - 1] - 1)));
					}
					else
					{
						Color miniColor = Sprite_mini.color;
						miniColor.a = 0;
						Sprite_mini.color = miniColor;
						Color shadowColor = Sprite_sombra.color;
						shadowColor.a = 0;
						Sprite_sombra.color = shadowColor;
					}
				}
			}
		}
		else
		{
			// A hidden cell keeps its sprite and colour fields; only the alpha drops to 0.
			Color miniColor = Sprite_mini.color;
			miniColor.a = 0;
			Sprite_mini.color = miniColor;
			Color shadowColor = Sprite_sombra.color;
			shadowColor.a = 0;
			Sprite_sombra.color = shadowColor;
		}
	}
}
