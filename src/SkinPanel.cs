/*
 * Runs a skin shop panel that shows the equipped skin and lets the player preview a skin, buy it
 * through IAPManager if it is not yet owned, and equip it by saving its name under the Character
 * key. Button states follow DBManager ownership checks. A successful purchase of the previewed
 * skin equips it at once. Labels are localised from a language number in PlayerPrefs.
 */
using SIS;
using UnityEngine;
using UnityEngine.UI;

public class SkinPanel : MonoBehaviour
{
	/// <summary>
	/// Language number: 1 selects English labels and 2 selects Spanish, while any other value
	/// leaves the labels as set in the scene.
	/// </summary>
	private int l;

	public Text FreeTxt;

	public Text PriceText;

	public Text Title;

	public Text CurrentSkin;

	public Text FreeDiamonds;

	public Text Buy;

	public Text Equip;

	public Text DiamondsText;

	public Image CurIMG;

	public Sprite Red;

	public Sprite Gary;

	public Sprite Oak;

	public Sprite Brock;

	public Sprite Dude1;

	public Sprite Anna;

	public Button BuyButton;

	public Button EquipButton;

	public GameObject DiamondAnim;

	/// <summary>
	/// Name of the skin saved under the Character key. ChangeCharacter compares against it so the
	/// equipped skin cannot be equipped again.
	/// </summary>
	private string currentCharacter;

	/// <summary>
	/// Display name of the last previewed skin. Its lowercase form is the product id used for
	/// ownership and purchase checks.
	/// </summary>
	private string CharacterToBuy;

	private void Awake()
	{
		l = PlayerPrefs.GetInt("Language");
	}

	private void Start()
	{
		IAPManager.purchaseSucceededEvent += HandleSuccessfulPurchase;
		IAPManager.purchaseFailedEvent += HandleFailedPurchase;
	}

	private void OnEnable()
	{
		// Each opening reloads the equipped skin and the diamond count and resets the panel to the
		// free-skin look.
		currentCharacter = ZPlayerPrefs.GetString("Character");
		DiamondsText.text = DBManager.GetFunds("Diamonds").ToString();
		FreeTxt.gameObject.SetActive(true);
		PriceText.gameObject.SetActive(false);
		DiamondAnim.SetActive(false);
		switch (l)
		{
		case 1:
			FreeTxt.text = "Free";
			Title.text = "Skins";
			CurrentSkin.text = "Current Skin";
			FreeDiamonds.text = "Free Diamonds";
			Buy.text = "Buy";
			Equip.text = "Equip";
			break;
		case 2:
			FreeTxt.text = "Gratis";
			Title.text = "Pieles";
			CurrentSkin.text = "Piel actual";
			FreeDiamonds.text = "Diamantes gratis";
			Buy.text = "Compro";
			Equip.text = "Equipo";
			break;
		}
		// An empty or unknown saved name matches no case and leaves CurIMG with its previous
		// sprite.
		switch (currentCharacter)
		{
		case "Red":
			CurIMG.sprite = Red;
			break;
		case "Gary":
			CurIMG.sprite = Gary;
			break;
		case "Oak":
			CurIMG.sprite = Oak;
			break;
		case "Brock":
			CurIMG.sprite = Brock;
			break;
		case "Anna":
			CurIMG.sprite = Anna;
			break;
		case "Dude1":
			CurIMG.sprite = Dude1;
			break;
		}
		// Both buttons stay disabled until ChangeCharacter picks a skin.
		EquipButton.interactable = false;
		BuyButton.interactable = false;
	}

	/// <summary>
	/// Called with a display name such as "Gary", whose product id is "gary". Red is free, so it is
	/// equippable and never buyable. Each paid skin is buyable only while DBManager reports it
	/// unpurchased and equippable only once it is owned.
	/// </summary>
	public void ChangeCharacter(string c)
	{
		CharacterToBuy = c;
		switch (CharacterToBuy)
		{
		case "Red":
			CurIMG.sprite = Red;
			BuyButton.interactable = false;
			FreeTxt.gameObject.SetActive(true);
			EquipButton.interactable = true;
			PriceText.gameObject.SetActive(false);
			break;
		case "Gary":
			CurIMG.sprite = Gary;
			FreeTxt.gameObject.SetActive(false);
			if (DBManager.isPurchased("gary"))
			{
				BuyButton.interactable = false;
				EquipButton.interactable = true;
				PriceText.gameObject.SetActive(false);
			}
			else
			{
				BuyButton.interactable = true;
				EquipButton.interactable = false;
				PriceText.gameObject.SetActive(true);
			}
			break;
		case "Oak":
			CurIMG.sprite = Oak;
			FreeTxt.gameObject.SetActive(false);
			if (DBManager.isPurchased("oak"))
			{
				BuyButton.interactable = false;
				EquipButton.interactable = true;
				PriceText.gameObject.SetActive(false);
			}
			else
			{
				BuyButton.interactable = true;
				EquipButton.interactable = false;
				PriceText.gameObject.SetActive(true);
			}
			break;
		case "Brock":
			CurIMG.sprite = Brock;
			FreeTxt.gameObject.SetActive(false);
			if (DBManager.isPurchased("brock"))
			{
				BuyButton.interactable = false;
				EquipButton.interactable = true;
				PriceText.gameObject.SetActive(false);
			}
			else
			{
				BuyButton.interactable = true;
				EquipButton.interactable = false;
				PriceText.gameObject.SetActive(true);
			}
			break;
		case "Anna":
			CurIMG.sprite = Anna;
			FreeTxt.gameObject.SetActive(false);
			if (DBManager.isPurchased("anna"))
			{
				BuyButton.interactable = false;
				EquipButton.interactable = true;
				PriceText.gameObject.SetActive(false);
			}
			else
			{
				BuyButton.interactable = true;
				EquipButton.interactable = false;
				PriceText.gameObject.SetActive(true);
			}
			break;
		case "Dude1":
			CurIMG.sprite = Dude1;
			FreeTxt.gameObject.SetActive(false);
			if (DBManager.isPurchased("dude1"))
			{
				BuyButton.interactable = false;
				EquipButton.interactable = true;
				PriceText.gameObject.SetActive(false);
			}
			else
			{
				BuyButton.interactable = true;
				EquipButton.interactable = false;
				PriceText.gameObject.SetActive(true);
			}
			break;
		}
		// This check runs last, so it overrides every case above: previewing the equipped skin
		// never enables Equip.
		if (c == currentCharacter)
		{
			EquipButton.interactable = false;
		}
	}

	/// <summary>
	/// Starts a store purchase only for a paid skin that is not yet owned; Red, an unknown name or
	/// no selection does nothing. The result comes back later through HandleSuccessfulPurchase or
	/// HandleFailedPurchase.
	/// </summary>
	public void BuyPerson()
	{
		switch (CharacterToBuy)
		{
		case "Gary":
			if (!DBManager.isPurchased("gary"))
			{
				IAPManager.PurchaseProduct("gary");
			}
			break;
		case "Oak":
			if (!DBManager.isPurchased("oak"))
			{
				IAPManager.PurchaseProduct("oak");
			}
			break;
		case "Brock":
			if (!DBManager.isPurchased("brock"))
			{
				IAPManager.PurchaseProduct("brock");
			}
			break;
		case "Dude1":
			if (!DBManager.isPurchased("dude1"))
			{
				IAPManager.PurchaseProduct("dude1");
			}
			break;
		case "Anna":
			if (!DBManager.isPurchased("anna"))
			{
				IAPManager.PurchaseProduct("anna");
			}
			break;
		}
	}

	public void EquipPerson()
	{
		ZPlayerPrefs.SetString("Character", CharacterToBuy);
		currentCharacter = ZPlayerPrefs.GetString("Character");
		switch (currentCharacter)
		{
		case "Red":
			CurIMG.sprite = Red;
			BuyButton.interactable = false;
			break;
		case "Gary":
			CurIMG.sprite = Gary;
			break;
		case "Oak":
			CurIMG.sprite = Oak;
			break;
		case "Brock":
			CurIMG.sprite = Brock;
			break;
		case "Anna":
			CurIMG.sprite = Anna;
			break;
		case "Dude1":
			CurIMG.sprite = Dude1;
			break;
		}
		// The skin just equipped cannot be bought or equipped again until another skin is
		// previewed.
		EquipButton.interactable = false;
		BuyButton.interactable = false;
	}

	/// <summary>
	/// Equips the selected skin when the purchased id is its own; toggling off then on restarts the
	/// diamond animation.
	/// </summary>
	public void HandleSuccessfulPurchase(string id)
	{
		// The null check covers a purchase that finishes before any skin was previewed. Any other
		// id skips equipping but still replays the animation.
		if (CharacterToBuy != null && id == CharacterToBuy.ToLower())
		{
			EquipPerson();
		}
		DiamondAnim.SetActive(false);
		DiamondAnim.SetActive(true);
	}

	private void HandleFailedPurchase(string error)
	{
		// Restarts the Scale2 state on the price text from its beginning (normalized time 0), on
		// whichever layer holds it, even if it is already playing.
		PriceText.GetComponent<Animator>().Play("Scale2", -1, 0f);
	}
}
