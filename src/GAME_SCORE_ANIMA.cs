/*
 * Flies a score marker from where it spawned to a fixed corner along curva, then credits the game:
 * mode 0 adds PUNTOS as points, mode 1 adds one dirt.
 */
using UnityEngine;

[System.Serializable]
public class GAME_SCORE_ANIMA : MonoBehaviour
{
	public AnimationCurve curva;
	public int PUNTOS;
	public int MODO;
	public GAME_LED_P GO_PUNTOS;
	private float vel;
	private float vel2;
	private float inter;
	private float pos_x;
	private float pos_y;
	private Vector2 v2;
	public GAME_SCORE_ANIMA()
	{
		vel = 0.04f;
		vel2 = 0.001f;
	}
	public virtual void Start()
	{
		v2 = transform.localPosition;
		if (MODO == 0)
		{
			pos_x = -0.742f;
			pos_y = 1.218f;
		}
		if (MODO == 1)
		{
			pos_x = 1.223f;
			pos_y = 1.218f;
		}
		vel = UnityEngine.Random.Range(0.05f, 0.07f);
		GAME_LED_P.numero = PUNTOS;
		InvokeRepeating("MOVE2", 0, 0.01f);
	}
	public virtual void MOVE2()
	{
		transform.localPosition = Vector2.Lerp(v2, new Vector2(pos_x, pos_y), curva.Evaluate(inter));
		inter += 0.01f;
		// inter grows 0.01 per call, so about 100 calls; then the repeat stops before the score is
		// credited and the marker is destroyed.
		if (!(inter < 1))
		{
			CancelInvoke();
			if (MODO == 0)
			{
				GAME_SCORE.sumarpuntos(PUNTOS);
			}
			if (MODO == 1)
			{
				GAME_SCORE.sumarsucio();
			}
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	public virtual void Main()
	{
	}
}
