/*
 * Drives a menu screen and its multiplayer chat. Start looks up the scene's RoomManager, reads a
 * stored language code that can change one label, and fades the black overlay out. SwitchScreen
 * pages through three panels, and T swaps between the chooser and the main menu panel, refreshing
 * the current-monster button sprite from rm.CurrentPKM on the way back. Held and NotHeld keep a
 * press flag, and CC sends chat through the RoomManager's PhotonView. T and CC both use rm, so
 * they depend on Start having run first.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Photon;

public class UI : Photon.MonoBehaviour, IEventSystemHandler
{
    /// <summary>
    /// Index of the visible page panel: 1 for one, 2 for two, 3 for three. SwitchScreen only moves
    /// it by one step at a time and keeps it within 1 to 3.
    /// </summary>
    int currentscreen = 1;
    public Transform Chat;
    public GameObject JoystickCanv;
    public GameObject RegScreen;
    public GameObject MenuScreen;
    public GameObject one;
    public GameObject two;
    public GameObject three;
    public GameObject chooseScreen;
    public GameObject MenuPanel;
    public GameObject BuyPrompt;
    public Button PlayBttn;
    public Button RunBttn;
    public Button OneBttn;
    public Button TwoButtn;
    public Button ThreeButtn;
    public Button FourBttn;
    public Button CurBttn;
    public Button JumpBttn;
    public Button ElevateBttn;
    public Button FirstPersonBttn;

    public Button BuyPromptDiamonds;
    public Button BuyPromptMoney;

    [HideInInspector]
    public bool held;
    public Image blk;
    public Image BuyPromptIMG;

    /// <summary>
    /// Set once in Start with FindObjectOfType, which returns null when the scene has no
    /// RoomManager; T and CC would then fail when they use it.
    /// </summary>
    RoomManager rm;
    public InputField chatTxt;
    public Text loadtxt;
    public Text CurrentPKMTxt;

    public Sprite charmander;
    public Sprite charmeleon;
    public Sprite charizard;
    public Sprite bulbasaur;
    public Sprite ivysaur;
    public Sprite venusaur;
    public Sprite squirtle;
    public Sprite wartortle;
    public Sprite blastoise;
    public Sprite caterpie;
    public Sprite metapad;
    public Sprite butterfree;
    public Sprite weedle;
    public Sprite pidgey;
    public Sprite pidgeotto;
    public Sprite pidgeot;
    public Sprite rattata;
    public Sprite raticate;
    public Sprite spearow;
    public Sprite fearow;
    public Sprite ekans;
    public Sprite arbok;
    public Sprite pikachu;
    public Sprite nidoran;
    public Sprite nidorina;
    public Sprite nidoqueen;
    public Sprite jiggly;
    public Sprite wiggly;
    public Sprite zubat;
    public Sprite golbat;
    public Sprite oddish;
    public Sprite psyduck;
    public Sprite mankey;
    public Sprite poliwag;
    public Sprite poliwhirl;
    public Sprite poliwrath;
    public Sprite abra;
    public Sprite geodude;
    public Sprite graveler;
    public Sprite ponyta;
    public Sprite onix;
    public Sprite paras;
    public Sprite snorlax;
    public Sprite articuno;
    public Sprite zapdos;
    public Sprite moltres;
    public Sprite mew;


    public Sprite arrowUp;
    public Sprite Wings;

    public AudioClip thunder;
    public AudioClip fire;
    public AudioClip bubble;
    public AudioClip smack;
    public AudioClip ice;
    public AudioClip snore;


    /// <summary>
    /// Language code read in Start. PlayerPrefs.GetInt returns 0 for a missing key, and any value
    /// other than 1 or 2 leaves CurrentPKMTxt with its existing text.
    /// </summary>
    int l;

    void Start()
    {
        rm = FindObjectOfType<RoomManager>();

        l = PlayerPrefs.GetInt("Language");

        // Fades the overlay to alpha 0 over one second; passing false means the fade runs on
        // scaled time, so a time scale of 0 would stall it.
        blk.CrossFadeAlpha(0,1, false);

        if(l == 1)
        {
          CurrentPKMTxt.text = "Current Pixel Monster";
        }
        else if(l == 2)
        {
           CurrentPKMTxt.text = "Monster Pixel actual";
        }
    }

    /// <summary>
    /// "R" steps 1→2→3 and "L" steps 3→2→1. The match is exact and case-sensitive, so "R" on page
    /// 3, "L" on page 1 and any other string change nothing.
    /// </summary>
    public void SwitchScreen(string direction)
    {
        if (direction == "R")
        {
            switch (currentscreen)
            {
                case 1:
                    one.SetActive(false);
                    two.SetActive(true);
                    currentscreen = 2;
                    break;
                case 2:
                    // Only two and three are toggled here, because reaching page 2 already hid
                    // one.
                    three.SetActive(true);
                    two.SetActive(false);
                    currentscreen = 3;
                    break;
            }
        }
        if (direction == "L")
        {
            switch (currentscreen)
            {
                case 2:
                    one.SetActive(true);
                    two.SetActive(false);
                    currentscreen = 1;
                    break;
                case 3:
                    three.SetActive(false);
                    two.SetActive(true);
                    currentscreen = 2;
                    break;

            }
        }
    }

    /// <summary>
    /// When the chooser is visible it is hidden and the menu panel is shown, and the button sprite
    /// is refreshed so the monster picked in the chooser appears. Otherwise the chooser opens over
    /// the hidden menu panel.
    /// </summary>
    public void T()
    {
        if(chooseScreen.activeInHierarchy)
        {
            chooseScreen.SetActive(false);
            MenuPanel.SetActive(true);
            UpdateIMG(rm.CurrentPKM);
        }
        else
        {
            chooseScreen.SetActive(true);
            MenuPanel.SetActive(false);
        }
    }


    /// <summary>
    /// Matches pp exactly and with case sensitivity against the names below. For example, "Metapod"
    /// assigns the metapad sprite, while an unlisted name such as "metapod" leaves the button's
    /// sprite unchanged.
    /// </summary>
    public void UpdateIMG(string pp)
{
  switch (pp)
  {
    case "Bulbasaur":
    CurBttn.image.sprite = bulbasaur;
    break;
    case "Ivysaur":
    CurBttn.image.sprite = ivysaur;
    break;
    case "Venusaur":
    CurBttn.image.sprite = venusaur;
    break;
    case "Charmander":
    CurBttn.image.sprite = charmander;
    break;
    case "Charmeleon":
    CurBttn.image.sprite = charmeleon;
    break;
    case "Charizard":
    CurBttn.image.sprite = charizard;
    break;
    case "Squirtle":
    CurBttn.image.sprite = squirtle;
    break;
    case "Wartortle":
    CurBttn.image.sprite = wartortle;
    break;
    case "Blastoise":
    CurBttn.image.sprite = blastoise;
    break;
    case "Caterpie":
    CurBttn.image.sprite = caterpie;
    break;
    case "Metapod":
    CurBttn.image.sprite = metapad;
    break;
    case "Butterfree":
    CurBttn.image.sprite = butterfree;
    break;
    case "Weedle":
    CurBttn.image.sprite = weedle;
    break;
    case "Pidgey":
    CurBttn.image.sprite = pidgey;
    break;
    case "Pidgeotto":
    CurBttn.image.sprite = pidgeotto;
    break;
    case "Pidgeot":
    CurBttn.image.sprite = pidgeot;
    break;
    case "Rattata":
    CurBttn.image.sprite = rattata;
    break;
    case "Raticate":
    CurBttn.image.sprite = raticate;
    break;
    case "Spearow":
    CurBttn.image.sprite = spearow;
    break;
    case "Fearow":
    CurBttn.image.sprite = fearow;
    break;
    case "Ekans":
    CurBttn.image.sprite = ekans;
    break;
    case "Arbok":
    CurBttn.image.sprite = arbok;
    break;
    case "Pikachu":
    CurBttn.image.sprite = pikachu;
    break;
    case "Nidoran":
    CurBttn.image.sprite = nidoran;
    break;
    case "Nidorina":
    CurBttn.image.sprite = nidorina;
    break;
    case "Nidoqueen":
    CurBttn.image.sprite = nidoqueen;
    break;
    case "Jigglypuff":
    CurBttn.image.sprite = jiggly;
    break;
    case "Wigglytuff":
    CurBttn.image.sprite = wiggly;
    break;
    case "Zubat":
    CurBttn.image.sprite = zubat;
    break;
    case "Golbat":
    CurBttn.image.sprite = golbat;
    break;
    case "Oddish":
    CurBttn.image.sprite = oddish;
    break;
    case "Psyduck":
    CurBttn.image.sprite = psyduck;
    break;
    case "Mankey":
    CurBttn.image.sprite = mankey;
    break;
    case "Poliwag":
    CurBttn.image.sprite = poliwag;
    break;
    case "Poliwhirl":
    CurBttn.image.sprite = poliwhirl;
    break;
    case "Poliwrath":
    CurBttn.image.sprite = poliwrath;
    break;
    case "Abra":
    CurBttn.image.sprite = abra;
    break;
    case "Geodude":
    CurBttn.image.sprite = geodude;
    break;
    case "Graveler":
    CurBttn.image.sprite = graveler;
    break;
    case "Ponyta":
    CurBttn.image.sprite = ponyta;
    break;
    case "Onix":
    CurBttn.image.sprite = onix;
    break;
    case "Paras":
    CurBttn.image.sprite = paras;
    break;
    case "Snorlax":
    CurBttn.image.sprite = snorlax;
    break;
    case "Articuno":
    CurBttn.image.sprite = articuno;
    break;
    case "Zapdos":
    CurBttn.image.sprite = zapdos;
    break;
    case "Moltres":
    CurBttn.image.sprite = moltres;
    break;
    case "Mew":
    CurBttn.image.sprite = mew;
    break;
  }
}


    /// <summary>
    /// The BaseEventData parameter is ignored; it lets EventTrigger entries call these methods.
    /// </summary>
    public void Held(BaseEventData b)
    {
        held = true;
    }

    public void NotHeld(BaseEventData b)
    {
        held = false;
    }

    /// <summary>
    /// The RPC runs on every client, including this one. It carries msg exactly as given, even when
    /// empty, together with the local player name. Afterwards the input field is cleared.
    /// </summary>
    public void CC(string msg)
    {
        rm.GetComponent<PhotonView>().RPC("ChatSend", PhotonTargets.All, msg, PhotonNetwork.playerName);
        
        chatTxt.text = "";
    }
}
