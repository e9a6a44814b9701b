// Stand-in for the on-screen move joystick of the mobile joystick pack: inputVector from a drag inside its area.
using UnityEngine;
using UnityEngine.EventSystems;

public class FixedJoystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public Vector2 inputVector;

    public void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        RectTransform area = transform as RectTransform;
        float radius = area != null && area.sizeDelta.x > 0 ? area.sizeDelta.x / 2f : 100f;
        Vector2 centre = new Vector2(transform.position.x, transform.position.y);
        Vector2 direction = (eventData.position - centre) / radius;
        inputVector = direction.magnitude > 1f ? direction.normalized : direction;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        inputVector = Vector2.zero;
    }
}
