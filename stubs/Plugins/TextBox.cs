// Stand-in for the CatlikeCoding TextBox and Clipping plug-ins with the project's own calls on
// them. Nothing is drawn: a TextBox keeps what it was last given to show, so a run can read the
// text on screen ("text"), with its font, colour, alignment and size.
using UnityEngine;

namespace CatlikeCoding.TextBox
{
    public class TextBox : MonoBehaviour
    {
        public string text = "";
        public string titulo = "", mensaje = "";
        public int font, alignment;
        public Color color = Color.white;
        public float size = 1, maxHeight, width;

        void Show(string t) => text = t ?? "";
        void Note() => Show(titulo + (mensaje.Length > 0 ? "\n" + mensaje : ""));

        public void newtextwithstyle(string t, Color c) { color = c; Show(t); }
        public void newtextolite(string a, string b) { titulo = a ?? ""; mensaje = b ?? ""; Note(); }
        public void newtextolite2(string a, string b, Color c) { color = c; newtextolite(a, b); }
        public void newtexto2(string a, string b, float s) { size = s; newtextolite(a, b); }
        public void UPDATE_TITULO(string t) { titulo = t ?? ""; Note(); }
        public void UPDATE_MENSAJE(string m) { mensaje = m ?? ""; Note(); }
        public void mifuente(int f, int style) => font = f;
        public void mifuente2(int f, Color c) { font = f; color = c; }
        public void alignmentm(int a) => alignment = a;
        public void GAME(int style, string t) => Show(t);
        public void GAME_B(int style, string t) => Show(t);
        public void GAME_B2(int style, string t) => Show(t);
        public void print_tuto(string a, string b, float s) { size = s; newtextolite(a, b); }
        public void print_score_borde(string t, int mode) => Show(t);
        /// <summary>Six digit slots of a score; the shown text is the score itself.</summary>
        public void print_score(string d0, string d1, string d2, string d3, string d4, string d5, int score, int mode) => Show(score.ToString());

        /// <summary>One step bigger or smaller.</summary>
        public float misize(float s, bool up) => size = up ? s + 0.1f : System.Math.Max(0.1f, s - 0.1f);

        /// <summary>Height of the title at this size: one line per line of the title.</summary>
        public float alto(float s, int f) => s * System.Math.Max(1, titulo.Split('\n').Length);
    }
}

namespace CatlikeCoding.Clipping
{
    public struct Bounds2D
    {
        public float x, y, width, height;
        public Bounds2D(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public class ClipBox : MonoBehaviour
    {
        public Bounds2D ContentBounds;
    }

    public class ClippedElement : MonoBehaviour
    {
        public Bounds2D ContentBounds;
    }
}
