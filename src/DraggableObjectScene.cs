/*
 * Lets a UI element be dragged under the mouse and, on release, applies it to the 3D object under
 * the pointer. Pressing shrinks it to 70% and releasing restores full size, snaps it back to a
 * fixed local position and raycasts from the main camera. A hit on a "Player"-tagged object passes
 * that object's name, parsed as an integer, to GoGame.addtime when this element is named "TG" and
 * to GoGame.deletegoder otherwise.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DraggableObjectScene : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler
{

    public void OnBeginDrag(PointerEventData eventData)
    {
        Debug.Log("点击");
    }
    public void OnDrag(PointerEventData eventData)
    {
        GetComponent<RectTransform>().pivot.Set(0f, 0f);
        this.transform.position = Input.mousePosition;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        this.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        this.transform.localScale = new Vector3(1f, 1f, 1f);
        // The element goes back to its home position before the drop is checked, so it never stays
        // where it was released; "TG" has its own home position.
        if(this.gameObject.name=="TG")
        {
            this.transform.localPosition = new Vector3(256.6f, -5.8f, 0f);
        }
        else
        {
            this.transform.localPosition = new Vector3(33.1f, -181.2f, 0f);
        }
        

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            Debug.DrawLine(ray.origin, hit.point);
            GameObject d = hit.collider.gameObject;
            if (d.tag == "Player")
            {
                
                // The hit object's name must be a plain integer, because int.Parse throws on
                // anything else.
                int t = int.Parse(d.name);
                if (this.gameObject.name == "TG")
                {
                    GoGame.addtime (t);
                }
                else
                {
                    GoGame.deletegoder (t);
                }

            }
        }
    }
}
