/*
 * Runs the in-game canvas: it shows the stored counts of the three repel types, starts a timed
 * repel when one is used and tracks its remaining time on a bar, and opens or closes the badge and
 * Pokemon panels. Counts and the bike purchase are read from SIS.DBManager. A bike bought through
 * SIS.IAPManager reveals the bike button. The countdown itself is done on Player_Story.RepelTime;
 * this class only starts it and watches it reach zero.
 */
using System.Collections;
using System.Collections.Generic; using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class CanvasHolder : MonoBehaviour {
    public AudioSource a;
    public AudioClip spray;
    public Text RepelText;
    public Text SRepelText;
    public Text QRepelText;
    public GameObject Invetory;
	public GameObject RepelStatus;
    public GameObject BikeScreen;
    public GameObject StorePanel;
	public Button bikeButton;
	public Image RepelIMG;
	public Image RepelBar;
	public Sprite RepelS;
	public Sprite SRepelS;
	public Sprite QRepelS;
    public Animator BadgePanel;
    public Animator PokemonPanel;
	Player_Story P;
    UIHolder ui;
	float maxRepelTime;
    int l;
    int h;
    int g;
	bool repel;
    /// <summary>
    /// UIHolder is taken from the same GameObject here because OnEnable, which follows, writes to
    /// its gold and diamond texts.
    /// </summary>
    private void Awake() {
        P = FindObjectOfType<Player_Story>();
        l = PlayerPrefs.GetInt("Language");
        ui = GetComponent<UIHolder>();
    }
    private void OnEnable() {
        CheckInventory();
        // Subscribed here and removed in OnDisable, so a disabled canvas does not react to
        // purchases.
        SIS.IAPManager.purchaseSucceededEvent += HandleSuccessfulPurchase;
        ui.goldText.text = SIS.DBManager.GetFunds("Gold").ToString();
        ui.DiamondsTxt.text = SIS.DBManager.GetFunds("Diamonds").ToString();
    }
    private void OnDisable() {
        SIS.IAPManager.purchaseSucceededEvent -= HandleSuccessfulPurchase;
    }
    public void CheckInventory() {
        RepelText.text = "x " + SIS.DBManager.GetPlayerData("repel").AsInt.ToString();
        SRepelText.text = "x " + SIS.DBManager.GetPlayerData("srepel").AsInt.ToString();
        QRepelText.text = "x " + SIS.DBManager.GetPlayerData("qrepel").AsInt.ToString();
        if (SIS.DBManager.isPurchased("bike")) {
            bikeButton.gameObject.SetActive(true);
        } else {
            bikeButton.gameObject.SetActive(false);
        }
    }
    public void BuyBike() {
        SIS.IAPManager.PurchaseProduct("bike");
    }
    /// <summary>
    /// The bar shows the fraction of time left: 30 of a 60-second repel gives a fill of 0.5.
    /// </summary>
    void Update() {
		if (RepelStatus.gameObject.activeInHierarchy) {
			if (RepelBar.fillAmount != P.RepelTime) {
				RepelBar.fillAmount = P.RepelTime / maxRepelTime;
			}
		}
		// The repel flag follows RepelTime while it is positive, so the step below runs only once,
		// when the time first drops to zero.
		if (P.RepelTime > 0) {
			repel = true;
		}
		if (repel && P.RepelTime <= 0) {
			repel = false;
			RepelStatus.GetComponent<Animator>().Play("RepelOut", -1, 0);
			StartCoroutine(RepelOff());
		}
	}
	/// <summary>
	/// Hides the status panel one second after the exit animation starts.
	/// </summary>
	IEnumerator RepelOff() {
		yield return new WaitForSeconds(1);
        RepelStatus.SetActive(false);
	}
    /// <summary>
    /// i picks the repel: 1 lasts 60 seconds, 2 lasts 20 and 3 lasts 240. Each needs a stored count
    /// above zero and no repel already running, and uses one from the stored count. Any other i
    /// changes nothing except refreshing the labels.
    /// </summary>
    public void UseRepel(int i) {
        if (i == 1) {
            int count = SIS.DBManager.GetPlayerData("repel").AsInt;
            if (count > 0 && P.RepelTime <= 0) {
                SIS.DBManager.SetPlayerData("repel", new SimpleJSON.JSONData(count - 1));
                RepelStatus.SetActive(true);
                RepelIMG.sprite = RepelS;
                Invetory.SetActive(false);
                P.RepelTime = 60;
                maxRepelTime = 60;
                FindObjectOfType<Manager>().LJoystick.SetActive(true);
                repel = true;
                a.PlayOneShot(spray);
            }
        }
        if (i == 2) {
            int count = SIS.DBManager.GetPlayerData("srepel").AsInt;
            if (count > 0 && P.RepelTime <= 0) {
                SIS.DBManager.SetPlayerData("srepel", new SimpleJSON.JSONData(count - 1));
                RepelStatus.SetActive(true);
                RepelIMG.sprite = SRepelS;
                Invetory.SetActive(false);
                FindObjectOfType<Manager>().LJoystick.SetActive(true);
                maxRepelTime = 20;
                P.RepelTime = 20;
                repel = true;
                a.PlayOneShot(spray);
            }
        }
        if (i == 3) {
            int count = SIS.DBManager.GetPlayerData("qrepel").AsInt;
            if (count > 0 && P.RepelTime <= 0) {
                SIS.DBManager.SetPlayerData("qrepel", new SimpleJSON.JSONData(count - 1));
                FindObjectOfType<Manager>().LJoystick.SetActive(true);
                RepelStatus.SetActive(true);
                RepelIMG.sprite = QRepelS;
                Invetory.SetActive(false);
                maxRepelTime = 240;
                P.RepelTime = 240;
                repel = true;
                a.PlayOneShot(spray);
            }
        }
        // Refreshes the count labels so they show the decremented value.
        CheckInventory();
    }
    /// <summary>
    /// h holds whether the badge panel is open and starts at 0, so the first call opens it.
    /// </summary>
    public void BadgePanelToggle() {
        if (h == 0) {
            h = 1;
            BadgePanel.Play("BadgeOpen");
        } else {
            h = 0;
            BadgePanel.Play("BadgeClose");
        }
    }
    public void PokemonPanelToggle() {
        if (g == 0) {
            g = 1;
            PokemonPanel.Play("PPOpen");
        } else {
            g = 0;
            PokemonPanel.Play("PPClose");
        }
    }
    /// <summary>
    /// Only the "bike" id is handled: it closes the bike offer screen and shows the bike button.
    /// </summary>
    public void HandleSuccessfulPurchase(string id)
    {
        if(id == "bike") {
            BikeScreen.SetActive(false);
            bikeButton.gameObject.SetActive(true);

        }
    }
}
