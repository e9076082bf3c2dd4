/*
 * Runs one player's side of a networked two-player battle over Photon: spotting another player,
 * swapping team data, the request handshake, moving into a battle scene, switching the active
 * pokemon and going back to the world. Each client holds a copy of every player object. Code gated
 * by photonView.isMine acts for the local player, and each PunRPC here runs on the receiving
 * client's copy of its own player object. The handshake lives in Photon player custom properties
 * (RequestSent, Battling, Ready and others) that both clients read, and coroutines poll them every
 * frame. Team data arrives through three RPCs into EnemyData, and two large switches build the
 * scene from species names onto a PokemonHolder.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Photon;

/// <summary>
/// Photon.MonoBehaviour supplies photonView, whose isMine flag separates the local player's object
/// from the remote copies that every client also runs.
/// </summary>
public class BattlePlayer : Photon.MonoBehaviour
{
    /// <summary>
    /// Holds the custom-property keys and the values written to them, plus the character names that
    /// Character and EnemyCharacter are compared against when picking sprites.
    /// </summary>
    public class Properties
    {
        /// <summary>
        /// Serves as both a key and a value: the RequestSent property, stored on the asked player,
        /// holds "" at rest, "RequestSent" while a request is pending, and then "Accepted" or
        /// "Denied".
        /// </summary>
        public const string RequestSent = "RequestSent";
        public const string Accepted = "Accepted";
        public const string Denied = "Denied";
        public const string Changing = "Changing";
        public const string TempWait = "TempWait";
        public const string Enggaged = "Engaged";
        /// <summary>
        /// Maps to the key "Battling". Update starts no exchange while this is true for either the
        /// local player or the player being looked at.
        /// </summary>
        public const string Battle = "Battling";
        /// <summary>
        /// Switcher sets this true together with Ready when a switch uses up the turn.
        /// </summary>
        public const string Potion = "Potion";
        /// <summary>
        /// Switcher waits for the enemy's Ready flag before it reads the enemy's move.
        /// </summary>
        public const string Ready = "Ready";
        /// <summary>
        /// Only AcceptBattle sets this true, so it marks the player who sent the request.
        /// ReturnFromBattle removes it.
        /// </summary>
        public const string First = "First";
        /// <summary>
        /// This class only writes false here, in Start. Update reads it on both players before
        /// starting an exchange.
        /// </summary>
        public const string Lost = "Lost";
        /// <summary>
        /// Character names. A switch on a name that matches none of them leaves the sprite as it
        /// was.
        /// </summary>
        public const string Red = "Red";
        public const string Oak = "Oak";
        public const string Gary = "Gary";
        public const string Anna = "Anna";
        public const string Dude1 = "Dude1";
        public const string Brock = "Brock";
    }

    /// <summary>
    /// Taken from the same GameObject. EngageBattle disables it for the battle, and Start and
    /// ReturnFromBattle enable it.
    /// </summary>
    BattleController BC;
    BattleMoveList ML;
    /// <summary>
    /// Receives the opponent's team through RecievePokemon, RecieveLevel and RecieveHealth.
    /// RecieveRequest reads TrainerSlot1 to tell whether that data has already arrived.
    /// </summary>
    EnemyData ED;
    BattleExecuter E;
    BattleManager M;
    /// <summary>
    /// Scratch result for the raycast in Update, overwritten every frame.
    /// </summary>
    RaycastHit hit;
    /// <summary>
    /// Looked up only on the local player's object (see CheckComponents), and the voice and music
    /// lines read it from there.
    /// </summary>
    AudioBattle aS;

    [HideInInspector]
    public BattleUI ui;
    [HideInInspector]
    public BattlePanel_ bp;
    [HideInInspector]
    public GameObject currentPokemonGO;
    [HideInInspector]
    public Pokemon currentPokemonClass;

    /// <summary>
    /// Supplies the per-slot levels and health values sent to the opponent. UpdateData refreshes
    /// them before a reply is sent and after a battle.
    /// </summary>
    public BattleTrainer T;
    public DontShow D;
    /// <summary>
    /// The PokemonHolder of the spawned arena. CheckPokemon stores it, and Switcher and
    /// ChangeEnemyCurrent reuse it for later swaps.
    /// </summary>
    public PokemonHolder PH;

    /// <summary>
    /// The opponent's player view. Update, RecieveRequest and AcceptBattle set it, and
    /// ReturnFromBattle clears it. Every RPC to the opponent goes through it, targeted at its
    /// owner.
    /// </summary>
    public PhotonView EnemyPV;

    public enum BiomeType
    {
        Field,
        Castle
    }

    /// <summary>
    /// Origin and direction of the player-spotting raycast. It is turned off during battle and back
    /// on afterwards.
    /// </summary>
    public GameObject cam;
    /// <summary>
    /// EngageBattle only builds an arena for Castle. For any other value its biome switch does
    /// nothing.
    /// </summary>
    public BiomeType currentBiome;
    /// <summary>
    /// A species name. It also prefixes saved keys, so currentPokemon + "Health" is that pokemon's
    /// stored health.
    /// </summary>
    public string currentPokemon;
    /// <summary>
    /// Party slots loaded from ZPlayerPrefs, one species name each. An empty string is an empty
    /// slot. They are sent to the opponent in order 1 to 6.
    /// </summary>
    public string Slot1;
    public string Slot2;
    public string Slot3;
    public string Slot4;
    public string Slot5;
    public string Slot6;


    /// <summary>
    /// Language choice from PlayerPrefs: 1 selects the English texts and 2 the Spanish ones. Some
    /// branches also treat 0 as English.
    /// </summary>
    int l;
    /// <summary>
    /// Set to the spotted player's owner id in Update.
    /// </summary>
    int PVID;
    /// <summary>
    /// 1 or 2 selects the world music clip. MaxPokemonHealth turns 0 into 1.
    /// </summary>
    private int BackgroundSong;
    private int BattleSong;

    /// <summary>
    /// The local trainer's look, read from ZPlayerPrefs. It is sent to the opponent with the team
    /// and picks the bottom slider sprite.
    /// </summary>
    string Character;
    /// <summary>
    /// The opponent's trainer look as delivered by RecievePokemon. It keeps its value until the
    /// next delivery.
    /// </summary>
    string EnemyCharacter;

    // Use this for initialization
    void Start () {

        // Must come before MaxPokemonHealth, which uses M, aS and ui that CheckComponents looks
        // up.
        CheckComponents();

        if(BC == null)
        {
            BC = GetComponent<BattleController>();
        }

        // Re-enables the controller in case the object starts with it off. EngageBattle later
        // turns it off for the battle.
        BC.enabled = true;

        // Update casts Lost and Battling to bool, so these keys get values here before the first
        // scan. RequestSent starts as "", which matches neither "RequestSent" nor a reply.
        ExitGames.Client.Photon.Hashtable status = new ExitGames.Client.Photon.Hashtable() { { "Ready", false}, { "Lost", false}, { "Changing", false}, { "TempWait", false }, { "Potion", false}, { "Battling", false }, { "RequestSent", "" } };
        PhotonNetwork.player.SetCustomProperties(status);

        // Does anything only on the local player's object.
        MaxPokemonHealth();
    }

    // Update is called once per frame
    void Update () {

        // Builds the camera's forward direction scaled to 7 units. The raycast below is also
        // capped at 7 units, so only players within that range are spotted.
        Vector3 v = cam.transform.TransformDirection(new Vector3(0, 0, 7.0f));

        if (Physics.Raycast(cam.transform.position, v, out hit, 7))
        {
            if (hit.transform.tag == "Player")
            {
                // Every client runs Update on every player object, so only the local player's own
                // object does the scanning.
                if (photonView.isMine)
                {
                    // A player who is in a battle or carries the Lost flag does not start a new
                    // exchange.
                    if (!(bool)PhotonNetwork.player.customProperties[Properties.Lost] && !(bool)PhotonNetwork.player.customProperties[Properties.Battle])
                    {
                        PhotonView thePV = hit.transform.GetComponent<PhotonView>();
                        PhotonView previousPV = EnemyPV;

                        // When the hit object's view is not tagged Player but has a parent, the
                        // parent's view is used as the opponent.
                        if (thePV.tag != "Player" && thePV.transform.parent != null)
                        {
                            EnemyPV = thePV.transform.parent.GetComponent<PhotonView>();
                        }
                        else
                        {
                            EnemyPV = thePV;
                        }

                        PVID = EnemyPV.ownerId;

                        // Sends only when the target changed or the button is hidden, and only if
                        // the target is also free. Showing the button below keeps the same target
                        // from getting the data again every frame.
                        if ((EnemyPV != previousPV || !ui.SendRequestBttn.gameObject.activeSelf) && !(bool)EnemyPV.owner.customProperties[Properties.Lost] && !(bool)EnemyPV.owner.customProperties[Properties.Battle])
                        {
                            // The three RPCs run on the target's client, on that player's own
                            // object, and fill its EnemyData with this team: names, then levels,
                            // then health. RecieveHealth needs the names and levels to compute max
                            // health.
                            EnemyPV.RPC("RecievePokemon", EnemyPV.owner, Slot1, Slot2, Slot3, Slot4, Slot5, Slot6, currentPokemon, Character);
                            EnemyPV.RPC("RecieveLevel", EnemyPV.owner, T.Slot1Level, T.Slot2Level, T.Slot3Level, T.Slot4Level, T.Slot5Level, T.Slot6Level);
                            EnemyPV.RPC("RecieveHealth", EnemyPV.owner, T.Slot1Health, T.Slot2Health, T.Slot3Health, T.Slot4Health, T.Slot5Health, T.Slot6Health);



                            // Lets the local player send a battle request to the player just
                            // spotted.
                            ui.SendRequestBttn.gameObject.SetActive(true);

                            // Random.Range with ints excludes the upper bound, so the index stays
                            // within voices.
                            M.SFX.PlayOneShot(aS.voices[Random.Range(0, aS.voices.Length)]);
                        }

                    }
                }
            }
        }
	}

    /// <summary>
    /// Sends a battle request to the spotted player. It does nothing when no player has been
    /// spotted.
    /// </summary>
    public void SendRequestListener()
    {
        if (EnemyPV != null)
        {
            // Arguments match RecieveRequest's order: name, this view id to reply to, losses, then
            // wins.
            EnemyPV.RPC("RecieveRequest", EnemyPV.owner, PhotonNetwork.player.name, photonView.viewID, ZPlayerPrefs.GetInt("Loss"), ZPlayerPrefs.GetInt("Wins"));

            // Writes the pending marker onto the other player's properties. That player's client
            // replaces it with Accepted or Denied, and Requesting watches for the change.
            ExitGames.Client.Photon.Hashtable status = new ExitGames.Client.Photon.Hashtable() { { "RequestSent", "RequestSent" } };
            EnemyPV.owner.SetCustomProperties(status);

            ui.SendRequestBttn.gameObject.SetActive(false);
            ui.WaitingTxt.gameObject.SetActive(true);
            // Fades the waiting text up over one second.
            ui.WaitingTxt.CrossFadeAlpha(1.0f,1.0f,false);

            StartCoroutine(Requesting(EnemyPV));
        }
    }

    /// <summary>
    /// Polls the asked player's RequestSent each frame while it still reads "RequestSent", then
    /// shows the outcome. Any other value ends the coroutine without a message.
    /// </summary>
    IEnumerator Requesting(PhotonView pv)
    {
        while ((string)pv.owner.customProperties[Properties.RequestSent] == Properties.RequestSent)
        {
            // With l equal to 0 the waiting loop leaves the text as it already was.
            if (l == 1)
            {
                ui.WaitingTxt.text = "Waiting for response";
                ui.WaitingTxt.color = Color.white;
            }
            else if (l == 2)
            {
                ui.WaitingTxt.text = "A la espera de respuesta";
                ui.WaitingTxt.color = Color.white;
            }
            yield return null;
        }

        // Shows red for 2 seconds, fades out over 1 second, hides the text, then resets the flags.
        if ((string)pv.owner.customProperties[Properties.RequestSent] == Properties.Denied)
        {
            if (l == 1 || l == 0)
            {
                ui.WaitingTxt.text = "Denied!";
            }
            else if (l == 2)
            {
                ui.WaitingTxt.text = "Negó";
            }

            ui.WaitingTxt.color = Color.red;

            yield return new WaitForSeconds(2);

            ui.WaitingTxt.CrossFadeAlpha(0, 1.0f, false);
            yield return new WaitForSeconds(1.0f);
            ui.WaitingTxt.gameObject.SetActive(false);

            // Clears the asked player's marker back to "", so a later request starts from the
            // resting value.
            ExitGames.Client.Photon.Hashtable status = new ExitGames.Client.Photon.Hashtable() { { "RequestSent", "" } };
            EnemyPV.owner.SetCustomProperties(status);


            // Leaves the local player's Battling flag false, so Update can spot players again.
            status = new ExitGames.Client.Photon.Hashtable() { { "Battling", false } };
            PhotonNetwork.player.SetCustomProperties(status);
        }

        // Only the message is shown here. The accepting client clears its own RequestSent at the
        // end of its EngageBattle, and AcceptBattle moves this side into the battle.
        if ((string)pv.owner.customProperties[Properties.RequestSent] == Properties.Accepted)
        {
            print("ACCEPTED");

            if (l == 1 || l == 0)
            {
                ui.WaitingTxt.text = "Accepted!";
            }
            else if (l == 2)
            {
                ui.WaitingTxt.text = "Aceptado!";
            }

            ui.WaitingTxt.color = Color.green;
            yield return new WaitForSeconds(2);
            ui.WaitingTxt.CrossFadeAlpha(0, 1.0f, false);
            yield return new WaitForSeconds(1.0f);
            ui.WaitingTxt.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Runs on the asked player's client when a request arrives. It replies with that player's own
    /// team and opens the accept or deny panel.
    /// </summary>
    [PunRPC]
    void RecieveRequest(string plName, int senderID, int loses, int wins)
    {
        // Set before the isMine check, so the asked player is marked as battling at once. Their
        // Update then starts no other exchange, and DenyBattle or ReturnFromBattle later clears
        // the flag.
        ExitGames.Client.Photon.Hashtable status = new ExitGames.Client.Photon.Hashtable() { { "Battling", true } };
        PhotonNetwork.player.SetCustomProperties(status);

        if (photonView.isMine)
        {
            CheckComponents();

            //Ensure the data is ready to be sent
            T.UpdateData();

            // Looks up the asker's view by the id sent with the request. Without it there is
            // nobody to reply to and EnemyPV keeps its old value.
            if (PhotonView.Find(senderID) != null)
            {
                PhotonView pv = PhotonView.Find(senderID);
                EnemyPV = pv;

                // Sends this player's team back to the asker in the same name, level, health order
                // that Update uses.
                pv.RPC("RecievePokemon", pv.owner, Slot1, Slot2, Slot3, Slot4, Slot5, Slot6, currentPokemon, Character);
                pv.RPC("RecieveLevel", pv.owner, T.Slot1Level, T.Slot2Level, T.Slot3Level, T.Slot4Level, T.Slot5Level, T.Slot6Level);
                pv.RPC("RecieveHealth", pv.owner, T.Slot1Health, T.Slot2Health, T.Slot3Health, T.Slot4Health, T.Slot5Health, T.Slot6Health);

            }
            else
            {
                print("PV is still null");
            }

            // The panel opens only if the asker's team has already landed in EnemyData, which the
            // asker's Update sends when it spots this player.
            if (ED.TrainerSlot1 != "")
            {
                if (EnemyPV != null)
                {
                    ui.RequestPanel.SetActive(true);
                    ui.EnemySlider.gameObject.SetActive(true);
                    ui.EnemyName2.text = "Name : " + plName;

                    if(l == 1)
                    {
                        ui.RequesterName.text = plName + " wants to battle!";
                    }
                    else if(l == 2)
                    {
                        ui.RequesterName.text = plName + " quiere batalla!";
                    }

                    // A listener is added for each request. AcceptRequest and DenyBattle remove
                    // all of them, so they do not pile up across requests.
                    ui.AcceptButton.onClick.AddListener(delegate { AcceptRequest(); });
                    ui.DenyButon.onClick.AddListener(delegate { DenyRequest(); });

                }
                else
                {
                    print("ENEMYPV is null");
                }
            }

            // Integer division gives a whole-number ratio, for example 7 wins and 2 losses give 3.
            // Zero losses leave the ratio at 0 and avoid dividing by zero.
            int ratio = 0;

            if(loses != 0)
            {
                ratio = wins / loses;
            }

            // Every l other than 0 and 1 falls to the Spanish texts here.
            if (l == 1 || l == 0)
            {
                ui.EnemyWins.text = "Wins : " + wins.ToString();
                ui.EnemyLoss.text = "Losses : " + loses.ToString();
                ui.RatioTxt.text = "Ratio : " + ratio.ToString();
            }
            else
            {
                ui.EnemyWins.text = "Gana : " + wins.ToString();
                ui.EnemyLoss.text = "Pérdidas : " + loses.ToString();
                ui.RatioTxt.text = "Proporción : " + ratio.ToString();
            }

            // EnemyCharacter comes from the asker's earlier RecievePokemon, so the portrait
            // matches the team data already received.
            switch (EnemyCharacter)
            {
                case Properties.Red:
                    ui.EnemyIMG2.sprite = ui.Red;
                    break;
                case Properties.Gary:
                    ui.EnemyIMG2.sprite = ui.Gary;
                    break;
                case Properties.Oak:
                    ui.EnemyIMG2.sprite = ui.Oak;
                    break;
                case Properties.Anna:
                    ui.EnemyIMG2.sprite = ui.Anna;
                    break;
                case Properties.Dude1:
                    ui.EnemyIMG2.sprite = ui.Dude1;
                    break;
                case Properties.Brock:
                    ui.EnemyIMG2.sprite = ui.Brock;
                    break;
            }
        }
    }

    /// <summary>
    /// Accept handler on the asked player's side.
    /// </summary>
    void AcceptRequest()
    {
        // EngageBattle runs up to its first yield before the next lines. That is where it sends
        // AcceptBattle to the asker, since the asker's Battling flag is still false.
        StartCoroutine(EngageBattle());

            ui.AcceptButton.onClick.RemoveAllListeners();
            ui.DenyButon.onClick.RemoveAllListeners();

            ui.EnemySlider.SetActive(false);
            ui.RequestPanel.SetActive(false);


            // The asker's Requesting loop sees this value and shows the accepted message.
            // EngageBattle clears it again once the arena is set up.
            ExitGames.Client.Photon.Hashtable status = new ExitGames.Client.Photon.Hashtable() { { "RequestSent", "Accepted" } };
            PhotonNetwork.player.SetCustomProperties(status);
    }

    void DenyRequest()
    {
        StartCoroutine(DenyBattle());
    }

    /// <summary>
    /// Deny handler on the asked player's side. It writes Denied for the asker to read, then frees
    /// this player after a delay.
    /// </summary>
    IEnumerator DenyBattle()
    {
        ui.AcceptButton.onClick.RemoveAllListeners();
        ui.DenyButon.onClick.RemoveAllListeners();

        ui.RequestPanel.SetActive(false);
        ui.EnemySlider.SetActive(false);

        ExitGames.Client.Photon.Hashtable status = new ExitGames.Client.Photon.Hashtable() { { "RequestSent", "Denied" } };
        PhotonNetwork.player.SetCustomProperties(status);

        // Keeps this player marked as battling for 2 seconds, so Update does not start another
        // exchange in that time.
        yield return new WaitForSeconds(2.0f);

        status = new ExitGames.Client.Photon.Hashtable() { { "Battling", false } };
        PhotonNetwork.player.SetCustomProperties(status);
    }

    /// <summary>
    /// Runs on the asker's client once the asked player accepts. id is the accepting player's owner
    /// id.
    /// </summary>
    [PunRPC]
    public void AcceptBattle(int id)
    {
        if (photonView.isMine)
        {
            // Scans every view in the scene for that owner's Player-tagged view. If several match,
            // the last one found becomes EnemyPV.
            PhotonView[] PVs = FindObjectsOfType<PhotonView>();

            foreach (PhotonView pv in PVs)
            {
                if (pv.ownerId == id)
                {
                    if (pv.tag == "Player")
                    {
                        EnemyPV = pv;
                    }
                }
            }

            // First is set only on this, the asking side. RequestSent is written onto the asker's
            // own properties here, and its EngageBattle clears it at the end.
            ExitGames.Client.Photon.Hashtable status = new ExitGames.Client.Photon.Hashtable() { { "First", true }, { "RequestSent", "Accepted" }, { "Battling", true } };
            PhotonNetwork.player.SetCustomProperties(status);

            // Both clients end up running EngageBattle: the accepter from AcceptRequest and the
            // asker from here.
            StartCoroutine(EngageBattle());

            ui.AcceptButton.onClick.RemoveAllListeners();
            ui.DenyButon.onClick.RemoveAllListeners();
            ui.RequestPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Moves the local player from the world into a battle. It marks both sides as battling, shows
    /// the intro sliders and music, fades to the arena and spawns both pokemon.
    /// </summary>
    IEnumerator EngageBattle()
    {
        //send battling command to the player and enemy

        if (photonView.isMine)
        {
            CheckComponents();

            ExitGames.Client.Photon.Hashtable status;

            // Skips the write if the flag is already true, as on the asker's side after
            // AcceptBattle.
            if (!(bool)PhotonNetwork.player.customProperties[Properties.Battle])
            {
                status = new ExitGames.Client.Photon.Hashtable() { { "Battling", true } };
                PhotonNetwork.player.SetCustomProperties(status);
            }

            // Without this check, each EngageBattle would send AcceptBattle, which starts
            // EngageBattle on the other client and would send it straight back. Once the other
            // player is battling, the call stops.
            if (!(bool)EnemyPV.owner.customProperties[Properties.Battle])
            {
                EnemyPV.RPC("AcceptBattle", EnemyPV.owner, photonView.ownerId);
            }

            M.ProcessEnemy(EnemyPV);

            // Turned off for the battle. ReturnFromBattle turns it back on.
            BC.enabled = false;

            ui.SendRequestBttn.gameObject.SetActive(false);

            ui.TopSlider.SetActive(true);
            ui.BottomSlider.SetActive(true);

            ui.TopSliderName.text = EnemyPV.owner.name;

            switch (Character)
            {
                case Properties.Red:
                    ui.BottomSliderIMG.sprite = ui.Red;
                    break;
                case Properties.Gary:
                    ui.BottomSliderIMG.sprite = ui.Gary;
                    break;
                case Properties.Oak:
                    ui.BottomSliderIMG.sprite = ui.Oak;
                    break;
                case Properties.Anna:
                    ui.BottomSliderIMG.sprite = ui.Anna;
                    break;
                case Properties.Dude1:
                    ui.BottomSliderIMG.sprite = ui.Dude1;
                    break;
                case Properties.Brock:
                    ui.BottomSliderIMG.sprite = ui.Brock;
                    break;
            }

            switch (EnemyCharacter)
            {
                case Properties.Red:
                    ui.TopSliderIMG.sprite = ui.Red;
                    ui.EnemyIMG.sprite = ui.Red;
                    break;
                case Properties.Gary:
                    ui.TopSliderIMG.sprite = ui.Gary;
                    ui.EnemyIMG.sprite = ui.Gary;
                    break;
                case Properties.Oak:
                    ui.TopSliderIMG.sprite = ui.Oak;
                    ui.EnemyIMG.sprite = ui.Oak;
                    break;
                case Properties.Anna:
                    ui.TopSliderIMG.sprite = ui.Anna;
                    ui.EnemyIMG.sprite = ui.Anna;
                    break;
                case Properties.Dude1:
                    ui.TopSliderIMG.sprite = ui.Dude1;
                    ui.EnemyIMG.sprite = ui.Dude1;
                    break;
                case Properties.Brock:
                    ui.TopSliderIMG.sprite = ui.Brock;
                    ui.EnemyIMG.sprite = ui.Brock;
                    break;
            }
            M.SFX.PlayOneShot(aS.voices[Random.Range(0,aS.voices.Length)]);

            // Values 1 and 2 select a battle clip. Any other value keeps the current clip, which
            // then restarts.
            int i = PlayerPrefs.GetInt("BattleSong");

            switch (i)
            {
                case 1:
                    M.BackGroundAudio.clip = aS.BattleMusic1;
                    break;
                case 2:
                    M.BackGroundAudio.clip = aS.BattleMusic2;
                    break;
            }

            M.BackGroundAudio.Play();

            // The intro runs 3.4 seconds, then one second of fading to black, before the world
            // view is swapped out.
            yield return new WaitForSeconds(3.4f);

            ui.blk.CrossFadeAlpha(1.0f, 1.0f, false);

            yield return new WaitForSeconds(1f);


            #region SetToBattle

            // From here the world camera and screens are hidden behind the black overlay.
            cam.SetActive(false);

            ui.TopSlider.SetActive(false);
            ui.BottomSlider.SetActive(false);

            if (ui.WaitingTxt.gameObject.activeInHierarchy)
            {
                ui.WaitingTxt.gameObject.SetActive(false);
            }

            ui.RegularScreen.SetActive(false);

            // The overlay turns white before fading out, so the arena is shown after a white
            // flash.
            ui.blk.color = Color.white;

            ui.blk.CrossFadeAlpha(0.0f, 1.0f, false);

            #endregion

            BiomeType type = currentBiome;

            switch (type)
            {
                case (BiomeType.Castle):

                    Biomes b = FindObjectOfType<Biomes>();

                    // The returned object carries the PokemonHolder that both sides' pokemon are
                    // activated on.
                    GameObject go = b.SpawnBiomeCraft(BiomeType.Castle);


                    PokemonHolder ph = go.GetComponent<PokemonHolder>();

                    go.transform.GetComponentInChildren<TextMesh>().text = EnemyPV.owner.name;

                    // Plays the throw from its first frame. The local pokemon appears right away
                    // and the opponent's 1.4 seconds later.
                    go.transform.Find("CraftHuman").GetComponent<Animator>().Play("HumanThrow", -1, 0f);

                    // Also stores ph in PH, which later switches reuse.
                    CheckPokemon(ph);

                    yield return new WaitForSeconds(1.4f);

                    CheckEnemyPokemon(ph);

                    ui.BattleScreen.SetActive(true);

                    break;
            }

            // Clears the marker that the accepting side set, so the next request starts from "".
            if ((string)PhotonNetwork.player.customProperties[Properties.RequestSent] == Properties.Accepted)
            {
                status = new ExitGames.Client.Photon.Hashtable() { { "RequestSent", "" } };
                PhotonNetwork.player.SetCustomProperties(status);
            }
        }
    }

    /// <summary>
    /// Stores the opponent's six slot names, their active pokemon and their trainer look. Only the
    /// owning client's copy writes them.
    /// </summary>
    [PunRPC]
    void RecievePokemon(string one, string two, string three, string four, string five, string six, string cur, string EC)
    {
        if (photonView.isMine)
        {
            ED.TrainerSlot1 = one;
            ED.TrainerSlot2 = two;
            ED.TrainerSlot3 = three;
            ED.TrainerSlot4 = four;
            ED.TrainerSlot5 = five;
            ED.TrainerSlot6 = six;

            ML.CurrentEnemyPokemon = cur;

            EnemyCharacter = EC;
        }
    }

    /// <summary>
    /// Stores the opponent's per-slot levels, which RecieveHealth needs next.
    /// </summary>
    [PunRPC]
    void RecieveLevel(int one, int two, int three, int four, int five, int six)
    {
        if (photonView.isMine)
        {
            ED.Level1 = one;
            ED.Level2 = two;
            ED.Level3 = three;
            ED.Level4 = four;
            ED.Level5 = five;
            ED.Level6 = six;
        }
    }

    /// <summary>
    /// Stores the opponent's current health for each slot, then derives each max health from the
    /// slot name and level delivered by the two earlier RPCs.
    /// </summary>
    [PunRPC]
    void RecieveHealth(float one, float two, float three, float four, float five, float six)
    {
        if (photonView.isMine)
        {
            ED.Health1 = one;
            ED.Health2 = two;
            ED.Health3 = three;
            ED.Health4 = four;
            ED.Health5 = five;
            ED.Health6 = six;

            ED.MaxHealth1 = PokemonStats.MaxHealth(ED.TrainerSlot1, ED.Level1);
            ED.MaxHealth2 = PokemonStats.MaxHealth(ED.TrainerSlot2, ED.Level2);
            ED.MaxHealth3 = PokemonStats.MaxHealth(ED.TrainerSlot3, ED.Level3);
            ED.MaxHealth4 = PokemonStats.MaxHealth(ED.TrainerSlot4, ED.Level4);
            ED.MaxHealth5 = PokemonStats.MaxHealth(ED.TrainerSlot5, ED.Level5);
            ED.MaxHealth6 = PokemonStats.MaxHealth(ED.TrainerSlot6, ED.Level6);
        }
    }

    /// <summary>
    /// Runs on the opponent's client when this player switches. It hides the old enemy model,
    /// replays the throw on the stored arena and shows the new one.
    /// </summary>
    [PunRPC]
    IEnumerator ChangeEnemyCurrent(string pkm)
    {
        if (photonView.isMine)
        {
            ML.CurrentEnemyPokemon = pkm;

            ML.CurrentEnemyPokemonGO.SetActive(false);

            PH.transform.Find("CraftHuman").GetComponent<Animator>().Play("HumanThrow", -1, 0f);

            // Matches the 1.3-second wait in Switcher on the switching client, so both screens
            // show the new pokemon at about the same time.
            yield return new WaitForSeconds(1.3f);

            CheckEnemyPokemon(PH);
        }
    }
    
    /// <summary>
    /// Heals the opponent's active pokemon by amt, capped at its max. For example, 30 health plus
    /// 20 with a max of 40 gives 40. It then redraws the enemy bar.
    /// </summary>
    [PunRPC]
    void RestoreEnemyHealth(float amt)
    {
        float current = ML.CurrentEnemyPokemonClass.CH.currentHealth;

        ML.CurrentEnemyPokemonClass.CH.currentHealth = current + amt;

        if (ML.CurrentEnemyPokemonClass.CH.currentHealth > ML.CurrentEnemyPokemonClass.CH.maxHealth)
        {
            ML.CurrentEnemyPokemonClass.CH.currentHealth = ML.CurrentEnemyPokemonClass.CH.maxHealth;
        }

        ML.Stat_.CH_CURRENT_E(ML.CurrentEnemyPokemonClass.CH.currentHealth, ML.CurrentEnemyPokemonClass.CH.maxHealth);
    }

    /// <summary>
    /// Takes the local player back from a battle to the world. i is passed on to ui.DoEndAnim.
    /// </summary>
    public IEnumerator ReturnFromBattle(int i)
    {
        // Cleared first, so the next spotted player is treated as a new target in Update.
        EnemyPV = null;

        ML.bttleTxt.text = "";
        ui.blk.color = Color.black;
        ui.blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(1.0f);
        // The arena is deleted and the world restored while the overlay fades out.
        ui.blk.CrossFadeAlpha(0f, 1f, false);
        Biomes.Delete();
        BC.enabled = true;
        cam.SetActive(true);
        ui.RegularScreen.SetActive(true);
        ui.BattleScreen.SetActive(false);
        ui.RequestPanel.SetActive(false);
        // Refreshes trainer data and health after the battle changed them.
        T.UpdateData();
        ui.UpdateCurrency();
        M.pbs.CheckHealth();
        StartCoroutine(ui.DoEndAnim(i));

        // Values 1 and 2 select the world clip. Any other value keeps the current clip.
        switch (BackgroundSong)
        {
            case 1:
                M.BackGroundAudio.clip = aS.Background1;
                break;
            case 2:
                M.BackGroundAudio.clip = aS.Background2;
                break;
        }
        M.BackGroundAudio.Play();

        // For these 3 seconds the player still counts as battling, so Update does not start a new
        // exchange.
        yield return new WaitForSeconds(3f);

        // A null value removes "First", so that only the next battle's asker holds it.
        ExitGames.Client.Photon.Hashtable status = new ExitGames.Client.Photon.Hashtable() { { "Battling", false } , { "Changing", false },
            { "First", null }, { "Ready", false } };
        PhotonNetwork.player.SetCustomProperties(status);
    }

    /// <summary>
    /// Makes the pokemon in slot the active one, tells the opponent, and uses up the turn through
    /// Switcher.
    /// </summary>
    public void SwitchPokemon(string slot)
    {
        switch (slot)
        {
            case "Slot1":

                // Slot1 is checked against the current pokemon. The other slots are checked only
                // for being non-empty.
                if (currentPokemon != Slot1)
                {
                    if (currentPokemonGO != null)
                    {
                        currentPokemonGO.SetActive(false);
                    }
                    currentPokemon = Slot1;
                }

                break;

            case "Slot2":

                if (!string.IsNullOrEmpty(Slot2))
                {
                    if (currentPokemonGO != null)
                    {
                        currentPokemonGO.SetActive(false);
                    }
                    currentPokemon = Slot2;
                }
                break;

            case "Slot3":

                if (!string.IsNullOrEmpty(Slot3))
                {
                    if (currentPokemonGO != null)
                    {
                        currentPokemonGO.SetActive(false);
                    }
                    currentPokemon = Slot3;
                }
                break;

            case "Slot4":
                if (!string.IsNullOrEmpty(Slot4))
                {
                    if (currentPokemonGO != null)
                    {
                        currentPokemonGO.SetActive(false);
                    }
                    currentPokemon = Slot4;
                }
                break;

            case "Slot5":
                if (!string.IsNullOrEmpty(Slot5))
                {
                    if (currentPokemonGO != null)
                    {
                        currentPokemonGO.SetActive(false);
                    }
                    currentPokemon = Slot5;
                }
                break;

            case "Slot6":
                if (!string.IsNullOrEmpty(Slot6))
                {
                    if (currentPokemonGO != null)
                    {
                        currentPokemonGO.SetActive(false);
                    }
                    currentPokemon = Slot6;
                }
                break;
        }       

        // Whatever happened above, the panel closes, the opponent is sent currentPokemon, and
        // Switcher runs. A slot that changed nothing still re-sends the same name and uses the
        // turn.
        bp.pokemonPanel.gameObject.SetActive(false);

        EnemyPV.RPC("ChangeEnemyCurrent", EnemyPV.owner, currentPokemon);

        StartCoroutine(Switcher());
    }

    /// <summary>
    /// Finishes a switch. It shows the new pokemon, marks the turn as done, waits for the
    /// opponent's move, and plays it against the new pokemon.
    /// </summary>
    public IEnumerator Switcher()
    {
        // Gives the throw time to play before the new pokemon appears. The opponent waits the same
        // 1.3 seconds in ChangeEnemyCurrent.
        yield return new WaitForSeconds(1.3f);

        CheckPokemon(PH);

        // The switch is this turn's action, as a potion is: Ready goes with Potion and no move.
        ExitGames.Client.Photon.Hashtable status = new ExitGames.Client.Photon.Hashtable() { { "Changing", false }, { "Ready", true }, { "Potion", true } };
        PhotonNetwork.player.SetCustomProperties(status);

        bp.Close();

        // Polls every frame until the opponent's Ready flag is true. A missing Ready key would
        // fail the bool cast.
        while (!(bool)EnemyPV.owner.customProperties[Properties.Ready])
        {
            yield return null;
        }

        // CurrentMove is read from the opponent's properties, where the opponent's client sets it.
        string move = (string)EnemyPV.owner.customProperties["CurrentMove"];

        bp.battleText.gameObject.SetActive(true);
        bp.battleText.text = EnemyPV.owner.name + " used " + move;

        E.EnemyExecuteMove(move);

        yield return new WaitForSeconds(2.0f);

        // Clears TempWait only after the opponent's move text has shown for 2 seconds.
        status = new ExitGames.Client.Photon.Hashtable() { { "TempWait", false } };
        PhotonNetwork.player.SetCustomProperties(status);

        // Runs the health check that follows the opponent's move.
        E.CheckHealth(1);
    }


    /// <summary>
    /// Makes go the local active pokemon. It points the executer, the move list bars and the XP
    /// display at that object's components.
    /// </summary>
    public void ChangeCurrentPokemon(string n, GameObject go)
    {
        currentPokemon = n;

        currentPokemonGO = go;

        E.cH = go.GetComponent<CurrentHealth>();

        Pokemon p = currentPokemonClass = go.GetComponent<Pokemon>();

        ML.MyBar = currentPokemonGO.GetComponentInChildren<HealthBar>();

        ML.Stat_.bar = ML.MyBar.Bar;

        ML.Stat_.xpBar = ML.MyBar.XPBar;

        ML.Stat_.XP(p.curXP, p.maxXP); 

        // The health bar starts from the saved value under name + "Health", not from the
        // component. The max comes from the component.
        ML.Stat_.CH_CURRENT(ZPlayerPrefs.GetFloat(currentPokemon + "Health"), currentPokemonGO.GetComponent<CurrentHealth>().maxHealth);

        // Hides the XP text if the new pokemon's bar was showing it.
        if (ML.MyBar.XPText.gameObject.activeInHierarchy)
        {
           ML.MyBar.XPText.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Activates the model for currentPokemon on ph, then sets its animation, types and bars in E
    /// and ML, and refreshes the move list.
    /// </summary>
    public void CheckPokemon(PokemonHolder ph)
    {
        CheckComponents();

        //Checks the PH for the individual trainer so the enemy PH isn't overwritten.
        if (photonView.isMine)
        {
            PH = ph;
        }

        // An empty current pokemon falls back to the first slot.
        if (string.IsNullOrEmpty(currentPokemon))
        {
            currentPokemon = Slot1;
        }

        // A saved health of exactly -100 skips activation: it hands off to E.Check and returns
        // before PH is set at the end.
        if (ZPlayerPrefs.GetFloat(currentPokemon + "Health") == -100)
        {
            E.Check();
            return;
        }

        // Each case activates the species model, sets its animation (null for species with none),
        // binds it through ChangeCurrentPokemon and sets both types. A name with no case activates
        // nothing but still refreshes the moves.
        switch (currentPokemon)
        {
            case "Charmander":
                ph.charmander.SetActive(true);
                E.currentAnimation = ph.charmander_a;

                ChangeCurrentPokemon("Charmander", ph.charmander);

                E.MyType = BattleExecuter.PokemonType.Fire;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Charmeleon":
                ph.charmeleon.SetActive(true);
                E.currentAnimation = ph.charmeleon_a;

                ChangeCurrentPokemon("Charmeleon", ph.charmeleon);

                E.MyType = BattleExecuter.PokemonType.Fire;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Charizard":
                ph.charizard.SetActive(true);
                E.currentAnimation = ph.charizard_a;

                ChangeCurrentPokemon("Charizard", ph.charizard);

                E.MyType = BattleExecuter.PokemonType.Fire;
                E.MyType2 = BattleExecuter.PokemonType.Flying;
                break;

            case "Bulbasaur":
                ph.bulbasaur.SetActive(true);
                E.currentAnimation = ph.bulbasaur_a;

                ChangeCurrentPokemon("Bulbasaur", ph.bulbasaur);

                E.MyType = BattleExecuter.PokemonType.Grass;
                E.MyType2 = BattleExecuter.PokemonType.Poison;
                break;

            case "Ivysaur":
                ph.ivysaur.SetActive(true);
                E.currentAnimation = ph.ivysaur_a;

                ChangeCurrentPokemon("Ivysaur", ph.ivysaur);

                E.MyType = BattleExecuter.PokemonType.Grass;
                E.MyType2 = BattleExecuter.PokemonType.Poison;
                break;

            case "Venusaur":
                ph.venusar.SetActive(true);
                E.currentAnimation = ph.venusar_a;

                ChangeCurrentPokemon("Venusaur", ph.venusar);

                E.MyType = BattleExecuter.PokemonType.Grass;
                E.MyType2 = BattleExecuter.PokemonType.Poison;
                break;

            case "Squirtle":
                ph.squirtle.SetActive(true);
                E.currentAnimation = ph.squirtle_a;

                ChangeCurrentPokemon("Squirtle", ph.squirtle);

                E.MyType = BattleExecuter.PokemonType.Water;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Wartortle":
                ph.wartortle.SetActive(true);
                E.currentAnimation = ph.wartortle_a;

                ChangeCurrentPokemon("Wartortle", ph.wartortle);

                E.MyType = BattleExecuter.PokemonType.Water;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Blastoise":
                ph.blastoise.SetActive(true);
                E.currentAnimation = ph.blastoise_a;

                ChangeCurrentPokemon("Blastoise", ph.blastoise);

                E.MyType = BattleExecuter.PokemonType.Water;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Caterpie":
                ph.caterpie.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Caterpie", ph.caterpie);

                E.MyType = BattleExecuter.PokemonType.Bug;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Metapod":
                ph.metapod.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Metapod", ph.metapod);

                E.MyType = BattleExecuter.PokemonType.Bug;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Butterfree":
                ph.butterfree.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Butterfree", ph.butterfree);

                E.MyType = BattleExecuter.PokemonType.Bug;
                E.MyType2 = BattleExecuter.PokemonType.Flying;
                break;

            case "Pidgey":
                ph.pidgey.SetActive(true);
                E.currentAnimation = ph.pidgey_a;

                ChangeCurrentPokemon("Pidgey", ph.pidgey);

                E.MyType = BattleExecuter.PokemonType.Flying;
                E.MyType2 = BattleExecuter.PokemonType.Normal;
                break;

            case "Pidgeotto":
                ph.pidgeotto.SetActive(true);
                E.currentAnimation = ph.pidgeotto_a;

                ChangeCurrentPokemon("Pidgeotto", ph.pidgeotto);

                E.MyType = BattleExecuter.PokemonType.Flying;
                E.MyType2 = BattleExecuter.PokemonType.Normal;
                break;

            case "Pidgeot":
                ph.pidgeot.SetActive(true);
                E.currentAnimation = ph.pidgeot_a;

                ChangeCurrentPokemon("Pidgeot", ph.pidgeot);

                E.MyType = BattleExecuter.PokemonType.Flying;
                E.MyType2 = BattleExecuter.PokemonType.Normal;
                break;

            case "Rattata":
                ph.rattata.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Rattata", ph.rattata);

                E.MyType = BattleExecuter.PokemonType.Normal;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Raticate":
                ph.raticate.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Raticate", ph.raticate);

                E.MyType = BattleExecuter.PokemonType.Normal;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;


            case "Spearow":
                ph.spearow.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Spearow", ph.spearow);

                E.MyType = BattleExecuter.PokemonType.Flying;
                E.MyType2 = BattleExecuter.PokemonType.Normal;
                break;


            case "Fearow":
                ph.fearow.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Fearow", ph.fearow);

                E.MyType = BattleExecuter.PokemonType.Flying;
                E.MyType2 = BattleExecuter.PokemonType.Normal;
                break;


            case "Ekans":
                ph.ekans.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Ekans", ph.ekans);

                E.MyType = BattleExecuter.PokemonType.Poison;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;


            case "Arbok":
                ph.arbok.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Arbok", ph.arbok);

                E.MyType = BattleExecuter.PokemonType.Poison;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;


            case "Pikachu":
                ph.pikachu.SetActive(true);
                E.currentAnimation = ph.pikachu_a;

                ChangeCurrentPokemon("Pikachu", ph.pikachu);

                E.MyType = BattleExecuter.PokemonType.Electric;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;


            case "Nidoran":
                ph.nidoran.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Nidoran", ph.nidoran);

                E.MyType = BattleExecuter.PokemonType.Poison;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;


            case "Nidorina":
                ph.nidorina.SetActive(true);
                E.currentAnimation = ph.nidorina_a;

                ChangeCurrentPokemon("Nidorina", ph.nidorina);

                E.MyType = BattleExecuter.PokemonType.Poison;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;


            case "Nidoqueen":
                ph.nidoqueen.SetActive(true);
                E.currentAnimation = ph.nidoqueen_a;

                ChangeCurrentPokemon("Nidoqueen", ph.nidoqueen);

                E.MyType = BattleExecuter.PokemonType.Poison;
                E.MyType2 = BattleExecuter.PokemonType.Ground;

                break;


            case "Jigglypuff":
                ph.jigglypuff.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Jigglypuff", ph.jigglypuff);

                E.MyType = BattleExecuter.PokemonType.Normal;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;


            case "Zubat":
                ph.zubat.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Zubat", ph.zubat);

                E.MyType = BattleExecuter.PokemonType.Poison;
                E.MyType2 = BattleExecuter.PokemonType.Flying;
                break;


            case "Paras":
                ph.paras.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Paras", ph.paras);

                E.MyType = BattleExecuter.PokemonType.Bug;
                E.MyType2 = BattleExecuter.PokemonType.Grass;
                break;


            case "Abra":
                ph.abra.SetActive(true);
                E.currentAnimation = null;

                ChangeCurrentPokemon("Abra", ph.abra);

                E.MyType = BattleExecuter.PokemonType.Physic;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;


            case "Onix":
                ph.onix.SetActive(true);
                E.currentAnimation = ph.onix_a;

                ChangeCurrentPokemon("Onix", ph.onix);

                E.MyType = BattleExecuter.PokemonType.Rock;
                E.MyType2 = BattleExecuter.PokemonType.Ground;
                break;

            case "Geodude":
                ph.geodude.SetActive(true);
                E.currentAnimation = ph.geodude_a;

                ChangeCurrentPokemon("Geodude", ph.geodude);

                E.MyType = BattleExecuter.PokemonType.Rock;
                E.MyType2 = BattleExecuter.PokemonType.Ground;
                break;

            case "Graveler":
                ph.graveler.SetActive(true);
                E.currentAnimation = ph.graveler_a;

                ChangeCurrentPokemon("Graveler", ph.graveler);

                E.MyType = BattleExecuter.PokemonType.Rock;
                E.MyType2 = BattleExecuter.PokemonType.Ground;
                break;

            case "Mankey":
                ph.mankey.SetActive(true);
                E.currentAnimation = ph.mankey_a;

                ChangeCurrentPokemon("Mankey", ph.mankey);

                E.MyType = BattleExecuter.PokemonType.Fighting;
                E.MyType2 = BattleExecuter.PokemonType.None;
                break;

        }

        // Rebuilds the local move list for the pokemon now active.
        ML.MoveChecker();

        PH = ph;
    }

    /// <summary>
    /// Mirrors CheckPokemon for the opponent: it activates the e_ model named by
    /// ML.CurrentEnemyPokemon on ph and sets the enemy animation and types.
    /// </summary>
    public void CheckEnemyPokemon(PokemonHolder ph)
    {

        switch (ML.CurrentEnemyPokemon)
        {
            // Catches a null, empty or unlisted name. Only the message prints, and the moves and
            // panel below still update.
            default:
                print("ML CurrentPokemon was null?");
                break;

            case "Bulbasaur":

                ph.e_bulbasaur.SetActive(true);
                E.currentEnemyAnimation = ph.e_bulbasaur_a;

                ML.ChangeCurrentETrainer_Pokemon("Bulbasaur", ph.e_bulbasaur);

                E.EnemyType = BattleExecuter.PokemonType.Grass;
                E.EnemyType2 = BattleExecuter.PokemonType.Poison;
                break;

            case "Ivysaur":

                ph.e_ivysaur.SetActive(true);
                E.currentEnemyAnimation = ph.e_ivysaur_a;

                ML.ChangeCurrentETrainer_Pokemon("Ivysaur", ph.e_ivysaur);

                E.EnemyType = BattleExecuter.PokemonType.Grass;
                E.EnemyType2 = BattleExecuter.PokemonType.Poison;
                break;

            case "Venusaur":

                ph.e_venusar.SetActive(true);
                E.currentEnemyAnimation = ph.e_venusar_a;

                ML.ChangeCurrentETrainer_Pokemon("Venusaur", ph.e_venusar);

                E.EnemyType = BattleExecuter.PokemonType.Grass;
                E.EnemyType2 = BattleExecuter.PokemonType.Poison;
                break;

            case "Charmander":

                ph.e_charmander.SetActive(true);
                E.currentEnemyAnimation = ph.e_charmander_a;

                ML.ChangeCurrentETrainer_Pokemon("Charmander", ph.e_charmander);

                E.EnemyType = BattleExecuter.PokemonType.Fire;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Charmeleon":


                ph.e_charmeleon.SetActive(true);
                E.currentEnemyAnimation = ph.e_charmeleon_a;

                ML.ChangeCurrentETrainer_Pokemon("Charmeleon", ph.e_charmeleon);

                E.EnemyType = BattleExecuter.PokemonType.Fire;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Charizard":

                ph.e_charizard.SetActive(true);
                E.currentEnemyAnimation = ph.e_charizard_a;

                ML.ChangeCurrentETrainer_Pokemon("Charizard", ph.e_charizard);

                E.EnemyType = BattleExecuter.PokemonType.Fire;
                E.EnemyType2 = BattleExecuter.PokemonType.Flying;
                break;

            case "Squirtle":

                ph.e_squirtle.SetActive(true);
                E.currentEnemyAnimation = ph.e_squirtle_a;

                ML.ChangeCurrentETrainer_Pokemon("Squirtle", ph.e_squirtle);

                E.EnemyType = BattleExecuter.PokemonType.Water;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Wartortle":

                ph.e_wartortle.SetActive(true);
                E.currentEnemyAnimation = ph.e_wartortle_a;

                ML.ChangeCurrentETrainer_Pokemon("Wartortle", ph.e_wartortle);

                E.EnemyType = BattleExecuter.PokemonType.Water;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Blastoise":

                ph.e_blastoise.SetActive(true);
                E.currentEnemyAnimation = ph.e_blastoise_a;

                ML.ChangeCurrentETrainer_Pokemon("Blastoise", ph.e_blastoise);

                E.EnemyType = BattleExecuter.PokemonType.Water;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Caterpie":

                ph.e_caterpie.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Caterpie", ph.e_caterpie);

                E.EnemyType = BattleExecuter.PokemonType.Bug;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Metapod":

                ph.e_metapod.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Metapod", ph.e_metapod);

                E.EnemyType = BattleExecuter.PokemonType.Bug;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Butterfree":

                ph.e_butterfree.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Butterfree", ph.e_butterfree);

                E.EnemyType = BattleExecuter.PokemonType.Bug;
                E.EnemyType2 = BattleExecuter.PokemonType.Flying;
                break;

            case "Pidgey":

                ph.e_pidgey.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Pidgey", ph.e_pidgey);

                E.EnemyType = BattleExecuter.PokemonType.Flying;
                E.EnemyType2 = BattleExecuter.PokemonType.Normal;
                break;

            case "Pidgeotto":

                ph.e_pidgeotto.SetActive(true);
                E.currentEnemyAnimation = ph.e_pidgeotto_a;

                ML.ChangeCurrentETrainer_Pokemon("Pidgeotto", ph.e_pidgeotto);

                E.EnemyType = BattleExecuter.PokemonType.Flying;
                E.EnemyType2 = BattleExecuter.PokemonType.Normal;
                break;

            case "Pidgeot":

                ph.e_pidgeot.SetActive(true);
                E.currentEnemyAnimation = ph.e_pidgeot_a;

                ML.ChangeCurrentETrainer_Pokemon("Pidgeot", ph.e_pidgeot);

                E.EnemyType = BattleExecuter.PokemonType.Flying;
                E.EnemyType2 = BattleExecuter.PokemonType.Normal;
                break;

            case "Rattata":

                ph.e_rattata.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Rattata", ph.e_rattata);

                E.EnemyType = BattleExecuter.PokemonType.Normal;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Raticate":

                ph.e_raticate.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Raticate", ph.e_raticate);

                E.EnemyType = BattleExecuter.PokemonType.Normal;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Spearow":

                ph.e_spearow.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Spearow", ph.e_spearow);

                E.EnemyType = BattleExecuter.PokemonType.Flying;
                E.EnemyType2 = BattleExecuter.PokemonType.Normal;
                break;

            case "Fearow":

                ph.e_fearow.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Fearow", ph.e_fearow);

                E.EnemyType = BattleExecuter.PokemonType.Flying;
                E.EnemyType2 = BattleExecuter.PokemonType.Normal;
                break;

            case "Ekans":

                ph.e_ekans.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Ekans", ph.e_ekans);

                E.EnemyType = BattleExecuter.PokemonType.Poison;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Arbok":

                ph.e_arbok.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Arbok", ph.e_arbok);

                E.EnemyType = BattleExecuter.PokemonType.Poison;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Pikachu":

                ph.e_pikachu.SetActive(true);
                E.currentEnemyAnimation = ph.e_pikachu_a;

                ML.ChangeCurrentETrainer_Pokemon("Pikachu", ph.e_pikachu);

                E.EnemyType = BattleExecuter.PokemonType.Electric;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Nidoran":

                ph.e_nidoran.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Nidoran", ph.e_nidoran);

                E.EnemyType = BattleExecuter.PokemonType.Poison;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Nidorina":

                ph.e_nidorina.SetActive(true);
                E.currentEnemyAnimation = ph.e_nidorina_a;

                ML.ChangeCurrentETrainer_Pokemon("Nidorina", ph.e_nidorina);

                E.EnemyType = BattleExecuter.PokemonType.Poison;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Nidoqueen":

                ph.e_nidoqueen.SetActive(true);
                E.currentEnemyAnimation = ph.e_nidoqueen_a;

                ML.ChangeCurrentETrainer_Pokemon("Nidoqueen", ph.e_nidoqueen);

                E.EnemyType = BattleExecuter.PokemonType.Poison;
                E.EnemyType2 = BattleExecuter.PokemonType.Ground;
                break;

            case "Jigglypuff":

                ph.e_jigglypuff.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Jigglypuff", ph.e_jigglypuff);

                E.EnemyType = BattleExecuter.PokemonType.Normal;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Zubat":

                ph.e_zubat.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Zubat", ph.e_zubat);

                E.EnemyType = BattleExecuter.PokemonType.Poison;
                E.EnemyType2 = BattleExecuter.PokemonType.Flying;
                break;

            case "Paras":

                ph.e_paras.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Paras", ph.e_paras);

                E.EnemyType = BattleExecuter.PokemonType.Bug;
                E.EnemyType2 = BattleExecuter.PokemonType.Grass;
                break;

            case "Abra":

                ph.e_abra.SetActive(true);
                E.currentEnemyAnimation = null;

                ML.ChangeCurrentETrainer_Pokemon("Abra", ph.e_abra);

                E.EnemyType = BattleExecuter.PokemonType.Physic;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

            case "Onix":

                ph.e_onix.SetActive(true);
                E.currentEnemyAnimation = ph.e_onix_a;

                ML.ChangeCurrentETrainer_Pokemon("Onix", ph.e_onix);

                E.EnemyType = BattleExecuter.PokemonType.Rock;
                E.EnemyType2 = BattleExecuter.PokemonType.Ground;
                break;

            case "Geodude":

                ph.e_geodude.SetActive(true);
                E.currentEnemyAnimation = ph.e_geodude_a;

                ML.ChangeCurrentETrainer_Pokemon("Geodude", ph.e_geodude);

                E.EnemyType = BattleExecuter.PokemonType.Rock;
                E.EnemyType2 = BattleExecuter.PokemonType.Ground;
                break;

            case "Graveler":

                ph.e_graveler.SetActive(true);
                E.currentEnemyAnimation = ph.e_graveler_a;

                ML.ChangeCurrentETrainer_Pokemon("Graveler", ph.e_graveler);

                E.EnemyType = BattleExecuter.PokemonType.Rock;
                E.EnemyType2 = BattleExecuter.PokemonType.Ground;
                break;

            case "Mankey":

                ph.e_mankey.SetActive(true);
                E.currentEnemyAnimation = ph.e_mankey_a;

                ML.ChangeCurrentETrainer_Pokemon("Mankey", ph.e_mankey);

                E.EnemyType = BattleExecuter.PokemonType.Fighting;
                E.EnemyType2 = BattleExecuter.PokemonType.None;
                break;

        }

        // Refreshes the opponent's move data, then shows the battle panel.
        ML.EnemyMoveChecker();

        bp.gameObject.SetActive(true);
    }

    /// <summary>
    /// Looks up each helper once and keeps it afterwards. On the local player's object it also
    /// registers this instance as p on the executer, move list, manager and UI.
    /// </summary>
    void CheckComponents()
    {
        if (E == null)
        {
            E = FindObjectOfType<BattleExecuter>();
        }
        if (M == null)
        {
            M = FindObjectOfType<BattleManager>();
        }
        if (ML == null)
        {
            ML = FindObjectOfType<BattleMoveList>();
        }

        if (ED == null)
        {
            ED = FindObjectOfType<EnemyData>();
        }

        if (ui == null)
        {
            ui = FindObjectOfType<BattleUI>();
        }

        if (bp == null)
        {
            // Reads bp from ui, so ui must already be found or this line fails.
            bp = ui.bp;
        }

        if (BC == null)
        {
            BC = GetComponent<BattleController>();
        }

        // Only the local player's object registers itself, so remote copies never take p. E, ML
        // and M keep the first instance given to them, while ui.p is overwritten on every call.
        if (photonView.isMine)
        {
            if (E.p == null)
            {
                E.p = this;
            }

            if (ML.p == null)
            {
                ML.p = this;
            }

            if (M.p == null)
            {
                M.p = this;
            }

            // Looked up again on every call for the local player.
            aS = FindObjectOfType<AudioBattle>();

            ui.p = this;
        }

    }

    /// <summary>
    /// For the local player, loads the party and active pokemon, sets the saved health of slots up
    /// to the first empty one to max, then loads the look, language and music choices and starts
    /// the world music.
    /// </summary>
    void MaxPokemonHealth()
    {
        if (photonView.isMine)
        {
            Slot1 = ZPlayerPrefs.GetString("Slot1");
            Slot2 = ZPlayerPrefs.GetString("Slot2");
            Slot3 = ZPlayerPrefs.GetString("Slot3");
            Slot4 = ZPlayerPrefs.GetString("Slot4");
            Slot5 = ZPlayerPrefs.GetString("Slot5");
            Slot6 = ZPlayerPrefs.GetString("Slot6");

            currentPokemon = ZPlayerPrefs.GetString("CurrentPKM");

            // Lowers Slot1's saved health to its max if it is above it.
            if (ZPlayerPrefs.GetFloat(Slot1 + "Health") > PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level")))
            {
                ZPlayerPrefs.SetFloat(Slot1 + "Health", PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level")));
            }

            // The chain heals every slot before the first empty one, starting from Slot2. For
            // example, slots "A", "B", "" heal A and B, and a full party heals all six. Slot1 is
            // healed in every branch.
            if (Slot2 == "")
            {
                float h1 = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(Slot1 + "Health", h1);
            }
            else if (Slot3 == "")
            {
                float h1 = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(Slot1 + "Health", h1);


                float h2 = PokemonStats.MaxHealth(Slot2, ZPlayerPrefs.GetInt(Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(Slot2 + "Health", h2);
            }
            else if (Slot4 == "")
            {
                float h1 = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(Slot1 + "Health", h1);


                float h2 = PokemonStats.MaxHealth(Slot2, ZPlayerPrefs.GetInt(Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(Slot2 + "Health", h2);

                float h3 = PokemonStats.MaxHealth(Slot3, ZPlayerPrefs.GetInt(Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(Slot3 + "Health", h3);
            }
            else if (Slot5 == "")
            {
                float h1 = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(Slot1 + "Health", h1);


                float h2 = PokemonStats.MaxHealth(Slot2, ZPlayerPrefs.GetInt(Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(Slot2 + "Health", h2);

                float h3 = PokemonStats.MaxHealth(Slot3, ZPlayerPrefs.GetInt(Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(Slot3 + "Health", h3);

                float h4 = PokemonStats.MaxHealth(Slot4, ZPlayerPrefs.GetInt(Slot4 + "Level"));
                ZPlayerPrefs.SetFloat(Slot4 + "Health", h4);
            }
            else if (Slot6 == "")
            {
                float h1 = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(Slot1 + "Health", h1);


                float h2 = PokemonStats.MaxHealth(Slot2, ZPlayerPrefs.GetInt(Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(Slot2 + "Health", h2);

                float h3 = PokemonStats.MaxHealth(Slot3, ZPlayerPrefs.GetInt(Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(Slot3 + "Health", h3);

                float h4 = PokemonStats.MaxHealth(Slot4, ZPlayerPrefs.GetInt(Slot4 + "Level"));
                ZPlayerPrefs.SetFloat(Slot4 + "Health", h4);

                float h5 = PokemonStats.MaxHealth(Slot5, ZPlayerPrefs.GetInt(Slot5 + "Level"));
                ZPlayerPrefs.SetFloat(Slot5 + "Health", h5);
            }
            else
            {
                float h1 = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(Slot1 + "Health", h1);


                float h2 = PokemonStats.MaxHealth(Slot2, ZPlayerPrefs.GetInt(Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(Slot2 + "Health", h2);

                float h3 = PokemonStats.MaxHealth(Slot3, ZPlayerPrefs.GetInt(Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(Slot3 + "Health", h3);

                float h4 = PokemonStats.MaxHealth(Slot4, ZPlayerPrefs.GetInt(Slot4 + "Level"));
                ZPlayerPrefs.SetFloat(Slot4 + "Health", h4);

                float h5 = PokemonStats.MaxHealth(Slot5, ZPlayerPrefs.GetInt(Slot5 + "Level"));
                ZPlayerPrefs.SetFloat(Slot5 + "Health", h5);

                float h6 = PokemonStats.MaxHealth(Slot6, ZPlayerPrefs.GetInt(Slot6 + "Level"));
                ZPlayerPrefs.SetFloat(Slot6 + "Health", h6);
            }

            // With no saved active pokemon, the first slot becomes the active one.
            if (string.IsNullOrEmpty(currentPokemon))
            {
                currentPokemon = Slot1;
            }

            Character = ZPlayerPrefs.GetString("Character");

            T.UpdateData();
            ui.UpdateCurrency();

            // Sets the language that the request and result texts are chosen by.
            l = PlayerPrefs.GetInt("Language");

            BackgroundSong = PlayerPrefs.GetInt("Background");
            BattleSong = PlayerPrefs.GetInt("BattleSong");

            // A stored 0 is treated as the first clip and written back.
            if (BackgroundSong == 0)
            {
                PlayerPrefs.SetInt("BackgroundSong", 1);
                BackgroundSong = 1;
            }

            if (BattleSong == 0)
            {
                PlayerPrefs.SetInt("BattleSong", 1);
                BattleSong = 1;
            }

            // Values 1 and 2 select the world clip, and playback starts in either case.
            switch (BackgroundSong)
            {
                case 1:
                    M.BackGroundAudio.clip = aS.Background1;
                    break;
                case 2:
                    M.BackGroundAudio.clip = aS.Background2;
                    break;
            }
            M.BackGroundAudio.Play();
        }
    }
}
