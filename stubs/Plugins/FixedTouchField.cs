// Stand-in for the touch-drag look area of the mobile joystick pack: TouchDist is the drag since the last frame.
using UnityEngine;
using UnityEngine.EventSystems;

public class FixedTouchField : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public Vector2 TouchDist;
    public bool Pressed;
    Vector2 pointerOld;
    Vector2 pointerNow;

    void Update()
    {
        if (Pressed)
        {
            TouchDist = pointerNow - pointerOld;
            pointerOld = pointerNow;
        }
        else
        {
            TouchDist = Vector2.zero;
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        Pressed = true;
        pointerOld = eventData.position;
        pointerNow = eventData.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        pointerNow = eventData.position;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        Pressed = false;
    }
}
