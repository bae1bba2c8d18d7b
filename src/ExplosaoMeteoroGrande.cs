using UnityEngine;

public class ExplosaoMeteoroGrande : TouchableObject {

    public GameObject explosaoToque;

	// Use this for initialization
	void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public override void OnTouchDown()
    {
        // A mouse click through OnMouseDown has no touch, so the mouse gives the point.
        Vector3 toque = Input.touchCount > 0 ? (Vector3)Input.touches[0].position : Input.mousePosition;
        Vector3 position = Camera.main.ScreenToWorldPoint(toque);
        // The explosion is placed at z 0.5, whatever depth ScreenToWorldPoint returns.
        Instantiate(explosaoToque, new Vector3(position.x, position.y, 0.5f), Quaternion.identity);
    }
    void OnMouseDown()
    {
        OnTouchDown();
    }
}
