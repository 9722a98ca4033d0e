using UnityEngine;

/// <summary>
/// A record number on the arena rank screen that counts up to its new value after a delay.
/// </summary>
public class arenaRecordLabel : MonoBehaviour {

	private UISubLabel label;
	private int startValue;
	private int targetValue;
	private float currentTime;
	private bool counting = false;

	// Counts over this many seconds.
	private float COUNT_DURATION = 0.5f;

	void Update () {
		if(!counting)
			return;

		currentTime += Time.deltaTime;
		int value = (int)Mathf.Lerp(startValue, targetValue, currentTime / COUNT_DURATION);
		label.setTextContent(value.ToString());
		if(value == targetValue){
			counting = false;
		}
	}

	// Shows value after delay seconds, counting up from the number the label holds.
	public void setValueWithEffect(int value, float delay){
		label = GetComponent<UISubLabel>();
		targetValue = value;
		Invoke("startCount", delay);
	}

	void startCount(){
		int.TryParse(GetComponent<UILabel>().text, out startValue);
		currentTime = 0.0f;
		counting = true;
	}
}
