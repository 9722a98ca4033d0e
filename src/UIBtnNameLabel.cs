using UnityEngine;

public class UIBtnNameLabel : MonoBehaviour {
	// Use this for initialization
    void Awake() {
    }

	/// <summary>
	/// Moves the label down 25 units once at start; enabling it again does not repeat the move.
	/// </summary>
	void Start () {
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - 25f, transform.localPosition.z);
    }
	
	// Update is called once per frame
	void Update () {
	}
}
