using UnityEngine;

public class AtivarRolagemCreditos : MonoBehaviour
{
    public DescerCreditos cred;

	// Use this for initialization
	void Start () 
    {
	
    }

    // Update is called once per frame
    void Update()
    {

    }

    void PodeMovimentar()
    {
        cred.PodeMovimentar();
        // Resets the credits to a fixed start height. DescerCreditos returns to the menu once y is
        // above 365.
        cred.gameObject.transform.position = new Vector3(cred.gameObject.transform.position.x, -383.949f, -1f);
    }

	
}
