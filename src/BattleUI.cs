/*
 * Drives the battle interface. It fills currency, potion and win/loss labels from stored data,
 * relays chat lines to every client through a Photon RPC, and plays a timed win or lose banner.
 * Win and loss counts come from the "Wins" and "Loss" preference keys; they are read on Awake and
 * again at the end of each banner.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using ControlFreak2;
using System.Collections.Generic;
using Photon;

public class BattleUI : Photon.MonoBehaviour {

//UI SPRITES
 public Image blk;
 public Image TopSliderIMG;
 public Image BottomSliderIMG;
 public Image EnemyIMG;
 public Image EnemyIMG2;
 public Image WinPic;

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

 public Sprite zubat;
 public Sprite golbat;

 public Sprite mankey;

 public Sprite growlithe;

 public Sprite abra;

 public Sprite geodude;
 public Sprite graveler;

 public Sprite onix;

 public Sprite paras;

 public Sprite Red;
 public Sprite Gary;
 public Sprite Oak;
 public Sprite Dude1;
 public Sprite Brock;
 public Sprite Anna;

 public Sprite win;
 public Sprite lose;

 public Text RequesterName;
 public Text EnemyStatusText;
 public Text EnemyName2;
 public Text TopSliderName;
 public Text WaitingTxt;
 public Text EnemyWins;
 public Text EnemyLoss;
 public Text GuiderText;
 public Text GoldText;
 public Text DiamondsText;
 public Text RatioTxt;
 public Text PotionTxt;
 public Text SuperPotionTxt;
 public Text ExtremePotionTxt;
 public Text MaxPotionTxt;
 public Text Wins;
 public Text Losses;

 public Button oneButton;
 public Button twoButton;
 public Button threeButton;
 public Button fourButton;
 public Button fiveButton;
 public Button sixButton;
 public Button AcceptButton;
 public Button DenyButon;
 public Button SendRequestBttn;
 public Button PotionBttn;
 public Button SuperPotion;
 public Button extremPotion;
 public Button Maxpotion;
 public InputField Chatter;

 public GameObject Arrow1;
 public GameObject Arrow2;
 public GameObject Arrow3;
 public GameObject Arrow4;
 public GameObject Arrow5;
 public GameObject Arrow6;
 public GameObject RegularScreen;
 public GameObject BattleScreen;
 public GameObject PauseScreen;
 public GameObject RequestPanel;
 public GameObject EnemySlider;
 public GameObject TopSlider;
 public GameObject BottomSlider;
 public GameObject marketScreen;

 public BattlePanel_ bp;
 [HideInInspector]
 public BattlePlayer p;

 public Transform Chat;

 void Awake () {

   UpdateRecord ();
 }

 /// <summary>
 /// Forwards to p, which is hidden in the inspector, so it must be assigned from code before this
 /// runs.
 /// </summary>
 public void xXX () {

    p.SendRequestListener ();
 }

 public void UpdateMarketScreen() {

   // Each potion count is read as an integer from SIS player data under its lower-case key and
   // shown as text.
   PotionTxt.text = SIS.DBManager.GetPlayerData("potion").AsInt.ToString();
   SuperPotionTxt.text = SIS.DBManager.GetPlayerData("superpotion").AsInt.ToString();
   ExtremePotionTxt.text = SIS.DBManager.GetPlayerData("extremepotion").AsInt.ToString();
   MaxPotionTxt.text = SIS.DBManager.GetPlayerData("maxpotion").AsInt.ToString();

 }

 public void UpdateCurrency () {

     // Gold and diamonds come from the SIS funds store, not from BattleTrainer.GoldAmount.
     GoldText.text = SIS.DBManager.GetFunds("Gold").ToString();
     DiamondsText.text = SIS.DBManager.GetFunds("Diamonds").ToString();

 }

 public void UpdateRecord () {

     Wins.text = ZPlayerPrefs.GetInt ("Wins").ToString();
     Losses.text = ZPlayerPrefs.GetInt ("Loss").ToString();
 }

 /// <summary>
 /// Runs on every client that receives the RPC, and each one creates its own local chat line,
 /// so one message shows once per client.
 /// </summary>
 [PunRPC]
 public void ChatSend (string msg, string nm) {
    GameObject chatObject = (GameObject) Instantiate (Resources.Load ("ChatText"), Vector3.zero, Quaternion.identity);
    chatObject.transform.SetParent (Chat);
    Text chatText = chatObject.GetComponent<Text> ();
    chatText.text = nm + ":" + msg;
    // This runs on every receiving client, so any unsent text a player has typed is wiped when
    // anyone's message arrives.
    Chatter.text = "";
 }

 public void CC (string msg) {

   // PhotonTargets.All includes the sender, so the sender's own line also arrives through ChatSend
   // rather than being added locally.
   photonView.RPC("ChatSend", PhotonTargets.All, msg, PhotonNetwork.playerName);

 }

 /// <summary>
 /// Runs only when started as a coroutine. An i of 1 shows the win sprite; any other value, such as
 /// 0 or 2, shows the lose sprite.
 /// </summary>
 public IEnumerator DoEndAnim (int i) {

     WinPic.gameObject.SetActive (true);

     if (i == 1) {
       WinPic.sprite = win;
     } else {
       WinPic.sprite = lose;
     }

     // The banner stays up for 2.3 seconds. The record is refreshed before the banner hides, so
     // counts saved before or during the wait are shown.
     yield return new WaitForSeconds (2.3f);
     UpdateRecord ();
     WinPic.gameObject.SetActive (false);
     }

 void Update () {

     CF2Input.GetKeyDown(KeyCode.Escape);
}
}
