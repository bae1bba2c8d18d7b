/*
 * Each frame, takes only the first touch, raycasts from the main camera through its point and
 * forwards its phase to every TouchableObject on the hit object.
 */
using UnityEngine;

public class TouchInput : MonoBehaviour
{
    RaycastHit hit;
    Ray ray = new Ray();
    Touch touchPos;

    void Start()
    {

    }

    //Detecta todas interações com a tela do usuário, possuindo a instanciação de cada
    //GameObject com suas respectivas classes TouchableObjects
    void Update()
    {
        TouchableObject[] touch;
        if (Input.touchCount > 0)
        {
            touchPos = Input.touches[0];

            ray = Camera.main.ScreenPointToRay(touchPos.position);

            // Anything farther than 15 units along the ray is ignored.
            if (Physics.Raycast(ray, out hit, 15f))
            {

                touch = hit.collider.gameObject.GetComponents<TouchableObject>();
                if (touch.Length > 0)
                {
                    for (int i = 0; i < touch.Length; i++)
                    {
                        // Began calls OnTouchDown, Moved or Stationary calls OnTouchStay, Ended
                        // calls OnTouchUp, and Canceled calls nothing. Each phase reaches only the
                        // object under the finger at that frame, so an object can get OnTouchDown
                        // without a matching OnTouchUp.
                        if (touchPos.phase == TouchPhase.Began)
                        {
                            touch[i].OnTouchDown();
                        }
                        else if (touchPos.phase == TouchPhase.Moved || touchPos.phase == TouchPhase.Stationary)
                        {
                            touch[i].OnTouchStay();
                        }
                        else if (touchPos.phase == TouchPhase.Ended)
                        {
                            touch[i].OnTouchUp();
                        }
                    }
                }
            }
        }
    }
}
