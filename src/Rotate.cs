/*
 * Spins an object about its own vertical axis while the left mouse button is dragged, but only
 * while RawImageCheck's pointer-down/up events hold touchLegal true. Both flags must be set before
 * Update turns horizontal mouse motion into rotation.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class RawImageCheck : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Rotate CharacterRotate;
    public void OnPointerDown(PointerEventData eventData)
    {
        CharacterRotate.touchLegal = true;
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        CharacterRotate.touchLegal = false;
    }
}
public class Rotate : MonoBehaviour
{
    private bool isRotating = false;
    private float rotateSpeed = 10f;
    private float direction = -1f;
    public bool touchLegal = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        RotateView();
    }
    void RotateView()
    {
        if (Input.GetMouseButtonDown(0))
        {
            isRotating = true;
        }
        if(Input.GetMouseButtonUp(0))
        {
            isRotating = false;
        }
        if (isRotating && touchLegal)
        {
            // The negative direction flips the axis, so a Mouse X of 0.5 turns 5 degrees about the
            // downward axis.
            transform.RotateAround(transform.position, direction * Vector3.up, rotateSpeed * Input.GetAxis("Mouse X"));
        }
    }
}
