/*
 * Draws an editable text area over a fixed 480x800 region on every OnGUI pass, with the on-screen
 * keyboard's own input line hidden. The edited text is kept in txt between passes. When the left
 * button or a touch is released, the caret of whichever TextEditor holds keyboard focus is moved
 * to the release point. The screen coordinates are first converted to GUI coordinates.
 */
using UnityEngine;

public class text_area_cs : MonoBehaviour
{
    /// <summary>
    /// This is only the starting content. After the first edit, txt holds whatever GUI.TextArea
    /// returned on the previous pass.
    /// </summary>
    string txt = @"mmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASFVVVVmmmmmmmmmmmmmmmmmmmmmmmmmmmgfdfgasdfDF AF ASF ASFG ASF ASFASF ASF ";

    void OnGUI()
    {
        // Set on every pass, so the setting holds whenever the keyboard is opened for the text
        // area.
        TouchScreenKeyboard.hideInput = true;
        // GUI.TextArea returns the possibly edited string. Assigning it back is what keeps typed
        // changes, because discarding it would redraw the old text on the next pass. The rectangle
        // is fixed in GUI pixels from the top-left corner and does not scale with the screen size.
        txt = GUI.TextArea(new Rect(0, 0, 480, 800), txt);
        // GetStateObject returns the state object tied to the current keyboard-focus control id,
        // creating one if needed. The caret move below therefore affects whichever control has
        // focus, which is normally the text area after it is tapped.
        TextEditor te = (TextEditor)GUIUtility.GetStateObject(typeof(TextEditor), GUIUtility.keyboardControl);
        // GetMouseButtonUp is true for the whole frame of the release. OnGUI can run several times
        // in one frame for different GUI events, so the log and the caret move may repeat for a
        // single release.
        if (Input.GetMouseButtonUp(0))
        {
            // Logs the release point as x:y in screen pixels. Screen y counts from the bottom and
            // the GUI's from the top, so the caret gets the height turned over.
            Debug.Log(Input.mousePosition.x+":"+ Input.mousePosition.y);
            // For example, with Screen.height 800, a release at screen y 100 becomes GUI y 700,
            // and the caret is placed from that point.
            te.MoveCursorToPosition(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }
    }
}
