using UnityEngine;

public class destorySelf : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Turns on a UILabel on this object, if any, at start.
        if (transform.GetComponent<UILabel>() != null) {
            transform.GetComponent<UILabel>().enabled = true;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void DestorySelf() {
        Destroy(transform.gameObject);
    }
}
