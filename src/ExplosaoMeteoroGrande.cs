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
        // Reads touches[0] directly, so a mouse click through OnMouseDown with no touch throws.
        Touch toque = Input.touches[0];
        Vector3 position = Camera.main.ScreenToWorldPoint(toque.position);
        // The explosion is placed at z 0.5, whatever depth ScreenToWorldPoint returns.
        Instantiate(explosaoToque, new Vector3(position.x, position.y, 0.5f), Quaternion.identity);
    }
    void OnMouseDown()
    {
        OnTouchDown();
    }
}
