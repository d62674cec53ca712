/*
 * Drags the object with the pointer and scales it with a two-finger pinch. A press stores the grab
 * offset. While pressed, exactly one touch moves the object halfway between the pointer's target
 * and a stored anchor, curPositiontemp. A release moves that anchor halfway toward the last
 * target. Two touches change the scale instead.
 */
using UnityEngine;

public class touchfoto : MonoBehaviour
{

    bool isMousePressed;
    /// <summary>
    /// Object position minus the pointer's world point at the moment of the press, so the drag
    /// keeps the grab point under the finger.
    /// </summary>
    Vector3 offset;
    Vector2 curScreenPoint;

    public Vector3 curPosition = new Vector3(0, 0, 0);
    /// <summary>
    /// The anchor is only updated on release, so during one drag each frame lands exactly halfway
    /// between the anchor and the current target.
    /// </summary>
    public Vector3 curPositiontemp = new Vector3(0, 0, 0);

    Vector3 temppos = new Vector3(0, 0, 0);

    void Start()
    {

    }


    void Update()
    {
        // Starting from the current position keeps z unchanged, because only x and y are
        // overwritten below.
        temppos = transform.position;
        if (Input.GetMouseButtonDown(0))
        {
            isMousePressed = true;
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0.2f));


        }
        else if (Input.GetMouseButtonUp(0))
        {
            isMousePressed = false;

            curPositiontemp.x = (curPosition.x + curPositiontemp.x) / 2;
            curPositiontemp.y = (curPosition.y + curPositiontemp.y) / 2;
        }
        if (isMousePressed)
        {
            // Dragging needs both the button state and exactly one touch, so without touches
            // (touchCount 0) nothing moves.
            if (Input.touchCount == 1)
            {
                Debug.Log("moviendo");
                curScreenPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                curPosition = Camera.main.ScreenToWorldPoint(new Vector3(curScreenPoint.x, curScreenPoint.y, 0.2f)) + offset;


                // For example, a target x of 4 with an anchor x of 0 places the object at x 2.
                // Releasing then moves the anchor to 2.
                temppos.x = (curPosition.x + curPositiontemp.x) / 2;
                temppos.y = (curPosition.y + curPositiontemp.y) / 2;

                transform.position = temppos;
            }



            if (Input.touchCount == 2)
            {
                Touch touchZero = Input.GetTouch(0);
                Touch touchOne = Input.GetTouch(1);
                Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
                Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

                float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
                float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
                // For example, fingers 300 pixels apart last frame and 340 now give
                // (300-340)*-0.0025 = 0.1 added to the x and y scale. Pinching in gives a negative
                // value.
                float deltaMagnitudeDiff = (prevTouchDeltaMag - touchDeltaMag) * -0.0025f;
                Vector3 ss = new Vector3(deltaMagnitudeDiff, deltaMagnitudeDiff, 0);
                // Growth or shrinking is applied only if the new x scale stays above
                // onimage_externa.scala divided by 5.
                if ((transform.localScale.x + ss.x)  >  (onimage_externa.scala/5)) 
                {
                    transform.localScale = transform.localScale + ss;
                }
            }


        }
    }
}
