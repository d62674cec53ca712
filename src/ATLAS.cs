/*
 * Loads sprite sheets from Resources on demand and caches them in 48 static slots, reusing a slot
 * while its LOAD_ATLAS flag is true. SpriteCollection holds one sheet as parallel sprite and name
 * arrays. LOAD_ATLA maps a slot number to a sheet path. SPRITE, SPRITE_d and SPRITE_hojas pick a
 * slot, load it if its flag is false, then ask its collection for the sprite by name. SPRITE_SOLO
 * and SPRITE_SOLO_S bypass the cache.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class SpriteCollection
{
	/// <summary>
	/// names[i] is always the name of sprites[i], so an index found by name selects the matching
	/// sprite.
	/// </summary>
	public Sprite[] sprites;

	/// <summary>
	/// A Resources path with no sprites leaves both arrays empty, so every later lookup on this
	/// collection throws.
	/// </summary>
	public string[] names;  public SpriteCollection(string spritesheet) {sprites = global::UnityEngine.Resources.LoadAll<Sprite>(spritesheet);names = new string[sprites.Length];for (int i = 0; i < (names.Length); i++) {names[(i)] = sprites[(i)].name;}}

	/// <summary>
	/// With duplicate names the first match wins, and an absent name makes IndexOf return -1, so
	/// the array access throws IndexOutOfRangeException.
	/// </summary>
	public virtual Sprite GetSprite(string name)
	{
		// Writes each requested name to the Unity console on every lookup.
		UnityEngine.Debug.Log(name);
		return sprites[global::System.Array.IndexOf(names, name)];
	}
}
[System.Serializable]
public class ATLAS : MonoBehaviour
{
	[System.NonSerialized]
	public static int cargaatlas = -1;

	/// <summary>
	/// Holds one collection for each slot number handled in LOAD_ATLA.
	/// </summary>
	[System.NonSerialized]
	public static SpriteCollection[] atlas = new SpriteCollection[(48)];

	/// <summary>
	/// A flag is set once the matching atlas slot holds a collection, and slots stay null until
	/// then.
	/// </summary>
	[System.NonSerialized]
	public static bool[] LOAD_ATLAS = new bool[(48)];

	/// <summary>
	/// Numbers outside 0 to 47 match no branch and change nothing. Calling it again for a loaded
	/// slot reloads the sheet and replaces the collection.
	/// </summary>
	public static void LOAD_ATLA(int atla)
	{
		int switchValue2 = atla;
		if ((switchValue2) == (0))
		{
			atlas[(atla)] = new SpriteCollection("atlas1");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (1))
		{
			atlas[(atla)] = new SpriteCollection("atlas1_lite");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (2))
		{
			atlas[(atla)] = new SpriteCollection("atlas2");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (3))
		{
			atlas[(atla)] = new SpriteCollection("atlas3");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (4))
		{
			atlas[(atla)] = new SpriteCollection("atlas4");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (5))
		{
			atlas[(atla)] = new SpriteCollection("atlas5");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (6))
		{
			atlas[(atla)] = new SpriteCollection("atlas6");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (7))
		{
			atlas[(atla)] = new SpriteCollection("atlas_idioma");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (8))
		{
			atlas[(atla)] = new SpriteCollection("atlas7");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (9))
		{
			atlas[(atla)] = new SpriteCollection("atlas_flyers");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (10))
		{
			atlas[(atla)] = new SpriteCollection("atlas_menu");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (11))
		{
			atlas[(atla)] = new SpriteCollection("atlas_marco");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (12))
		{
			atlas[(atla)] = new SpriteCollection("atlas_papel_lite");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (13))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera1");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (14))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera2");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (15))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera3");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (16))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera4");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (17))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera5");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (18))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera6");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (19))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera7");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (20))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera8");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (21))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera9");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (22))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera10");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (23))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera11");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (24))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera12");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (25))
		{
			atlas[(atla)] = new SpriteCollection("atlas_tuto");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (26))
		{
			atlas[(atla)] = new SpriteCollection("atlas_papel1");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (27))
		{
			atlas[(atla)] = new SpriteCollection("atlas_papel2");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (28))
		{
			atlas[(atla)] = new SpriteCollection("atlas_papel3");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (29))
		{
			atlas[(atla)] = new SpriteCollection("atlas_papel4");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (30))
		{
			atlas[(atla)] = new SpriteCollection("GAME_FINAL/atlas_game1_1");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (31))
		{
			atlas[(atla)] = new SpriteCollection("GAME_FINAL/atlas_game1_3");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (32))
		{
			// Slots 32 and 33 are the sheets SPRITE_d switches to for ids above 72.
			atlas[(atla)] = new SpriteCollection("atlas1a");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (33))
		{
			atlas[(atla)] = new SpriteCollection("atlas1a_lite");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (34))
		{
			atlas[(atla)] = new SpriteCollection("atlas_papel5");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (35))
		{
			atlas[(atla)] = new SpriteCollection("atlas_papel6");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (36))
		{
			atlas[(atla)] = new SpriteCollection("atlas_papel_lite1");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (37))
		{
			atlas[(atla)] = new SpriteCollection("atlas_neveras");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (38))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera13");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (39))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera14");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (40))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera15");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (41))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera16");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (42))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera17");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (43))
		{
			atlas[(atla)] = new SpriteCollection("atlas_nevera18");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (44))
		{
			atlas[(atla)] = new SpriteCollection("atlas_papel_lite_rgba4444");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (45))
		{
			atlas[(atla)] = new SpriteCollection("atlas_papel_rgba4444");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (46))
		{
			atlas[(atla)] = new SpriteCollection("atlas_papel7");
			LOAD_ATLAS[(atla)] = true;
		}
		else if ((switchValue2) == (47))
		{
			atlas[(atla)] = new SpriteCollection("atlas_papel8");
			LOAD_ATLAS[(atla)] = true;
		}

		
	}

	/// <summary>
	/// Returns the named sprite for an item id, loading its sheet first if needed.
	/// </summary>
	public static Sprite SPRITE_d(int id, int atla, string name)
	{
		// Ids above 72 move slots 0 and 1 to 32 and 33 and keep any other slot. For example, id 80
		// with atla 1 loads "atlas1a_lite", while id 72 stays on slot 1.
		if (id > (72))
		{
			if ((atla) == (0))
			{
				atla = (32);
			}
			else if ((atla) == (1))
			{
				atla = (33);
			}
			
		}

		// atla must be 0 to 47, since any other value throws on the flag array before anything
		// loads.
		if (((LOAD_ATLAS[atla] ) == (false )))
		{
			LOAD_ATLA(atla);
		}

		return atlas[atla].GetSprite(name);
	}

	public static Sprite SPRITE_hojas(bool lite, int parte, int idhoja)
	{
		// A negative page id reads the same sprite as its positive value.
		if (((idhoja) < (0)))
		{
			idhoja *= -1;
		}

		int atla1 = 0;
		if (lite)
		{
			// In lite mode, pages 0, 5, 15, 16, 18 and every page from 20 up use slot 44. Other
			// pages up to 12, plus page 19, use slot 12, which leaves only 13, 14 and 17 for slot
			// 36.
			if ((((idhoja) == (5)) || ((idhoja) == (15)) || ((idhoja) == (0)) || ((idhoja) == (16)) || ((idhoja) == (18)) || ((idhoja) >= (20))))
			{
				atla1 = (44);
			}
			else if ((((idhoja) <= (12)) || ((idhoja) == (19))))
			{
				atla1 = (12);
			}
			else
			{
				atla1 = (36);
			}

		}
		else
		{
			// In full mode, pages 0, 5 and 15 go to slot 45. Then 1–3 go to 26, 4, 6 and 19 to 27,
			// 7–9 to 28, 10–12 to 29, 13–14 to 34, 16–18 to 35, 20–22 to 46 and higher pages to
			// 47. The test for 19 sits before the later ranges, which would otherwise send it to
			// 46.
			if ((((idhoja) == (5)) || ((idhoja) == (15)) || ((idhoja) == (0))))
			{
				atla1 = (45);
			}
			else if (((idhoja) <= (3)))
			{
				atla1 = (26);
			}
			else if ((((idhoja) <= (6)) || ((idhoja) == (19))))
			{
				atla1 = (27);
			}
			else if (((idhoja) <= (9)))
			{
				atla1 = (28);
			}
			else if (((idhoja) <= (12)))
			{
				atla1 = (29);
			}
			else if (((idhoja) <= (15)))
			{
				atla1 = (34);
			}
			else if (((idhoja) <= (18)))
			{
				atla1 = (35);
			}
			else if (((idhoja) <= (22)))
			{
				atla1 = (46);
			}
			else
			{
				atla1 = (47);
			}

		}

		if (((LOAD_ATLAS[atla1] ) == (false )))
		{
			LOAD_ATLA(atla1);
		}

		// The name joins "p", the page, "_0" and the piece, so page 7 piece 2 looks up "p7_02".
		return atlas[atla1].GetSprite(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("p", idhoja), "_0"), parte));
	}

	/// <summary>
	/// Loads slot atla on first use, then returns the named sprite from it.
	/// </summary>
	public static Sprite SPRITE(int atla, string name)
	{
		if (((LOAD_ATLAS[atla] ) == (false )))
		{
			LOAD_ATLA(atla);
		}

		return atlas[atla].GetSprite(name);
	}

	/// <summary>
	/// Loads one Sprite by Resources path outside the atlas cache and returns null when none exists
	/// there.
	/// </summary>
	public static Sprite SPRITE_SOLO(string name)
	{
		return ((Sprite)(global::UnityEngine.Resources.Load(name, typeof(Sprite))));
	}

	/// <summary>
	/// Does the same load as SPRITE_SOLO under a second name.
	/// </summary>
	public static Sprite SPRITE_SOLO_S(string name)
	{
		return ((Sprite)(global::UnityEngine.Resources.Load(name, typeof(Sprite))));
	}
}
