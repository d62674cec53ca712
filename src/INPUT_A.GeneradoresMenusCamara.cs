/*
 * Coroutine bodies for an INPUT_A behaviour. They load a note into the editor, toggle an event
 * label, nudge a button, and slide the font panel, the menu and the camera between screens. Each
 * generator class keeps its arguments and builds a new enumerator on every GetEnumerator call, so
 * each StartCoroutine run keeps its own loop state. In each MoveNext, the default branch of the
 * switch on _state runs setup once, the numbered branches resume a wait, and state 1 ends the run.
 * Runs share state through INPUT_A statics such as en_menu, en_pixel and en_pag_iman, which the
 * matching show and hide routines set and clear in opposite order.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
public partial class INPUT_A : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Loads a note into the editing screen. It copies the note's stored fields into INPUT_A's
	/// OPEN_* statics and the owner's icon fields. An existing note then also gets mostrar_nota and
	/// mostrar_fecha.
	/// </summary>
	[System.Serializable]
	internal sealed class CARGARNOTA_generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		/// <summary>
		/// The note record to open; it becomes the shared static INPUT_A.notas_JS.
		/// </summary>
		internal NOTAS_JS notas;
		
		/// <summary>
		/// Text that is parsed into the integer INPUT_A.OPEN during setup.
		/// </summary>
		internal string action;
		
		/// <summary>
		/// True for a note being created. It is written into the note's BD_NEW, and it skips the
		/// mostrar_nota and mostrar_fecha steps.
		/// </summary>
		internal bool isNew;
		
		internal INPUT_A owner;
		
		public CARGARNOTA_generator(NOTAS_JS JS, string acction, bool boo, INPUT_A self_)
		{
			this.notas = JS;
			this.action = acction;
			this.isNew = boo;
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new CARGARNOTA_enumerator(this.notas, this.action, this.isNew, this.owner);
		}
		
		/// <summary>
		/// Per-run state machine. Its fields are copies of the generator's, so two runs started
		/// from one generator do not share them.
		/// </summary>
		[System.Serializable]
		internal sealed class CARGARNOTA_enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal NOTAS_JS notas;
			
			internal string action;
			
			internal bool isNew;
			
			internal INPUT_A owner;
			
			public CARGARNOTA_enumerator(NOTAS_JS JS, string acction, bool boo, INPUT_A self_)
			{
				this.notas = JS;
				this.action = acction;
				this.isNew = boo;
				this.owner = self_;
			}
			
			/// <summary>
			/// State 0 does all the loading. State 2 resumes after the 0.1 s wait. Both states then
			/// fall through to the shared tail that sets the alignment sprite and the icon toggle.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					// The run already finished; further calls return false.
					case 1:
						return false;
					// Only reached for existing notes, 0.1 s after mostrar_nota was started, so
					// the date is shown after that coroutine has had time to begin.
					case 2:
						this.owner.mostrar_fecha();
						break;
					default:
						UnityEngine.Debug.Log("quitar banner");
						global::BANNER_ADAPTER.sverbaner = false;
						this.owner.GO_BACKEDIT.SetActive(false);
						INPUT_A.NUEVO_IMAN_custom = -1;
						// The static must be assigned before every read below, because all later
						// lines read the note through INPUT_A.notas_JS rather than this.notas.
						INPUT_A.notas_JS = this.notas;
						// Written on the shared note object, so any other holder of the same
						// record sees the new flag.
						global::INPUT_A.notas_JS.BD_NEW = this.isNew;
						INPUT_A.OPEN_icono = global::INPUT_A.notas_JS.BD_icono;
						INPUT_A.OPEN_hoja = global::INPUT_A.notas_JS.BD_hoja;
						INPUT_A.OPEN_event = global::INPUT_A.notas_JS.BD_event;
						INPUT_A.OPEN_ID_PUSH_REAL = global::INPUT_A.notas_JS.ID_PUSH;
						INPUT_A.OPEN_fecha = global::INPUT_A.notas_JS.BD_fecha;
						INPUT_A.OPEN_color = global::INPUT_A.notas_JS.ID_COLOR;
						INPUT_A.OPEN_efecto = global::INPUT_A.notas_JS.ID_EFECTO;
						INPUT_A.OPEN_COLOR_FONT = global::INPUT_A.notas_JS.BD_font_color;
						INPUT_A.OPEN_font = global::INPUT_A.notas_JS.BD_font;
						INPUT_A.OPEN_size = global::INPUT_A.notas_JS.BD_size;
						INPUT_A.OPEN_SIZEREAL = global::INPUT_A.notas_JS.size;
						INPUT_A.OPEN_alig = global::INPUT_A.notas_JS.BD_alig;
						// Icon data goes to instance fields on the owner, while the rest of the
						// note goes to statics.
						this.owner.ICONO_ACTUAL = global::INPUT_A.notas_JS.ICONO;
						this.owner.ICONO_CUSTOM = global::INPUT_A.notas_JS.ICONO_BOX;
						this.owner.ICONO_ACTUAL_IN = global::INPUT_A.notas_JS.ICONO_IN;
						this.owner.ICONO_ACTUAL_OUT = global::INPUT_A.notas_JS.ICONO_OUT;
						this.owner.ICONO_ANGULO = global::INPUT_A.notas_JS.ANGULO;
						INPUT_A.OPEN_titulo = global::INPUT_A.notas_JS.BD_titulo;
						INPUT_A.OPEN_mensaje = global::INPUT_A.notas_JS.BD_mensaje;
						// The title and message appear in three places: the OPEN_* statics, the
						// visible text fields and ITITULO/IMENSAJE.
						this.owner.TITULO.text = INPUT_A.OPEN_titulo;
						this.owner.MENSAJE.text = INPUT_A.OPEN_mensaje;
						INPUT_A.ITITULO = INPUT_A.OPEN_titulo;
						INPUT_A.IMENSAJE = INPUT_A.OPEN_mensaje;
						INPUT_A.OPEN = UnityScript.Lang.UnityBuiltins.parseInt(this.action);
						// The note applies its font colour to GO_COLORFUENT before
						// FONT_COLOR(false) runs on the owner.
						global::INPUT_A.notas_JS.Colorfont(this.owner.GO_COLORFUENT);
						this.owner.FONT_COLOR(false);
						// A new note skips the wait and reaches the tail in this same call, so its
						// whole run finishes in one MoveNext without yielding.
						if (!this.isNew)
						{
							this.owner.StartCoroutine(this.owner.mostrar_nota());
							// Resumes in state 2 after 0.1 s.
							return this.Yield(2, new UnityEngine.WaitForSeconds(0.1f));
						}
						break;
				}
				// The alignment index is shifted by one to build the sprite name; for example,
				// OPEN_alig 0 selects "a_align1" from atlas 3.
				this.owner.GO_ALIGN.GetComponent<UnityEngine.SpriteRenderer>().sprite = ATLAS.SPRITE(3, "a_align" + (INPUT_A.OPEN_alig + 1));
				// GO_VERIMAN is visible only when the note's icon value is 0.
				if (INPUT_A.OPEN_icono == 0)
				{
					this.owner.GO_VERIMAN.SetActive(true);
				}
				else
				{
					this.owner.GO_VERIMAN.SetActive(false);
				}
				// State 1 makes any later MoveNext return false.
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Toggles the event label. Each run slides GO_SHOW_EVENT along x by one unit, then resizes its
	/// collider and swaps the text between the event and the date, flipping owner.showevento.
	/// </summary>
	[System.Serializable]
	internal sealed class animarevento_generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal INPUT_A owner;
		
		public animarevento_generator(INPUT_A self_)
		{
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new animarevento_enumerator(this.owner);
		}
		
		[System.Serializable]
		internal sealed class animarevento_enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Curve parameter, advanced by 0.05 per step and shared by the show path (state 2) and
			/// the hide path (state 3).
			/// </summary>
			internal float t;
			
			internal float showX;
			
			internal UnityEngine.Vector3 showPosition;
			
			internal int boxCenterX;
			
			internal UnityEngine.Vector3 boxCenter;
			
			internal int boxSizeX;
			
			internal UnityEngine.Vector3 boxSize;
			
			internal float hideX;
			
			internal UnityEngine.Vector3 hidePosition;
			
			internal float hideCenterX;
			
			internal UnityEngine.Vector3 hideCenter;
			
			internal int hideSizeX;
			
			internal UnityEngine.Vector3 hideSize;
			
			internal INPUT_A owner;
			
			public animarevento_enumerator(INPUT_A self_)
			{
				this.owner = self_;
			}
			
			/// <summary>
			/// States 2 and 3 are the two animation directions; state 3 returns through HideStep so
			/// the hide path never reaches the show-path tail below the switch.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						// curvarun is stored on the owner, not on the enumerator, and is replaced
						// at the start of every run.
						this.showX = this.owner.curvarun.Evaluate(this.t);
						this.showPosition = this.owner.GO_SHOW_EVENT.transform.position;
						this.showPosition.x = this.showX;
						this.owner.GO_SHOW_EVENT.transform.position = this.showPosition;
						this.t += 0.05f;
						break;
					case 3:
						this.hideX = this.owner.curvarun.Evaluate(this.t);
						this.hidePosition = this.owner.GO_SHOW_EVENT.transform.position;
						this.hidePosition.x = this.hideX;
						this.owner.GO_SHOW_EVENT.transform.position = this.hidePosition;
						this.t += 0.05f;
						return this.HideStep();
					default:
						this.t = default(float);
						// When the event is showing, the label moves from x 20.4 to 21.4 and the
						// run ends with the date displayed.
						if (this.owner.showevento)
						{
							this.owner.curvarun = this.owner.crearcurva(20.4f, 21.4f, 0);
							// The label text is cleared while it moves in either direction.
							this.owner.TB_fecha.newtextolite(string.Empty, string.Empty);
							this.t = 0;
							return this.HideStep();
						}
						// Otherwise the label moves from x 21.4 back to 20.4 and the run ends with
						// the event text displayed.
						this.owner.curvarun = this.owner.crearcurva(21.4f, 20.4f, 0);
						this.owner.TB_fecha.newtextolite(string.Empty, string.Empty);
						this.t = 0;
						break;
				}
				// t starts at 0 and grows by 0.05, so the label is moved about 22 times (t = 0,
				// 0.05 … 1.05), each followed by a 0.01 s wait, before the final layout is
				// applied.
				if (this.t <= 1.05f)
				{
					return this.Yield(2, new UnityEngine.WaitForSeconds(0.01f));
				}
				// Only the x parts of the collider centre and size change, to 4 and 12; y and z
				// keep their current values.
				this.boxCenterX = 4;
				this.boxCenter = this.owner.BOX_SHOW_EVENT.center;
				this.boxCenter.x = this.boxCenterX;
				this.owner.BOX_SHOW_EVENT.center = this.boxCenter;
				this.boxSizeX = 12;
				this.boxSize = this.owner.BOX_SHOW_EVENT.size;
				this.boxSize.x = this.boxSizeX;
				this.owner.BOX_SHOW_EVENT.size = this.boxSize;
				// The event text is prefixed with six spaces.
				this.owner.TB_fecha.newtextolite("      " + INPUT_A.OPEN_event, string.Empty);
				// The font is reselected from the note's font colour and background colour after
				// the text changes.
				this.owner.TB_fecha.mifuente2(1, COLOR_ARRAY.SELECTFONT(INPUT_A.OPEN_COLOR_FONT, INPUT_A.OPEN_color));
				// Flipping the flag makes the next run take the opposite branch.
				this.owner.showevento = true;
				YieldDefault(1);
				return false;
			}
			
			/// <summary>
			/// Step and finish logic for the hide direction. It is called from setup (t = 0) and
			/// after every state-3 step, with the same t budget as the show path.
			/// </summary>
			private bool HideStep()
			{
				if (this.t <= 1.05f)
				{
					// Writes the label's x position to the log on every step.
					UnityEngine.Debug.Log(this.owner.GO_SHOW_EVENT.transform.position.x + string.Empty);
					return this.Yield(3, new UnityEngine.WaitForSeconds(0.01f));
				}
				// Collider x centre -3.16 and width 8 are the counterparts of 4 and 12 on the show
				// path.
				this.hideCenterX = -3.16f;
				this.hideCenter = this.owner.BOX_SHOW_EVENT.center;
				this.hideCenter.x = this.hideCenterX;
				this.owner.BOX_SHOW_EVENT.center = this.hideCenter;
				this.hideSizeX = 8;
				this.hideSize = this.owner.BOX_SHOW_EVENT.size;
				this.hideSize.x = this.hideSizeX;
				this.owner.BOX_SHOW_EVENT.size = this.hideSize;
				// The date replaces the event text, with no padding.
				this.owner.TB_fecha.newtextolite(INPUT_A.OPEN_fecha, string.Empty);
				this.owner.TB_fecha.mifuente2(1, COLOR_ARRAY.SELECTFONT(INPUT_A.OPEN_COLOR_FONT, INPUT_A.OPEN_color));
				this.owner.showevento = false;
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Wobbles a button's local x between 98% and 102% of the given size while ANIMAR_BOTON_I runs
	/// on the same object.
	/// </summary>
	[System.Serializable]
	internal sealed class ANIMAR_BOTON_NO_generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		/// <summary>
		/// The button being animated; its local x is overwritten on every step.
		/// </summary>
		internal UnityEngine.GameObject target;
		
		/// <summary>
		/// Base value for the local x range; it is scaled, not used as an offset.
		/// </summary>
		internal float size;
		
		/// <summary>
		/// Passed through unchanged to ANIMAR_BOTON_I.
		/// </summary>
		internal float z;
		
		internal INPUT_A owner;
		
		public ANIMAR_BOTON_NO_generator(UnityEngine.GameObject GO, float tamano, float z, INPUT_A self_)
		{
			this.target = GO;
			this.size = tamano;
			this.z = z;
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new ANIMAR_BOTON_NO_enumerator(this.target, this.size, this.z, this.owner);
		}
		
		[System.Serializable]
		internal sealed class ANIMAR_BOTON_NO_enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Range bounds; for example, size 5 gives minX 4.9 and maxX 5.1.
			/// </summary>
			internal float minX;
			
			internal float maxX;
			
			internal float t;
			
			internal float x;
			
			internal UnityEngine.Vector3 position;
			
			internal UnityEngine.GameObject target;
			
			internal float size;
			
			internal float z;
			
			internal INPUT_A owner;
			
			public ANIMAR_BOTON_NO_enumerator(UnityEngine.GameObject GO, float tamano, float z, INPUT_A self_)
			{
				this.target = GO;
				this.size = tamano;
				this.z = z;
				this.owner = self_;
			}
			
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						// curva_no maps t to a blend factor, and Lerp turns it into an x within
						// minX..maxX.
						this.x = UnityEngine.Mathf.Lerp(this.minX, this.maxX, this.owner.curva_no.Evaluate(this.t));
						this.position = this.target.transform.localPosition;
						this.position.x = this.x;
						this.target.transform.localPosition = this.position;
						this.t += 0.03f;
						break;
					default:
						// Started before the wobble, so both coroutines run side by side on the
						// same target.
						this.owner.StartCoroutine(this.owner.ANIMAR_BOTON_I(this.target, this.z));
						// owner.animar_no stays true for the whole wobble and is cleared only
						// after the last step.
						this.owner.animar_no = true;
						this.minX = this.size * 0.98f;
						this.maxX = this.size * 1.02f;
						this.t = 0;
						break;
				}
				// With a step of 0.03 and the test t < 1, the position is set about 34 times (t =
				// 0 … 0.99).
				if (this.t < 1)
				{
					return this.Yield(2, new UnityEngine.WaitForSeconds(0.01f));
				}
				this.owner.animar_no = false;
				YieldDefault(1);
				return false;
			}
		}
	}
	
	/// <summary>
	/// Slides the font panel GO_FUENTE vertically in the direction chosen by INPUT_A.font_pag.
	/// </summary>
	[System.Serializable]
	internal sealed class pag_FONT_generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal INPUT_A owner;
		
		public pag_FONT_generator(INPUT_A self_)
		{
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new pag_FONT_enumerator(this.owner);
		}
		
		[System.Serializable]
		internal sealed class pag_FONT_enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Curve built once in setup and evaluated each step for the panel's local y.
			/// </summary>
			internal UnityEngine.AnimationCurve curve;
			
			internal float t;
			
			internal float y;
			
			internal UnityEngine.Vector3 position;
			
			internal INPUT_A owner;
			
			public pag_FONT_enumerator(INPUT_A self_)
			{
				this.owner = self_;
			}
			
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						this.y = this.curve.Evaluate(this.t);
						this.position = this.owner.GO_FUENTE.transform.localPosition;
						this.position.y = this.y;
						this.owner.GO_FUENTE.transform.localPosition = this.position;
						this.t += 0.025f;
						break;
					default:
						this.curve = null;
						// On page 1 the panel goes from y 0 up to 6.8; on any other page value it
						// goes from 6.8 down to 0.
						if (INPUT_A.font_pag == 1)
						{
							this.curve = this.owner.crearcurva(0f, 6.8f, 1);
						}
						else
						{
							this.curve = this.owner.crearcurva(6.8f, 0f, 1);
						}
						this.t = 0;
						break;
				}
				// t grows by 0.025 until it reaches 1.025, so there are about 41 steps ending at t
				// = 1.0, each 0.01 s apart.
				if (this.t < 1.025f)
				{
					return this.Yield(2, new UnityEngine.WaitForSeconds(0.01f));
				}
				YieldDefault(1);
				return false;
			}
		}
	}
	
	/// <summary>
	/// Opens the side menu and slides it in from x -12 to -5. The menu object is created on the
	/// first run and reactivated on later runs.
	/// </summary>
	[System.Serializable]
	internal sealed class mostrar_menu_generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal INPUT_A owner;
		
		public mostrar_menu_generator(INPUT_A self_)
		{
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new mostrar_menu_enumerator(this.owner);
		}
		
		[System.Serializable]
		internal sealed class mostrar_menu_enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.AnimationCurve curve;
			
			internal float t;
			
			internal float x;
			
			internal UnityEngine.Vector3 position;
			
			internal INPUT_A owner;
			
			public mostrar_menu_enumerator(INPUT_A self_)
			{
				this.owner = self_;
			}
			
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						this.x = this.curve.Evaluate(this.t);
						this.position = this.owner.GO_MENU.transform.localPosition;
						this.position.x = this.x;
						this.owner.GO_MENU.transform.localPosition = this.position;
						this.t += 0.025f;
						break;
					default:
						// TIENES_MENU marks that GO_MENU already points to a scene instance.
						if (!this.owner.TIENES_MENU)
						{
							this.owner.TIENES_MENU = true;
							// The clone replaces the owner's GO_MENU reference, so later runs and
							// ocultar_menu act on this instance and not on the original it was
							// copied from.
							this.owner.GO_MENU = UnityEngine.Object.Instantiate(this.owner.GO_MENU, new UnityEngine.Vector3(-12f, 0.15f, 0f), UnityEngine.Quaternion.identity);
						}
						else
						{
							this.owner.GO_MENU.SetActive(true);
						}
						// The menu's loading counter and INPUT_A.en_menu are set before the slide
						// starts, so they already hold while the menu is still moving.
						MENU_JS.CARGANDOMENU = 0;
						INPUT_A.en_menu = true;
						// Curve from x -12 to -5; with steps of 0.025 there are about 41 moves.
						this.curve = this.owner.crearcurva(-12f, -5f, 1);
						this.t = 0;
						break;
				}
				if (this.t < 1.025f)
				{
					return this.Yield(2, new UnityEngine.WaitForSeconds(0.01f));
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Slides the menu from x -5 back to -12 and then deactivates it. This is the reverse of
	/// mostrar_menu.
	/// </summary>
	[System.Serializable]
	internal sealed class ocultar_menu_generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal INPUT_A owner;
		
		public ocultar_menu_generator(INPUT_A self_)
		{
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new ocultar_menu_enumerator(this.owner);
		}
		
		[System.Serializable]
		internal sealed class ocultar_menu_enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.AnimationCurve curve;
			
			internal float t;
			
			internal float x;
			
			internal UnityEngine.Vector3 position;
			
			internal INPUT_A owner;
			
			public ocultar_menu_enumerator(INPUT_A self_)
			{
				this.owner = self_;
			}
			
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						this.x = this.curve.Evaluate(this.t);
						this.position = this.owner.GO_MENU.transform.localPosition;
						this.position.x = this.x;
						this.owner.GO_MENU.transform.localPosition = this.position;
						this.t += 0.025f;
						break;
					default:
						// The header state is chosen before the slide: 1 when INPUT_A.en_archivo
						// is set, else 0.
						if (INPUT_A.en_archivo)
						{
							HEADER_JS.HEADER = 1;
						}
						else
						{
							HEADER_JS.HEADER = 0;
						}
						// The third crearcurva argument here is 2, while mostrar_menu uses 1.
						this.curve = this.owner.crearcurva(-5f, -12f, 2);
						this.t = 0;
						break;
				}
				if (this.t < 1.025f)
				{
					return this.Yield(2, new UnityEngine.WaitForSeconds(0.01f));
				}
				// en_menu stays true for the whole slide and is cleared only once the menu has
				// stopped, just before it is deactivated.
				INPUT_A.en_menu = false;
				this.owner.GO_MENU.SetActive(false);
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Moves the camera down to the sheet/style area, from local y 0 to -5.75, after marking the
	/// current sheet page and playing a sound.
	/// </summary>
	[System.Serializable]
	internal sealed class mostrar_style_generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal INPUT_A owner;
		
		public mostrar_style_generator(INPUT_A self_)
		{
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new mostrar_style_enumerator(this.owner);
		}
		
		[System.Serializable]
		internal sealed class mostrar_style_enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.AnimationCurve curve;
			
			internal float t;
			
			internal float y;
			
			internal UnityEngine.Vector3 position;
			
			internal INPUT_A owner;
			
			public mostrar_style_enumerator(INPUT_A self_)
			{
				this.owner = self_;
			}
			
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						this.y = this.curve.Evaluate(this.t);
						this.position = this.owner.mycamera.transform.localPosition;
						this.position.y = this.y;
						this.owner.mycamera.transform.localPosition = this.position;
						this.t += 0.04f;
						break;
					default:
						// Marks the page at index hoja_pag; that index must be within en_pag_hoja.
						INPUT_A.en_pag_hoja[INPUT_A.hoja_pag] = true;
						// The custom icon component is disabled for as long as the camera is in
						// the sheet area; this routine does not enable it again.
						this.owner.ICONO_CUSTOM.enabled = false;
						// The sound plays as its own coroutine, so the camera move starts without
						// waiting for it.
						this.owner.StartCoroutine(sound.sonido(2));
						INPUT_A.en_hojas = true;
						this.curve = this.owner.crearcurva(0f, -5.75f, 1);
						this.t = 0;
						break;
				}
				// Camera steps use 0.04, giving about 26 moves (t = 0 … 1.0) at 0.01 s intervals.
				if (this.t < 1.04f)
				{
					return this.Yield(2, new UnityEngine.WaitForSeconds(0.01f));
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Moves the camera from local y 14 down to 5.5, which reverses mostrar_custom.
	/// </summary>
	[System.Serializable]
	internal sealed class ocultar_custom_generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal INPUT_A owner;
		
		public ocultar_custom_generator(INPUT_A self_)
		{
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new ocultar_custom_enumerator(this.owner);
		}
		
		[System.Serializable]
		internal sealed class ocultar_custom_enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.AnimationCurve curve;
			
			internal float t;
			
			internal float y;
			
			internal UnityEngine.Vector3 position;
			
			internal INPUT_A owner;
			
			public ocultar_custom_enumerator(INPUT_A self_)
			{
				this.owner = self_;
			}
			
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						this.y = this.curve.Evaluate(this.t);
						this.position = this.owner.mycamera.transform.localPosition;
						this.position.y = this.y;
						this.owner.mycamera.transform.localPosition = this.position;
						this.t += 0.04f;
						break;
					default:
						// The page flag uses an offset of two, so iman_pag + 2 must be a valid
						// index into en_pag_iman.
						INPUT_A.en_pag_iman[INPUT_A.iman_pag + 2] = true;
						// The move starts at 14, the end point of mostrar_custom.
						this.curve = this.owner.crearcurva(14f, 5.5f, 1);
						this.t = 0;
						break;
				}
				if (this.t < 1.04f)
				{
					return this.Yield(2, new UnityEngine.WaitForSeconds(0.01f));
				}
				// en_pixel is cleared only after the camera arrives, while mostrar_custom sets it
				// before moving.
				INPUT_A.en_pixel = false;
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Moves the camera from local y 5.5 up to 14 and clears the current magnet-page flag once it
	/// arrives.
	/// </summary>
	[System.Serializable]
	internal sealed class mostrar_custom_generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal INPUT_A owner;
		
		public mostrar_custom_generator(INPUT_A self_)
		{
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new mostrar_custom_enumerator(this.owner);
		}
		
		[System.Serializable]
		internal sealed class mostrar_custom_enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.AnimationCurve curve;
			
			internal float t;
			
			internal float y;
			
			internal UnityEngine.Vector3 position;
			
			internal INPUT_A owner;
			
			public mostrar_custom_enumerator(INPUT_A self_)
			{
				this.owner = self_;
			}
			
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						this.y = this.curve.Evaluate(this.t);
						this.position = this.owner.mycamera.transform.localPosition;
						this.position.y = this.y;
						this.owner.mycamera.transform.localPosition = this.position;
						this.t += 0.04f;
						break;
					default:
						// Set first, so en_pixel is already true during the move.
						INPUT_A.en_pixel = true;
						// The move starts at 5.5, which is where mostrar_imanes leaves the camera.
						this.curve = this.owner.crearcurva(5.5f, 14f, 1);
						this.t = 0;
						break;
				}
				if (this.t < 1.04f)
				{
					return this.Yield(2, new UnityEngine.WaitForSeconds(0.01f));
				}
				// Uses the same offset index as ocultar_custom, which sets this flag back to true.
				INPUT_A.en_pag_iman[INPUT_A.iman_pag + 2] = false;
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Moves the camera from local y 0 up to 5.5 to show the magnet pages, and sets the flags that
	/// mark that screen.
	/// </summary>
	[System.Serializable]
	internal sealed class mostrar_imanes_generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal INPUT_A owner;
		
		public mostrar_imanes_generator(INPUT_A self_)
		{
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new mostrar_imanes_enumerator(this.owner);
		}
		
		[System.Serializable]
		internal sealed class mostrar_imanes_enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.AnimationCurve curve;
			
			internal float t;
			
			internal float y;
			
			internal UnityEngine.Vector3 position;
			
			internal INPUT_A owner;
			
			public mostrar_imanes_enumerator(INPUT_A self_)
			{
				this.owner = self_;
			}
			
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						this.y = this.curve.Evaluate(this.t);
						this.position = this.owner.mycamera.transform.localPosition;
						this.position.y = this.y;
						this.owner.mycamera.transform.localPosition = this.position;
						this.t += 0.04f;
						break;
					default:
						// As in mostrar_style, the custom icon is disabled before the move and not
						// enabled again here.
						this.owner.ICONO_CUSTOM.enabled = false;
						this.owner.StartCoroutine(sound.sonido(2));
						INPUT_A.en_imanes = true;
						INPUT_A.baliza = 1;
						// Uses the same offset-by-two index as ocultar_custom and mostrar_custom.
						INPUT_A.en_pag_iman[INPUT_A.iman_pag + 2] = true;
						// The end point of 5.5 is the start point used by mostrar_custom.
						this.curve = this.owner.crearcurva(0f, 5.5f, 1);
						this.t = 0;
						break;
				}
				if (this.t < 1.04f)
				{
					return this.Yield(2, new UnityEngine.WaitForSeconds(0.01f));
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Moves the camera from wherever it is back to x 15, y 0 along two curves, then marks the
	/// notes screen as active.
	/// </summary>
	[System.Serializable]
	internal sealed class ocultar_game_generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal INPUT_A owner;
		
		public ocultar_game_generator(INPUT_A self_)
		{
			this.owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new ocultar_game_enumerator(this.owner);
		}
		
		[System.Serializable]
		internal sealed class ocultar_game_enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// One curve per axis, both built at setup from the camera's current world position.
			/// </summary>
			internal UnityEngine.AnimationCurve curveX;
			
			internal UnityEngine.AnimationCurve curveY;
			
			internal float t;
			
			internal float x;
			
			internal UnityEngine.Vector3 positionX;
			
			internal float y;
			
			internal UnityEngine.Vector3 positionY;
			
			internal INPUT_A owner;
			
			public ocultar_game_enumerator(INPUT_A self_)
			{
				this.owner = self_;
			}
			
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						// Each step writes x, then reads the position again and writes y, so both
						// axes follow the same t.
						this.x = this.curveX.Evaluate(this.t);
						this.positionX = this.owner.mycamera.transform.localPosition;
						this.positionX.x = this.x;
						this.owner.mycamera.transform.localPosition = this.positionX;
						this.y = this.curveY.Evaluate(this.t);
						this.positionY = this.owner.mycamera.transform.localPosition;
						this.positionY.y = this.y;
						this.owner.mycamera.transform.localPosition = this.positionY;
						this.t += 0.04f;
						break;
					default:
						HEADER_JS.HEADER = 0;
						// Both curves start from the world position but are applied to the local
						// position.
						this.curveX = this.owner.crearcurva(this.owner.mycamera.transform.position.x, 15f, 2);
						this.curveY = this.owner.crearcurva(this.owner.mycamera.transform.position.y, 0f, 2);
						this.t = 0;
						break;
				}
				if (this.t < 1.04f)
				{
					return this.Yield(2, new UnityEngine.WaitForSeconds(0.01f));
				}
				// The screen flags change only after the move has finished.
				INPUT_A.en_game = false;
				INPUT_A.en_notas = true;
				// The world position is set exactly once the move ends, so any leftover from the
				// last curve step is removed and z is set to -10.
				this.owner.mycamera.transform.position = new UnityEngine.Vector3(15f, 0f, -10.0f);
				YieldDefault(1);
				return false;
			}
		}
	}

	[System.Serializable]
	internal sealed partial class mostrar_game_generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal INPUT_A owner;
		
		public mostrar_game_generator(INPUT_A self_)
		{
			this.owner = self_;
		}
		
		/// <summary>
		/// Each call returns a new enumerator with its own curves and t.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new mostrar_game_enumerator(this.owner);
		}
		
		[System.Serializable]
		internal sealed partial class mostrar_game_enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Per-run curves and positions for the x and y axes, held across resumptions and laid
			/// out like those in ocultar_game.
			/// </summary>
			internal UnityEngine.AnimationCurve curveX;
			
			internal UnityEngine.AnimationCurve curveY;
			
			internal float t;
			
			internal float x;
			
			internal UnityEngine.Vector3 positionX;
			
			internal float y;
			
			internal UnityEngine.Vector3 positionY;
			
			internal INPUT_A owner;
			
			/// <summary>
			/// Only the owner is passed in; all other fields start at their default values for
			/// every new run.
			/// </summary>
			public mostrar_game_enumerator(INPUT_A self_)
			{
				this.owner = self_;
			}
		}
	}
}
