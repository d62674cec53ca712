/*
 * Handles one tap as a resumable state machine. The tapped screen point (owner.miraton) is raycast
 * first through Camera.main and, if no branch there claims the tap, through owner.mycamera. Each
 * hit collider's name is split at '_' into a category and an action, and that pair chooses the
 * shop, offer, tutorial, pause, sound or game call to make. The ray, hit info and name are stored
 * in owner fields, so a second-camera hit overwrites those from the main pass. Two branches wait
 * on a WaitForSeconds and resume in case 2 or 3, and unclaimed taps end by setting
 * INPUT_A.pulsando_ice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;


public partial class INPUT_A : MonoBehaviour
{
	internal sealed partial class input_game_generator : GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class input_game_enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// The whole tap is handled in one call unless a branch calls Yield. That hands back a
			/// WaitForSeconds, and the next MoveNext resumes in the matching case. Case 1 is the
			/// finished state that fin_toque sets.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					// Resumed 0.1 s after the VERADSSESION button: it raises inter, stores KEY_6_4
					// as 1 and starts hiding the panel.
					case 2:
						global::BANNER_ADAPTER.inter = true;
						PlayerPrefs.SetInt("KEY_6_4", 1);
						this.owner.StartCoroutine(this.owner.panel_JS.ocultar_panel());
						this.touch_main = true;
						// Setting touch_main before going on to rayo_camara stops the second camera's
						// raycast from running again on the tap that caused the wait.
						return this.rayo_camara();
					// Resumed 0.3 s after the second-camera GAME_CONTINUAR tap, which set svar1
					// first. continuarjuego runs only after that delay, and the tap then ends
					// without another raycast.
					case 3:
						this.owner.GAME.continuarjuego();
						return this.fin_toque();
				}

				// touch_main records whether a hit on the main camera already handled the tap. While
				// it stays false, rayo_camara tests the same screen point against mycamera.
				this.touch_main = false;
				this.owner.ray = Camera.main.ScreenPointToRay(this.owner.miraton);
				if (Physics.Raycast(this.owner.ray, out this.owner.rayHitInfo))
				{
					// Adding the name to string.Empty through the Boo runtime gives the collider's
					// name as a string.
					this.owner.queHeTocado = RuntimeServices.op_Addition(string.Empty, this.owner.rayHitInfo.collider.gameObject.name);
					// The name must contain '_', because index 1 is read without a check.
					// 'BUTTON_VOLVER' gives genero_main 'BUTTON' and accion_main 'VOLVER'. For a
					// name with two underscores, the third part is ignored.
					this.split_main = this.owner.queHeTocado.Split("_"[0]);
					this.genero_main = this.split_main[0];
					this.accion_main = this.split_main[1];
					string caso_main = this.genero_main;
					if (caso_main == "TIENDA")
					{
						// TIENDA hits only claim the tap, so nothing on the second camera reacts
						// to it.
						this.touch_main = true;
					}
					else
					{
						if (caso_main == "oferta")
						{
							// Any offer action, including one not listed here, claims the tap at
							// the end of this branch.
							string boton_oferta = this.accion_main;
							if (boton_oferta == "CRUZ")
							{
								this.owner.OFERTA.cerraroferta();
							}
							else if (boton_oferta == "REALTIENDA")
							{
								this.owner.OFERTA.cerraroferta();
								if (GESTION_JS.TUTOS == true)
									this.owner.StartCoroutine(this.owner.TUTORIAL.mostrar_tuto(1, 19));
								// Works as a toggle on en_realtienda. If the store is open, it
								// restores the saved header and hides the store. Otherwise it
								// plays sound 19, raises the flag, hides the menu and panel if
								// they are shown, then shows the store.
								if (INPUT_A.en_realtienda)
								{
									HEADER_JS.HEADER = this.owner.record_header;
									this.owner.StartCoroutine(this.owner.ocultar_realtienda());
								}
								else
								{
									this.owner.StartCoroutine(sound.sonido(19));
									INPUT_A.en_realtienda = true;
									if (INPUT_A.en_menu == true)
										this.owner.StartCoroutine(this.owner.ocultar_menu());
									if (INPUT_A.en_panel)
										this.owner.StartCoroutine(this.owner.panel_JS.ocultar_panel());
									this.owner.StartCoroutine(this.owner.mostrar_realtienda());
								}
							}
							this.touch_main = true;
						}
						else if (caso_main == "ADS")
						{
							global::BANNER_ADAPTER.sadmob = 1;
							this.owner.GAME.mostrarpause(true);
							this.owner.mostrarelpanel(4);
							this.touch_main = true;
						}
						else if (caso_main == "TUTO")
						{
							this.owner.TUTORIAL.clickfuera = true;
							this.touch_main = true;
						}
						else if (caso_main == "TUTOEXIT")
						{
							this.owner.TUTORIAL.ocultar_tuto();
							this.touch_main = true;
						}
						else if (caso_main == "BUTTON")
						{
							// Button actions not matched below leave touch_main false, so the same
							// tap is tried again on mycamera, which has its own BUTTON cases.
							this.boton_main = this.accion_main;
							// Yield sets the state to 2, so this tap continues in case 2 after 0.1
							// s. sverbaner is cleared before the wait.
							if (this.boton_main == "VERADSSESION")
							{
								global::BANNER_ADAPTER.sverbaner = false;
								return Yield(2, new WaitForSeconds(0.1f));
							}
							else if (this.boton_main == "VOLVER-T")
							{
								this.owner.StartCoroutine(sound.sonido(9));
								HEADER_JS.HEADER = this.owner.record_header;
								this.owner.StartCoroutine(this.owner.ocultar_realtienda());
								this.touch_main = true;
							}
							else if (this.boton_main == "REALTIENDA")
							{
								if (GESTION_JS.TUTOS == true)
									this.owner.StartCoroutine(this.owner.TUTORIAL.mostrar_tuto(1, 19));
								// Unlike the offer version, closing the store here also starts
								// mostrar_game, and opening it does not hide the menu.
								if (INPUT_A.en_realtienda)
								{
									HEADER_JS.HEADER = this.owner.record_header;
									this.owner.StartCoroutine(this.owner.ocultar_realtienda());
									this.owner.StartCoroutine(this.owner.mostrar_game());
								}
								else
								{
									this.owner.StartCoroutine(sound.sonido(19));
									INPUT_A.en_realtienda = true;
									if (INPUT_A.en_panel)
										this.owner.StartCoroutine(this.owner.panel_JS.ocultar_panel());
									this.owner.StartCoroutine(this.owner.mostrar_realtienda());
								}
								this.touch_main = true;
							}
							else if (this.boton_main == "SALIRPANEL")
							{
								PlayerPrefs.DeleteKey("NOTA_ABIERTA");
								this.owner.StartCoroutine(this.owner.ANIMAR_BOTON_I(this.owner.rayHitInfo.collider.gameObject,this.owner.rayHitInfo.collider.gameObject.transform.localScale.z));
								this.owner.StartCoroutine(sound.sonido(9));
								this.owner.StartCoroutine(this.owner.panel_JS.ocultar_panel());
								this.touch_main = true;
							}
							else if (this.boton_main == "SEGUIR")
							{
								this.touch_main = true;
								this.owner.GAME.mostrarpause(false);
							}
							else if (this.boton_main == "VOLVER")
							{
								// With status not 0, VOLVER toggles mostrarpause. With status 0,
								// it animates the button and starts ocultar_game unless
								// BLOCK_HEADER is set.
								if (GAME_ICE.status != 0)
								{
									if (!GAME_ICE.ENPAUSE)
										this.owner.GAME.mostrarpause(true);
									else
										this.owner.GAME.mostrarpause(false);


								}
								else
								{
									this.owner.StartCoroutine(this.owner.ANIMAR_BOTON_I(this.owner.rayHitInfo.collider.gameObject,this.owner.rayHitInfo.collider.gameObject.transform.localScale.z));
									if (!HEADER_JS.BLOCK_HEADER)
										this.owner.StartCoroutine(this.owner.ocultar_game());
								}
								this.touch_main = true;
							}
							else if (this.boton_main == "SOUNDGAME")
							{
								// Toggles by parity. A stored 0 becomes 1, which is odd, so audio
								// is switched off, the value stays 1 and the button fades to alpha
								// 0.5. A stored 1 becomes 2, which is even, so audio is switched
								// back on, the value resets to 0 and alpha returns to 1. A stored
								// 0 therefore means sound on.
								VAR_STATIC.SOUNDGAME++;
								if (VAR_STATIC.SOUNDGAME % 2 == 0)
								{
									this.owner.audiogame.SetActive(true);
									VAR_STATIC.SOUNDGAME = 0;
									alfa_con_sonido = 1;
									color_con_sonido = ((SpriteRenderer)this.owner.rayHitInfo.collider.gameObject.GetComponent(typeof(SpriteRenderer))).color;
									color_con_sonido.a = alfa_con_sonido;
									((SpriteRenderer)this.owner.rayHitInfo.collider.gameObject.GetComponent(typeof(SpriteRenderer))).color = color_con_sonido;
								}
								else
								{
									this.owner.audiogame.SetActive(false);
									VAR_STATIC.SOUNDGAME = 1;
									alfa_sin_sonido = 0.5f;
									color_sin_sonido = ((SpriteRenderer)this.owner.rayHitInfo.collider.gameObject.GetComponent(typeof(SpriteRenderer))).color;
									color_sin_sonido.a = alfa_sin_sonido;
									((SpriteRenderer)this.owner.rayHitInfo.collider.gameObject.GetComponent(typeof(SpriteRenderer))).color = color_sin_sonido;
								}
								// Only the normalised value, 0 or 1, is written under SOUNDGAME.
								PlayerPrefs.SetInt("SOUNDGAME", VAR_STATIC.SOUNDGAME);
								this.touch_main = true;
							}
						}
					}
				}

				// Reached whether or not a main-camera branch ran. The touch_main check inside
				// rayo_camara decides whether the second raycast happens.
				return this.rayo_camara();
			}

			/// <summary>
			/// The second pass runs only when no main-camera branch claimed the tap, repeating the
			/// same name split against mycamera. Every path except GAME_CONTINUAR ends in
			/// fin_toque.
			/// </summary>
			private bool rayo_camara()
			{
				if (!this.touch_main)
				{
					this.owner.ray = this.owner.mycamera.ScreenPointToRay(this.owner.miraton);
					if (Physics.Raycast(this.owner.ray, out this.owner.rayHitInfo))
					{
						this.owner.queHeTocado = RuntimeServices.op_Addition(string.Empty, this.owner.rayHitInfo.collider.gameObject.name);
						this.split = this.owner.queHeTocado.Split("_"[0]);
						this.genero = this.split[0];
						this.accion = this.split[1];
						string caso = this.genero;
						// URL, FICHA and RANKING hits leave touch_main false, so fin_toque still
						// sets pulsando_ice after them.
						if (caso == "URL")
						{
							// IDIOMA 1 opens URL_BLOG_es, and any other value opens URL_BLOG_en.
							if (VAR_STATIC.IDIOMA == 1)
								Application.OpenURL(VAR_STATIC.URL_BLOG_es);
							else
								Application.OpenURL(VAR_STATIC.URL_BLOG_en);
						}
						else
						{
							if (caso == "REALTIENDA")
							{
								this.owner.StartCoroutine(this.owner.ANIMAR_BOTON_I(this.owner.rayHitInfo.collider.gameObject,this.owner.rayHitInfo.collider.gameObject.transform.localScale.z));
								// The action part of the name goes to CS_ADAPTER.consume
								// unchanged, right after the button animation starts.
								CS_ADAPTER.consume(this.accion);
								this.touch_main = true;
							}
							else
							{
								if (caso == "BUTTON")
								{
									this.boton = this.accion;
									if (this.boton == "VERINFO1")
									{
										// When timeScale is 0, mostrarpause(false) is called
										// before the tutorial page is started.
										if (Time.timeScale == 0)
											this.owner.GAME.mostrarpause(false);
										this.owner.StartCoroutine(this.owner.TUTORIAL.mostrar_tuto_game(2));
										this.touch_main = true;
									}
									else if (this.boton == "VERINFO2")
									{
										if (Time.timeScale == 0)
											this.owner.GAME.mostrarpause(false);
										this.owner.StartCoroutine(this.owner.TUTORIAL.mostrar_tuto_game(3));
										this.touch_main = true;
									}
									else if (this.boton == "SEGUIR")
									{
										sound.sonidosologame(18);
										this.touch_main = true;
										this.owner.GAME.mostrarpause(false);
									}
									else if (this.boton == "VOLVER")
									{
										sound.sonidosologame(18);
										this.touch_main = true;
										// Unlike the main-camera VOLVER, a press here while
										// ENPAUSE is set calls mostrarpause(false) and then
										// gameoverjuego. In a running game, two presses therefore
										// pause it and then end it.
										if (GAME_ICE.status != 0)
										{
											if (!GAME_ICE.ENPAUSE)
												this.owner.GAME.mostrarpause(true);
											else
											{
												this.owner.GAME.mostrarpause(false);
												this.owner.GAME.gameoverjuego();
											}


										}
										else
										{
											this.owner.StartCoroutine(this.owner.ANIMAR_BOTON_I(this.owner.rayHitInfo.collider.gameObject,this.owner.rayHitInfo.collider.gameObject.transform.localScale.z));
											if (!HEADER_JS.BLOCK_HEADER)
												this.owner.StartCoroutine(this.owner.ocultar_game());
										}
									}
								}
								else if (caso == "FICHA")
								{
									GAME_ICE.touchficha(this.accion);
								}
								else if (caso == "RANKING")
								{
									// parseInt turns the action text into the ranking value, so
									// RANKING_3 sets sranking to 3.
									global::BANNER_ADAPTER.sranking = UnityBuiltins.parseInt(this.accion);
								}
								else
								{

									if (caso == "GAME")
									{
										// Every GAME action claims the tap. Actions not listed
										// below set pulsando_ice directly instead.
										this.touch_main = true;
										this.boton_game = this.accion;
										if (this.boton_game == "PLAY1")
										{
											global::BANNER_ADAPTER.sverbaner = false;
											// cargar2 is cleared after the tutorial starts, so
											// further PLAY1 taps skip it while it stays false.
											if (this.owner.GAME.cargar2 == true)
											{
												this.owner.StartCoroutine(this.owner.TUTORIAL.mostrar_tuto_game(2));
												this.owner.GAME.cargar2 = false;
											}
											global::BANNER_ADAPTER.sunity = 1;
											global::BANNER_ADAPTER.sadmob = 1;
											LOG_A.analytics("GAME", "ICE", "PLAY1", 0);
											sound.sonidosologame(18);
											this.owner.GAME.cargarjuego1();
										}
										else if (this.boton_game == "PLAY2")
										{
											global::BANNER_ADAPTER.sadmob = 1;
											LOG_A.analytics("GAME", "ICE", "PLAY2", 0);
											sound.sonidosologame(18);
											this.owner.GAME.cargarjuego2();
										}
										else if (this.boton_game == "CONTINUAR")
										{
											global::BANNER_ADAPTER.sverbaner = false;
											sound.sonidosologame(18);
											LOG_A.analytics("GAME", "ICE", "ANUNCIO", 0);
											global::BANNER_ADAPTER.svar1 = 1;
											// State 3 resumes MoveNext after 0.3 s to call
											// continuarjuego, so fin_toque is deferred until then.
											return Yield(3, new WaitForSeconds(0.3f));
										}
										else if (this.boton_game == "COMPARTE")
										{
										}
										else if (this.boton_game == "VOLVER")
										{
											global::BANNER_ADAPTER.sverbaner = true;
											sound.sonidosologame(18);
											global::BANNER_ADAPTER.inter = true;
											this.owner.GAME.quitarjuego();
										}
										else if (this.boton_game == "ACABAR")
										{
											sound.sonidosologame(18);
											this.owner.GAME.acabar();
										}
										else
										{
											INPUT_A.pulsando_ice = true;
										}
									}

								}

							}

						}

					}
				}

				return this.fin_toque();
			}

			/// <summary>
			/// The final step of each finishing path. An unclaimed tap sets pulsando_ice, and
			/// YieldDefault(1) puts the enumerator in state 1, so a later MoveNext returns false at
			/// once.
			/// </summary>
			private bool fin_toque()
			{
				if (!this.touch_main)
					INPUT_A.pulsando_ice = true;

				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Each call builds a new generator holding c_long and this instance, then returns a fresh
	/// enumerator from it.
	/// </summary>
	public virtual IEnumerator input_down(bool c_long)
	{
		return new input_down_generator(c_long, this).GetEnumerator();
	}

	[Serializable]
	internal sealed partial class input_down_generator : GenericGenerator<WaitForSeconds>
	{
		internal bool c_long;

		internal INPUT_A owner;

		/// <summary>
		/// Only stores the flag and owner. Each enumeration gets a fresh input_down_enumerator
		/// holding the same two values, so the generator can be iterated more than once.
		/// </summary>
		public input_down_generator(bool c_long, INPUT_A self_)
		{
			this.c_long = c_long;
			this.owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new INPUT_A.input_down_generator.input_down_enumerator(this.c_long, this.owner);
		}

		[Serializable]
		internal sealed partial class input_down_enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Apart from c_long and owner, which the constructor sets, these fields start at their
			/// defaults of null, false or 0.
			/// </summary>
			internal bool touch_main;

			internal string[] split_main;

			internal string genero_main;

			internal string accion_main;

			internal string caso_main;

			internal string boton_oferta_main;

			internal string boton_backup_main;

			internal string boton_main;

			internal string ya;

			internal string ruta_deletefoto;

			internal System.IO.FileInfo foto_deletefoto;

			internal string ruta_recorta;

			internal System.IO.FileInfo foto_recorta;

			internal string boton_ref_main;

			internal string boton_url_main;

			internal string boton_menu_main;

			internal string[] split;

			internal string genero;

			internal string accion;

			internal string caso;

			internal string boton_menu;

			internal int pixel_custom;

			internal int pixel_imancustom;

			internal string boton_url;

			internal string boton;

			internal bool c_long;

			internal INPUT_A owner;

			public input_down_enumerator(bool c_long, INPUT_A self_)
			{
				this.c_long = c_long;
				this.owner = self_;
			}
		}
	}
}
