/*
 * Scrolls the credits upward at velocidade units per second while PodeMovimentar has enabled it,
 * and returns to the main menu once y passes 365.
 */
using UnityEngine;

public class DescerCreditos : MonoBehaviour
{
    public int velocidade = 30;
    private bool podeMovimentar;

    public VoltarMenuPrincipal voltarMenu;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (podeMovimentar)
        {
            transform.Translate(new Vector3(0, velocidade * Time.deltaTime, 0));
            // Past 365 this holds every frame, so RetornarMenu is called each frame while movement
            // stays on.
            if (transform.position.y > 365)
            {
                voltarMenu.RetornarMenu();
            }
        }
    }

    /// <summary>
    /// Toggles, so a second call stops the scroll.
    /// </summary>
    public void PodeMovimentar()
    {
        if (!podeMovimentar)
        {
            podeMovimentar = true;
        }
        else
        {
            podeMovimentar = false;
        }
    }
}
