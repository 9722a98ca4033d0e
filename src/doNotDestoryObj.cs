using UnityEngine;

public class doNotDestoryObj : MonoBehaviour {

    void Awake() {
        // Keeps this object alive across scene loads.
        DontDestroyOnLoad(transform.gameObject);
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
