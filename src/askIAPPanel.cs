/*
 * Chooses a localized message and shows one of three exchange buttons from GlobatData's
 * iapFirstPage: 1 shows gold, 2 shows shard, and any other value shows diamond. clickBtn plays the
 * panel's fade in reverse and destroys the panel one second later.
 */
using UnityEngine;

public class askIAPPanel : MonoBehaviour {

    public UILabel messageLabel;
    public GameObject btnGold;
    public GameObject btnShard;
    public GameObject btnDiamon;
    
    void Start() {
        if (GlobatData.gv().iapFirstPage == 1) {
            messageLabel.text = Localization.Get("IAP_Message_ExchangeGold");
            btnGold.SetActive(true); ;
            btnShard.SetActive(false); ;
            btnDiamon.SetActive(false);
        } else if (GlobatData.gv().iapFirstPage == 2) {
            messageLabel.text = Localization.Get("IAP_Message_ExchangeShard");
            btnGold.SetActive(false); ;
            btnShard.SetActive(true); ;
            btnDiamon.SetActive(false);
        } else {
            messageLabel.text = Localization.Get("IAP_Message_ExchangeDiamon");
            btnGold.SetActive(false); ;
            btnShard.SetActive(false); ;
            btnDiamon.SetActive(true);
        } 
    }

    // Update is called once per frame
    void Update() {

    }

    /// <summary>
    /// Needs a TweenAlpha on this object; destruction waits one second whatever the tween's length.
    /// </summary>
    public void clickBtn() {
        transform.GetComponent<TweenAlpha>().PlayReverse();
        Destroy(transform.gameObject, 1.0f);
    }
}
