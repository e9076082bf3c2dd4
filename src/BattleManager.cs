/*
 * Handles the battle scene's background music, the shop prompt and leaving the room, around Photon
 * room callbacks. Start caches the sibling BattleExecuter and BattleMoveList, the scene's BattleUI
 * and the saved language, which Prompt and PromptOff read.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using ExitGames.Client.Photon;
using System.Collections.Generic;

public class BattleManager : Photon.MonoBehaviour
{
    BattleUI ui;
    BattleMoveList ml;
    BattleExecuter E;
    public AudioSource SFX;
    public AudioSource BackGroundAudio;

    public AudioBattle aS;

    public GameObject Joystick;

    public BattlePlayer p;
    public BattlePanelSync pbs;
    private int l;
    void Start()
    {
        ui = FindObjectOfType<BattleUI>();
        E = GetComponent<BattleExecuter>();
        ml = GetComponent<BattleMoveList>();
        l = PlayerPrefs.GetInt("Language");
    }

    /// <summary>
    /// Photon callback: plays the clip chosen by the saved Background value 1 to 3. Any other value
    /// leaves the clip already assigned, and Play is still called.
    /// </summary>
    void OnJoinedRoom()
    {
        
        int n = PlayerPrefs.GetInt("Background");

        switch (n)
        {
            case 1: BackGroundAudio.clip = aS.Background1;
                break;

            case 2: BackGroundAudio.clip = aS.Background2;
                break;
            case 3: BackGroundAudio.clip = aS.Background3;
                break;
        }

        BackGroundAudio.Play();
    }
    /// <summary>
    /// The move list and the executer both read the enemy's PhotonView, so they are set together.
    /// </summary>
    public void ProcessEnemy(PhotonView pv)
    {
        ml.EnemyPV = pv;
        E.EnemyPV = pv;
    }
    /// <summary>
    /// Saves the choice before switching, so the next OnJoinedRoom plays the same clip.
    /// </summary>
    public void BackgroundChanger(int i)
    {
        PlayerPrefs.SetInt("Background", i);
        switch (i)
        {
            case 1:
                BackGroundAudio.clip = aS.Background1;
                break;

            case 2:
                BackGroundAudio.clip = aS.Background2;
                break;
            case 3:
                BackGroundAudio.clip = aS.Background3;
                break;
        }
        BackGroundAudio.Play();
    }
    /// <summary>
    /// Only stores the value; nothing shown here reads it.
    /// </summary>
    public void BattleChanger(int i)
    {
        PlayerPrefs.SetInt("Battle", i);
    }
    void Spawn()
    {
        Joystick.SetActive(true); ui.blk.CrossFadeAlpha(0, 1, false);
    }
    /// <summary>
    /// Fades to black over 0.4 s, swaps in the market screen and hides the joystick while black,
    /// then fades back over 1 s. Language 1 shows English and 2 Spanish.
    /// </summary>
    public IEnumerator Prompt()
    {
        if (l == 1)
        {
            ui.GuiderText.text = "Clerk : Hello";
        }
        if (l == 2)
        {
            ui.GuiderText.text = "Vendedor : Hola";
        }
        yield return new WaitForSeconds(1);
        ui.GuiderText.gameObject.SetActive(false);
        ui.blk.CrossFadeAlpha(1, 0.4f, false);
        yield return new WaitForSeconds(0.5f);
        ui.marketScreen.SetActive(true);
        Joystick.SetActive(false);
        ui.blk.CrossFadeAlpha(0, 1, false);
    }
    /// <summary>
    /// Reverse of Prompt: the market closes while black, then the farewell line shows for three
    /// seconds with the joystick back.
    /// </summary>
    public IEnumerator PromptOff()
    {
        ui.blk.CrossFadeAlpha(1, 1, false);
        yield return new WaitForSeconds(1);
        ui.marketScreen.SetActive(false);
        ui.blk.CrossFadeAlpha(0, 0.5f, false);
        yield return new WaitForSeconds(0.5f);
         ui.GuiderText.gameObject.SetActive(true);
        if (l == 1)
        {
			ui.GuiderText.text = "Clerk : Have a great day!";
		}
		if (l == 2)
		{
			ui.GuiderText.text = "Vendedor: Tenga un excelente dia!";
		}
        Joystick.SetActive(true);
        yield return new WaitForSeconds(3);
        ui.GuiderText.gameObject.SetActive(false);
    }

    /// <summary>
    /// Leaving the room triggers OnLeftRoom, which shows an interstitial ad.
    /// </summary>
    public void Leave()
    {
        PhotonNetwork.LeaveRoom();
    }
    void OnLeftRoom()
    {
        Ads.Interstitial();
    }
}
