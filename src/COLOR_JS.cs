/*
 * Tints its sprite with the color for ID_COLOR, then each frame shows GO_CHECK only while
 * INPUT_A.OPEN_color equals ID_COLOR.
 */
using Boo.Lang.Runtime;
[System.Serializable]
public class COLOR_JS : UnityEngine.MonoBehaviour
{
	public int ID_COLOR;
	public UnityEngine.GameObject GO_CHECK;
	private int color_open;
	public bool VISIBLE;

	public COLOR_JS() 
	{
		VISIBLE = true;
	}

	public virtual void  Start()
	{
		(( UnityEngine.SpriteRenderer)this.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = COLOR_ARRAY.SELECT(ID_COLOR);
	}

	public virtual void  Update()
	{
		// Acts only when the value changes. color_open starts at 0, so an initial 0 leaves
		// GO_CHECK as it was in the scene.
		if (color_open != INPUT_A.OPEN_color)
		{
			color_open = INPUT_A.OPEN_color;
			if (color_open == ID_COLOR) GO_CHECK.SetActive(true);
			else GO_CHECK.SetActive(false);
		}
	}

	public virtual void  Main() {}
}
