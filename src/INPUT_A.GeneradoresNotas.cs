/*
 * Camera slide coroutines for INPUT_A, written as explicit state machines: each generator stores
 * the owner and hands out a fresh enumerator whose MoveNext runs setup on its first call, then
 * moves the camera's local position along AnimationCurves from owner.crearcurva after each 0.01 s
 * wait. Setup also sets HEADER_JS.HEADER and may clear or reset shared static note state such as
 * ITITULO, IMENSAJE and the OPEN_ fields. Most slides raise owner.move_nota for their whole run
 * and lower it after the last step. State 1 reports that the coroutine has finished.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Boo.Lang;

public partial class INPUT_A : MonoBehaviour
{
	internal sealed partial class mostrar_game_generator : GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class mostrar_game_enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// The default branch (first call) runs setup, state 2 is one animation step, state 3
			/// follows the final half-second pause, and state 1 ends.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 3:
					YieldDefault(1);
					return false;
				case 2:
					x = curveX.Evaluate(t);
					positionX = owner.mycamera.transform.localPosition;
					positionX.x = x;
					owner.mycamera.transform.localPosition = positionX;
					y = curveY.Evaluate(t);
					positionY = owner.mycamera.transform.localPosition;
					positionY.y = y;
					owner.mycamera.transform.localPosition = positionY;
					// Steps sample t = 0, 0.04, 0.08 and so on until t reaches 1.04, so the curves
					// are walked from 0 to about 1 in roughly 26 steps.
					t += 0.04f;
					break;
				default:
					Debug.Log("cargar playservice");
					global::BANNER_ADAPTER.sranking = 0;
					// The tutorial coroutine is started only when no G_RECORD key has ever been
					// saved.
					if (!PlayerPrefs.HasKey("G_RECORD"))
					{
						owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto_game(1));
					}
					HEADER_JS.HEADER = 8;
					en_game = true;
					// Curves are built from the camera's current x and y and the values 6 and -9,
					// the same pair the final snap below uses.
					curveX = owner.crearcurva(owner.mycamera.transform.position.x, 6, 2);
					curveY = owner.crearcurva(owner.mycamera.transform.position.y, -9, 2);
					t = 0;
					break;
				}
				if (t < 1.04f)
				{
					return Yield(2, new WaitForSeconds(0.01f));
				}
				// After the last step the note and file flags are cleared and the camera is placed
				// exactly at (6, -9, -10), whatever the last curve sample was; move_nota is
				// cleared here even though this coroutine's setup never raises it.
				en_archivo = false;
				en_notas = false;
				owner.move_nota = false;
				owner.mycamera.transform.position = new Vector3(6, -9, -10);
				// A 0.5 s pause follows; state 3 then ends the coroutine.
				return Yield(3, new WaitForSeconds(0.5f));
			}
		}
	}

	/// <summary>
	/// Slides only the camera's local x, since the whole localPosition is read and written back
	/// with one component replaced; setup plays sound 0, sets HEADER to 3 and builds the curve from
	/// the arguments 9 and 3.
	/// </summary>
	[Serializable]
	internal sealed class mostrar_nota_arch_generator : GenericGenerator<WaitForSeconds>
	{
		internal INPUT_A owner;

		public mostrar_nota_arch_generator(INPUT_A self_)
		{
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new mostrar_nota_arch_enumerator(owner);
		}

		[Serializable]
		internal sealed class mostrar_nota_arch_enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal AnimationCurve curve;
			internal float time;
			internal float value;
			internal Vector3 position;
			internal INPUT_A owner;

			public mostrar_nota_arch_enumerator(INPUT_A self_)
			{
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					value = curve.Evaluate(time);
					position = owner.mycamera.transform.localPosition;
					position.x = value;
					owner.mycamera.transform.localPosition = position;
					time += 0.04f;
					break;
				default:
					owner.StartCoroutine(sound.sonido(0));
					owner.move_nota = true;
					HEADER_JS.HEADER = 3;
					curve = owner.crearcurva(9, 3, 2);
					time = 0;
					break;
				}
				if (time < 1.04f)
				{
					return Yield(2, new WaitForSeconds(0.01f));
				}
				owner.move_nota = false;
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Same slide as mostrar_nota_arch but with curve arguments 15 and 22 and HEADER 2;
	/// ocultar_nota uses the reverse pair 22, 15 for x.
	/// </summary>
	[Serializable]
	internal sealed class mostrar_nota_generator : GenericGenerator<WaitForSeconds>
	{
		internal INPUT_A owner;

		public mostrar_nota_generator(INPUT_A self_)
		{
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new mostrar_nota_enumerator(owner);
		}

		[Serializable]
		internal sealed class mostrar_nota_enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal AnimationCurve curve;
			internal float time;
			internal float value;
			internal Vector3 position;
			internal INPUT_A owner;

			public mostrar_nota_enumerator(INPUT_A self_)
			{
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					value = curve.Evaluate(time);
					position = owner.mycamera.transform.localPosition;
					position.x = value;
					owner.mycamera.transform.localPosition = position;
					time += 0.04f;
					break;
				default:
					owner.StartCoroutine(sound.sonido(0));
					owner.move_nota = true;
					HEADER_JS.HEADER = 2;
					curve = owner.crearcurva(15, 22, 2);
					time = 0;
					break;
				}
				if (time < 1.04f)
				{
					return Yield(2, new WaitForSeconds(0.01f));
				}
				owner.move_nota = false;
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Mirrors mostrar_nota_arch with curve arguments 3, 9 instead of 9, 3 and HEADER 1; it plays
	/// no sound and blanks both the static title and message and the owner's text fields before
	/// sliding.
	/// </summary>
	[Serializable]
	internal sealed class ocultar_nota_arch_generator : GenericGenerator<WaitForSeconds>
	{
		internal INPUT_A owner;

		public ocultar_nota_arch_generator(INPUT_A self_)
		{
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ocultar_nota_arch_enumerator(owner);
		}

		[Serializable]
		internal sealed class ocultar_nota_arch_enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal AnimationCurve curve;
			internal float time;
			internal float value;
			internal Vector3 position;
			internal INPUT_A owner;

			public ocultar_nota_arch_enumerator(INPUT_A self_)
			{
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					value = curve.Evaluate(time);
					position = owner.mycamera.transform.localPosition;
					position.x = value;
					owner.mycamera.transform.localPosition = position;
					time += 0.04f;
					break;
				default:
					ITITULO = string.Empty;
					IMENSAJE = string.Empty;
					owner.TITULO.text = string.Empty;
					owner.MENSAJE.text = string.Empty;
					owner.move_nota = true;
					HEADER_JS.HEADER = 1;
					curve = owner.crearcurva(3, 9, 2);
					time = 0;
					break;
				}
				if (time < 1.04f)
				{
					return Yield(2, new WaitForSeconds(0.01f));
				}
				owner.move_nota = false;
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Closes a note: optionally saves it, resets the shared OPEN_ settings and page indices, then
	/// slides x with arguments 22, 15 and y from its current value with 0 as the second argument.
	/// </summary>
	[Serializable]
	internal sealed class ocultar_nota_generator : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// When true, salvarenbd(true) runs first in setup, before the title, message and OPEN_
		/// values are reset.
		/// </summary>
		internal bool save;
		internal INPUT_A owner;

		public ocultar_nota_generator(bool boo, INPUT_A self_)
		{
			save = boo;
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ocultar_nota_enumerator(save, owner);
		}

		[Serializable]
		internal sealed class ocultar_nota_enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal AnimationCurve curveX;
			internal AnimationCurve curveY;
			internal float time;
			internal float valueX;
			internal Vector3 positionX;
			internal float valueY;
			internal Vector3 positionY;
			internal bool save;
			internal INPUT_A owner;

			public ocultar_nota_enumerator(bool boo, INPUT_A self_)
			{
				save = boo;
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					valueX = curveX.Evaluate(time);
					positionX = owner.mycamera.transform.localPosition;
					positionX.x = valueX;
					owner.mycamera.transform.localPosition = positionX;
					valueY = curveY.Evaluate(time);
					positionY = owner.mycamera.transform.localPosition;
					positionY.y = valueY;
					owner.mycamera.transform.localPosition = positionY;
					time += 0.04f;
					break;
				default:
					global::BANNER_ADAPTER.sverbaner = true;
					if (save)
					{
						owner.salvarenbd(true);
					}
					ITITULO = string.Empty;
					IMENSAJE = string.Empty;
					owner.TITULO.text = string.Empty;
					owner.MENSAJE.text = string.Empty;
					OPEN = 0;
					OPEN_icono = 0;
					OPEN_hoja = 0;
					OPEN_font = 0;
					OPEN_color = 0;
					// Size resets to 5 and both push ids to -1, unlike the other OPEN_ fields that
					// reset to 0; OPEN_event holds the literal text NULL.
					OPEN_size = 5;
					OPEN_alig = 0;
					OPEN_ID_PUSH_REAL = -1;
					OPEN_ID_PUSH = -1;
					OPEN_event = "NULL";
					// pag_style_reiniciar receives the current iman_pag and hoja_pag, so it has to
					// run before those indices are zeroed on the next lines.
					owner.pag_style_reiniciar(owner.GO_IMANES, owner.GO_HOJAS, iman_pag, hoja_pag);
					iman_pag = 0;
					hoja_pag = 0;
					font_pag = 0;
					owner.StartCoroutine(owner.pag_FONT());
					owner.move_nota = true;
					HEADER_JS.HEADER = 0;
					curveX = owner.crearcurva(22, 15, 2);
					// Both branches pass the current local y and 0, since the else branch only
					// runs when y is already 0.
					if (owner.mycamera.transform.localPosition.y != 0)
					{
						curveY = owner.crearcurva(owner.mycamera.transform.localPosition.y, 0, 2);
					}
					else
					{
						curveY = owner.crearcurva(0, 0, 2);
					}
					time = 0;
					break;
				}
				if (time < 1.04f)
				{
					return Yield(2, new WaitForSeconds(0.01f));
				}
				owner.move_nota = false;
				YieldDefault(1);
				return false;
			}
		}
	}
}
