using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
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
			/// Resumes a tap handler that was suspended by a yield: state 2 resumes after the 0.1 s
			/// wait of VERADSSESION and state 3 after the 0.3 s wait of CONTINUAR. State 1 means
			/// the handler has already finished.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						global::BANNER_ADAPTER.inter = true;
						PlayerPrefs.SetInt("KEY_6_4", 1);
						this.xp.StartCoroutine(this.xp.panel_JS.ocultar_panel());
						this.wy = true;
						// Setting wy before going on to rayo_camara stops the second camera's
						// raycast from running again on the tap that caused the wait.
						return this.rayo_camara();
					case 3:
						// Runs only after the 0.3 s wait that follows CONTINUAR, so the flag set
						// just before that wait has had time to take effect before the game
						// continues.
						this.xp.GAME.continuarjuego();
						return this.fin_toque();
				}

				// wy records whether a hit on the main camera already handled the tap. While it
				// stays false, rayo_camara tests the same screen point against mycamera.
				this.wy = false;
				this.xp.ray = Camera.main.ScreenPointToRay(this.xp.miraton);
				if (Physics.Raycast(this.xp.ray, out this.xp.rayHitInfo))
				{
					this.xp.queHeTocado = RuntimeServices.op_Addition(string.Empty, this.xp.rayHitInfo.collider.gameObject.name);
					// Object names are split on "_" into a prefix and an action, for example
					// "BUTTON_VOLVER" gives "BUTTON" and "VOLVER". A hit name without "_" leaves
					// no index 1, so that line throws.
					this.wz = this.xp.queHeTocado.Split("_"[0]);
					this.xa = this.wz[0];
					this.xb = this.wz[1];
					string a = this.xa;
					if (a == "TIENDA")
					{
						// A hit on the shop counts as handled with no action, so nothing behind it
						// reacts on the second camera.
						this.wy = true;
					}
					else
					{
						if (a == "oferta")
						{
							string index = this.xb;
							if (index == "CRUZ")
							{
								this.xp.OFERTA.cerraroferta();
							}
							else if (index == "REALTIENDA")
							{
								this.xp.OFERTA.cerraroferta();
								if (GESTION_JS.TUTOS == true)
									this.xp.StartCoroutine(this.xp.TUTORIAL.mostrar_tuto(1, 19));
								// The same shop button toggles. If the shop is open it closes and
								// the saved header is restored; otherwise the menu and panel are
								// hidden before the shop is shown.
								if (INPUT_A.en_realtienda)
								{
									HEADER_JS.HEADER = this.xp.record_header;
									this.xp.StartCoroutine(this.xp.ocultar_realtienda());
								}
								else
								{
									this.xp.StartCoroutine(sound.sonido(19));
									INPUT_A.en_realtienda = true;
									if (INPUT_A.en_menu == true)
										this.xp.StartCoroutine(this.xp.ocultar_menu());
									if (INPUT_A.en_panel)
										this.xp.StartCoroutine(this.xp.panel_JS.ocultar_panel());
									this.xp.StartCoroutine(this.xp.mostrar_realtienda());
								}
							}
							this.wy = true;
						}
						else if (a == "ADS")
						{
							global::BANNER_ADAPTER.sadmob = 1;
							this.xp.GAME.mostrarpause(true);
							this.xp.mostrarelpanel(4);
							this.wy = true;
						}
						else if (a == "TUTO")
						{
							this.xp.TUTORIAL.clickfuera = true;
							this.wy = true;
						}
						else if (a == "TUTOEXIT")
						{
							this.xp.TUTORIAL.ocultar_tuto();
							this.wy = true;
						}
						else if (a == "BUTTON")
						{
							this.xe = this.xb;
							// Yields instead of returning, so the method is called again later
							// with state 2.
							if (this.xe == "VERADSSESION")
							{
								global::BANNER_ADAPTER.sverbaner = false;
								return Yield(2, new WaitForSeconds(0.1f));
							}
							else if (this.xe == "VOLVER-T")
							{
								this.xp.StartCoroutine(sound.sonido(9));
								HEADER_JS.HEADER = this.xp.record_header;
								this.xp.StartCoroutine(this.xp.ocultar_realtienda());
								this.wy = true;
							}
							else if (this.xe == "REALTIENDA")
							{
								if (GESTION_JS.TUTOS == true)
									this.xp.StartCoroutine(this.xp.TUTORIAL.mostrar_tuto(1, 19));
								if (INPUT_A.en_realtienda)
								{
									HEADER_JS.HEADER = this.xp.record_header;
									this.xp.StartCoroutine(this.xp.ocultar_realtienda());
									this.xp.StartCoroutine(this.xp.mostrar_game());
								}
								else
								{
									this.xp.StartCoroutine(sound.sonido(19));
									INPUT_A.en_realtienda = true;
									if (INPUT_A.en_panel)
										this.xp.StartCoroutine(this.xp.panel_JS.ocultar_panel());
									this.xp.StartCoroutine(this.xp.mostrar_realtienda());
								}
								this.wy = true;
							}
							else if (this.xe == "SALIRPANEL")
							{
								PlayerPrefs.DeleteKey("NOTA_ABIERTA");
								this.xp.StartCoroutine(this.xp.ANIMAR_BOTON_I(this.xp.rayHitInfo.collider.gameObject,this.xp.rayHitInfo.collider.gameObject.transform.localScale.z));
								this.xp.StartCoroutine(sound.sonido(9));
								this.xp.StartCoroutine(this.xp.panel_JS.ocultar_panel());
								this.wy = true;
							}
							else if (this.xe == "SEGUIR")
							{
								this.wy = true;
								this.xp.GAME.mostrarpause(false);
							}
							else if (this.xe == "VOLVER")
							{
								// A status other than 0 is treated as a running game, where VOLVER
								// only toggles pause. With status 0 the game screen is hidden,
								// unless the header is blocked.
								if (GAME_ICE.status != 0)
								{
									if (!GAME_ICE.ENPAUSE)
										this.xp.GAME.mostrarpause(true);
									else
										this.xp.GAME.mostrarpause(false);


								}
								else
								{
									this.xp.StartCoroutine(this.xp.ANIMAR_BOTON_I(this.xp.rayHitInfo.collider.gameObject,this.xp.rayHitInfo.collider.gameObject.transform.localScale.z));
									if (!HEADER_JS.BLOCK_HEADER)
										this.xp.StartCoroutine(this.xp.ocultar_game());
								}
								this.wy = true;
							}
							else if (this.xe == "SOUNDGAME")
							{
								VAR_STATIC.SOUNDGAME++;
								// The counter alternates between odd and even. On even the sound
								// is turned on and the counter is reset to 0; on odd it is turned
								// off and set to 1. The stored value is therefore always 0 for on
								// or 1 for off, and the button sprite's alpha is 1 or 0.5 to
								// match.
								if (VAR_STATIC.SOUNDGAME % 2 == 0)
								{
									this.xp.audiogame.SetActive(true);
									VAR_STATIC.SOUNDGAME = 0;
									var tmp1 = 1;
									xl = tmp1;
									var tmp2 = ((SpriteRenderer)this.xp.rayHitInfo.collider.gameObject.GetComponent(typeof(SpriteRenderer))).color;
									xm = tmp2;
									var ratio = xl;
									xm.a = ratio;
									((SpriteRenderer)this.xp.rayHitInfo.collider.gameObject.GetComponent(typeof(SpriteRenderer))).color = xm;
								}
								else
								{
									this.xp.audiogame.SetActive(false);
									VAR_STATIC.SOUNDGAME = 1;
									var tmp5= 0.5f;
									xn = tmp5;
									var tmp6 = ((SpriteRenderer)this.xp.rayHitInfo.collider.gameObject.GetComponent(typeof(SpriteRenderer))).color;
									xo = tmp6;
									var ratio2 = xn;
									xo.a = ratio2;
									((SpriteRenderer)this.xp.rayHitInfo.collider.gameObject.GetComponent(typeof(SpriteRenderer))).color = xo;
								}
								// Saved after the toggle, so the state is kept between sessions.
								PlayerPrefs.SetInt("SOUNDGAME", VAR_STATIC.SOUNDGAME);
								this.wy = true;
							}
						}
					}
				}

				// Reached whether or not a main-camera branch ran. The wy check inside rayo_camara
				// decides whether the second raycast happens.
				return this.rayo_camara();
			}

			/// <summary>
			/// Second pass, using the screen point on mycamera. It handles links, purchases, game
			/// buttons, tiles and ranking.
			/// </summary>
			private bool rayo_camara()
			{
				if (!this.wy)
				{
					this.xp.ray = this.xp.mycamera.ScreenPointToRay(this.xp.miraton);
					if (Physics.Raycast(this.xp.ray, out this.xp.rayHitInfo))
					{
						this.xp.queHeTocado = RuntimeServices.op_Addition(string.Empty, this.xp.rayHitInfo.collider.gameObject.name);
						this.xf = this.xp.queHeTocado.Split("_"[0]);
						this.xg = this.xf[0];
						this.xh = this.xf[1];
						string a2 = this.xg;
						if (a2 == "URL")
						{
							if (VAR_STATIC.IDIOMA == 1)
								Application.OpenURL(VAR_STATIC.URL_BLOG_es);
							else
								Application.OpenURL(VAR_STATIC.URL_BLOG_en);
						}
						else
						{
							if (a2 == "REALTIENDA")
							{
								this.xp.StartCoroutine(this.xp.ANIMAR_BOTON_I(this.xp.rayHitInfo.collider.gameObject,this.xp.rayHitInfo.collider.gameObject.transform.localScale.z));
								// The text after "REALTIENDA_" is passed on as the identifier to
								// consume.
								CS_ADAPTER.consume(this.xh);
								this.wy = true;
							}
							else
							{
								if (a2 == "BUTTON")
								{
									this.xi = this.xh;
									if (this.xi == "VERINFO1")
									{
										// A time scale of 0 is treated as paused, so the pause is
										// cleared before the in-game tutorial is shown.
										if (Time.timeScale == 0)
											this.xp.GAME.mostrarpause(false);
										this.xp.StartCoroutine(this.xp.TUTORIAL.mostrar_tuto_game(2));
										this.wy = true;
									}
									else if (this.xi == "VERINFO2")
									{
										if (Time.timeScale == 0)
											this.xp.GAME.mostrarpause(false);
										this.xp.StartCoroutine(this.xp.TUTORIAL.mostrar_tuto_game(3));
										this.wy = true;
									}
									else if (this.xi == "SEGUIR")
									{
										sound.sonidosologame(18);
										this.wy = true;
										this.xp.GAME.mostrarpause(false);
									}
									else if (this.xi == "VOLVER")
									{
										sound.sonidosologame(18);
										this.wy = true;
										if (GAME_ICE.status != 0)
										{
											// In a running game the first VOLVER pauses it; a
											// VOLVER while paused unpauses it and then ends it
											// with game over.
											if (!GAME_ICE.ENPAUSE)
												this.xp.GAME.mostrarpause(true);
											else
											{
												this.xp.GAME.mostrarpause(false);
												this.xp.GAME.gameoverjuego();
											}


										}
										else
										{
											this.xp.StartCoroutine(this.xp.ANIMAR_BOTON_I(this.xp.rayHitInfo.collider.gameObject,this.xp.rayHitInfo.collider.gameObject.transform.localScale.z));
											if (!HEADER_JS.BLOCK_HEADER)
												this.xp.StartCoroutine(this.xp.ocultar_game());
										}
									}
								}
								else if (a2 == "FICHA")
								{
									GAME_ICE.touchficha(this.xh);
								}
								else if (a2 == "RANKING")
								{
									// parseInt reads the numeric suffix of the name, for example
									// "RANKING_3" gives 3.
									global::BANNER_ADAPTER.sranking = UnityBuiltins.parseInt(this.xh);
								}
								else
								{

									if (a2 == "GAME")
									{
										this.wy = true;
										this.xk = this.xh;
										if (this.xk == "PLAY1")
										{
											global::BANNER_ADAPTER.sverbaner = false;
											// The in-game tutorial appears only on the first PLAY1
											// while cargar2 is true; the flag is then cleared.
											if (this.xp.GAME.cargar2 == true)
											{
												this.xp.StartCoroutine(this.xp.TUTORIAL.mostrar_tuto_game(2));
												this.xp.GAME.cargar2 = false;
											}
											global::BANNER_ADAPTER.sunity = 1;
											global::BANNER_ADAPTER.sadmob = 1;
											LOG_A.analytics("GAME", "ICE", "PLAY1", 0);
											sound.sonidosologame(18);
											this.xp.GAME.cargarjuego1();
										}
										else if (this.xk == "PLAY2")
										{
											global::BANNER_ADAPTER.sadmob = 1;
											LOG_A.analytics("GAME", "ICE", "PLAY2", 0);
											sound.sonidosologame(18);
											this.xp.GAME.cargarjuego2();
										}
										else if (this.xk == "CONTINUAR")
										{
											global::BANNER_ADAPTER.sverbaner = false;
											sound.sonidosologame(18);
											LOG_A.analytics("GAME", "ICE", "ANUNCIO", 0);
											global::BANNER_ADAPTER.svar1 = 1;
											// Suspends with state 3; the game continues after 0.3
											// s.
											return Yield(3, new WaitForSeconds(0.3f));
										}
										else if (this.xk == "COMPARTE")
										{
										}
										else if (this.xk == "VOLVER")
										{
											global::BANNER_ADAPTER.sverbaner = true;
											sound.sonidosologame(18);
											global::BANNER_ADAPTER.inter = true;
											this.xp.GAME.quitarjuego();
										}
										else if (this.xk == "ACABAR")
										{
											sound.sonidosologame(18);
											this.xp.GAME.acabar();
										}
										else
										{
											// Any GAME action not listed here marks the ice game
											// as being pressed.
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
			/// Common end of every tap path. If nothing handled the tap, it is passed on as a press
			/// to the ice game. The enumerator is then closed with state 1.
			/// </summary>
			private bool fin_toque()
			{
				if (!this.wy)
					INPUT_A.pulsando_ice = true;

				YieldDefault(1);
				return false;
			}
		}
	}

	public virtual IEnumerator input_down(bool c_long)
	{
		return new input_down_generator(c_long, this).GetEnumerator();
	}

	[Serializable]
	internal sealed partial class input_down_generator : GenericGenerator<WaitForSeconds>
	{
		internal bool xq;

		internal INPUT_A xr;

		/// <summary>
		/// Only stores the flag and owner. Each enumeration gets a fresh input_down_enumerator holding the same two
		/// values, so the generator can be iterated more than once.
		/// </summary>
		public input_down_generator(bool c_long, INPUT_A self_)
		{
			this.xq = c_long;
			this.xr = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new INPUT_A.input_down_generator.input_down_enumerator(this.xq, this.xr);
		}

		[Serializable]
		internal sealed partial class input_down_enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal bool xs;

			internal string[] xt;

			internal string xu;

			internal string xv;

			internal string xw;

			internal string xx;

			internal string xy;

			internal string xz;

			internal string ya;

			internal string yb;

			internal System.IO.FileInfo yc;

			internal string yd;

			internal System.IO.FileInfo ye;

			internal string yf;

			internal string yg;

			internal string yh;

			internal string[] yi;

			internal string yj;

			internal string yk;

			internal string yl;

			internal string ym;

			internal int yn;

			internal int yo;

			internal string yp;

			internal string yq;

			internal bool yr;

			internal INPUT_A ys;

			public input_down_enumerator(bool c_long, INPUT_A self_)
			{
				this.yr = c_long;
				this.ys = self_;
			}
		}
	}
}
