/*
 * Runs one scripted scene. Init shows the starter creature saved under the PlayerPrefs key
 * "Slot1", and Tut runs a timed tutorial that raises HUD elements and sets tip text by system
 * language; Finish then unlocks the joystick. The Girl, Rocket and Heal coroutines lock player
 * input, fade in the top and bottom bars, show lines in cc and then give control back. Rocket
 * moves into a battle set up for the starter, and Win returns from it. The flags tutFinished,
 * talkedToGirl, battledTR and talkedToGirl2 force the order: first talk to the girl, then battle,
 * then talk to the girl again. The full-screen image blk is faded to black to cover every scene
 * change.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class Three : MonoBehaviour
{
    public Animator UIAnim, TRHead;
    public Text TipTxt, cc, twentyFive, green25;
    public Image top, bottom, blk, pkmSlot, healthbar;
    public GameObject charmander, bulbasaur, squirtle, fightPreview, fightScene, bttleChar, bttleSquir, bttleBulb, gpotionui;
    public Sprite bulbasaur_, squirtle_;
    public AudioClip battleClip, backgroundMusic;
    /// <summary>
    /// Progress flags. Each is set to true only at the end of its sequence and is never reset here,
    /// so each later branch stays locked until the whole earlier sequence has run.
    /// </summary>
    bool tutFinished, talkedToGirl, battledTR, talkedToGirl2; 
    /// <summary>
    /// The health bar fill is health / mxhealth; for example, 30 / 60 gives 0.5. Heal sets health
    /// back to mxhealth.
    /// </summary>
    public float health, mxhealth;
    UltimateJoystick joystick;
    Camera cam;
    Transform player, centereturn, centerspot;
    FirstPersonController fp;
    MoveList ml;
    AudioSource a_;
    /// <summary>
    /// Rocket sets the animator and types on E for whichever starter is in battle.
    /// </summary>
    public MoveExecuter E;
    [HideInInspector]
    public Stat s;

    void Awake()
    {
        // Awake runs before this object's Start, so this call happens before Init and the
        // tutorial.
        PokemonStats.instance.A();
    }

	void Start () 
    {
        // Init must come first because it caches the joystick, player, camera and controller
        // references that the dialogue and battle coroutines use.
        Init();
        StartCoroutine(Tut());
	}

    void Init ()
    {
        // FindObjectOfType skips inactive objects, so the joystick is found here before it is
        // hidden a few lines below.
        joystick = FindObjectOfType<UltimateJoystick>();
        a_ = GetComponent<AudioSource>();
        string str = PlayerPrefs.GetString("Slot1");

        // Reads the saved starter name. An empty or unknown value activates no creature.
        // Charmander leaves pkmSlot with the sprite it already has.
        switch (str)
        {
            case "Charmander":
                charmander.SetActive(true);
                break;
            case "Bulbasaur":
                bulbasaur.SetActive(true);
                pkmSlot.sprite = bulbasaur_;
                break;
            case "Squirtle":
                squirtle.SetActive(true);
                pkmSlot.sprite = squirtle_;
                break;
        }

        // blk is switched on and faded from its current alpha to 0 over one second, which reveals
        // the scene.
        blk.gameObject.SetActive(true);
        blk.CrossFadeAlpha(0f, 1f, false);
        // A duration of 0 hides the bars at once, so FadeIn can later fade them up from nothing.
        top.CrossFadeAlpha(0f, 0f, false);
        bottom.CrossFadeAlpha(0f, 0f, false);
        cam = Camera.main;
        player = GameObject.FindWithTag("Player").transform;
        centerspot = GameObject.Find("CenterSpot").transform;
        centereturn = GameObject.Find("CenterReturn").transform;
        // The controller is looked for on the player object and its ancestors.
        fp = player.GetComponentInParent<FirstPersonController>();
        // The joystick stays hidden until Finish turns it on after the tutorial.
        joystick.gameObject.SetActive(false);
    }

    void Update()
    {
        // press to toggle fast forward
        if (Input.GetKeyDown(KeyCode.Space))
        {
            PokemonStats.FastForwardToggle();
        }
    }

    IEnumerator Tut ()
    {
        // Each item's sibling index is saved first. Moving an item to the last sibling draws it
        // above the other UI items, and the saved index puts it back in its old place.
        GameObject diamonds = GameObject.Find("Diamonds");
        GameObject gold = GameObject.Find("Gold");
        GameObject green = GameObject.Find("Green");
        int dIndex = diamonds.transform.GetSiblingIndex();
        int gIndex = gold.transform.GetSiblingIndex();
        int gindex = green.transform.GetSiblingIndex();

        // Each tip stays for 3 seconds. Six waits give 18 seconds before tip 7 appears.
        TextTranslate(1);
        diamonds.transform.SetAsLastSibling();
        yield return new WaitForSeconds(3f);
        TextTranslate(2);
        diamonds.transform.SetSiblingIndex(dIndex);
        gold.transform.SetAsLastSibling();
        yield return new WaitForSeconds(3f);
        gold.transform.SetSiblingIndex(gIndex);
        green.transform.SetAsLastSibling();
        TextTranslate(3);
        yield return new WaitForSeconds(3f);
        green.transform.SetSiblingIndex(gindex);
        // Tips 4 to 6 change only the text and move no UI element.
        TextTranslate(4);
        yield return new WaitForSeconds(3f);
        TextTranslate(5);
        yield return new WaitForSeconds(3f);
        TextTranslate(6);
        yield return new WaitForSeconds(3f);
        TextTranslate(7);
        // This is set only after the "tap to continue" prompt appears, so calling Finish before
        // then does nothing.
        tutFinished = true;
    }

    IEnumerator Girl ()
    {
        // First time talking to the girl
        if (!talkedToGirl)
        {
            Transform l = GameObject.Find("LittleGirl").transform;
            Transform tr = GameObject.Find("HumanTR").transform;
            Transform spot = l.Find("Spot");
            // Look is turned on for the first conversation; the second conversation turns it off
            // again.
            l.GetComponent<Look>().enabled = true;

            // The joystick is reset before its parent is hidden, and fp.Stop is called before the
            // dialogue starts.
            joystick.ResetJoystick();
            joystick.transform.parent.gameObject.SetActive(false);
            fp.Stop();
            FadeIn();

            // The target uses the spot's x and z but takes its height from this object's
            // transform, not from the spot.
            Vector3 targetPosition = new Vector3(spot.position.x,
            this.transform.position.y, spot.position.z);
            player.LookAt(targetPosition);

            // Sets the camera's world rotation to identity.
            cam.transform.rotation = Quaternion.identity;

            // Any language without a case here falls through to the English default.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Spanish:
                    cc.text = "Chica: ¡Hola! ¡Tú! ¿Me puedes ayudar?";
                    break;
                case SystemLanguage.Korean:
                    cc.text = "귀하의 레벨 경험";
                    break;
                case SystemLanguage.Portuguese:
                    cc.text = "Girl: Hey! Você! Pode me ajudar?";
                    break;
                case SystemLanguage.Thai:
                    cc.text = "ประสบการณ์ระดับของคุณ";
                    break;
                default:
                    cc.text = "Girl : Hey! You! Can you help me?";
                    break;
            }
                        
            yield return new WaitForSeconds(4f);

            Vector3 targetPosition2 = new Vector3(tr.position.x,
                this.transform.position.y, tr.position.z);
            // The player turns toward HumanTR while the second line names him.
            player.LookAt(targetPosition2);

            switch (Application.systemLanguage)
            {
                case SystemLanguage.Spanish:
                    cc.text = "Chica: ¡Ese chico malo de allí tomó mi poción verde!";
                    break;
                case SystemLanguage.Korean:
                    cc.text = "여자 : 저기 의미 남자가 내 녹색 물약을했다!";
                    break;
                case SystemLanguage.Portuguese:
                    cc.text = "Menina: isso significa que o cara lá pegou minha poção verde!";
                    break;
                case SystemLanguage.Thai:
                    cc.text = "สาว: นั่นหมายความว่าคนที่แต่งตัวประหลาดไปที่นั่นเอายาสีเขียวของฉัน!";
                    break;
                default:
                    cc.text = "Girl : That mean guy over there took my green potion!";
                    break;
            }

            yield return new WaitForSeconds(4f);
            FadeOut();
            cc.text = "";
            // allow movement
            joystick.transform.parent.gameObject.SetActive(true);
            joystick.ResetJoystick();
            fp.enabled = true;
            // Rocket checks this flag, so the battle can only start once this whole first
            // conversation has finished.
            talkedToGirl = true;

        }
        // After battling the team rocket.
        else if (battledTR)
        {
            // talking to first time
            if (!talkedToGirl2)
            {
                // Win shows gpotionui; it is hidden again here while she receives the potion.
                gpotionui.SetActive(false);
                Transform l = GameObject.Find("LittleGirl").transform;
                Transform tr = GameObject.Find("HumanTR").transform;
                Transform spot = l.Find("Spot");
                l.GetComponent<Look>().enabled = false;

                joystick.ResetJoystick();
                joystick.transform.parent.gameObject.SetActive(false);
                fp.Stop();
                FadeIn();

                Vector3 targetPosition = new Vector3(spot.position.x,
                    this.transform.position.y, spot.position.z);
                player.LookAt(targetPosition);

                cam.transform.rotation = Quaternion.identity;
                // Playing with layer -1 and normalized time 0 starts the Cheer state from its
                // beginning.
                l.GetComponent<Animator>().Play("Cheer", -1, 0f);

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        cc.text = "Chica: ¡Tienes mi poción verde! Muchas gracias!";
                        break;
                    case SystemLanguage.Korean:
                        cc.text = "여자 : 당신은 내 녹색 물약을 가지고! 정말 고맙습니다!";
                        break;
                    case SystemLanguage.Portuguese:
                        cc.text = "Menina: você tem minha poção verde! Muito obrigado!";
                        break;
                    case SystemLanguage.Thai:
                        cc.text = "สาว: คุณมียาสีเขียวของฉัน! ขอบคุณมาก!คุณ";
                        break;
                    default:
                        cc.text = "Girl : You have my green potion! Thank you so much!";
                        break;
                }

                yield return new WaitForSeconds(4f);

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        cc.text = "Chica: ¡Aquí tienes 25 poción verde para tus problemas!";
                        break;
                    case SystemLanguage.Korean:
                        cc.text = "여자 : 여기 귀하의 문제에 대 한 25 녹색 물약입니다!";
                        break;
                    case SystemLanguage.Portuguese:
                        cc.text = "Girl: Aqui estão 25 poções verdes para seus problemas!";
                        break;
                    case SystemLanguage.Thai:
                        cc.text = "สาว: นี่คือยาสีเขียว 25 ข้อสำหรับปัญหาของคุณ!";
                        break;
                    default:
                        cc.text = "Girl : Here's 25 green potion for your troubles!";
                        break;
                }

                yield return new WaitForSeconds(4f);
                FadeOut();
                cc.text = "";
                // allow movement
                joystick.transform.parent.gameObject.SetActive(true);
                joystick.ResetJoystick();
                fp.enabled = true;
                // Unlike the first conversation, this branch also sets canWalk, as Win does.
                fp.canWalk = true;
                talkedToGirl2 = true;
                // The reward label is filled in and shown one second after control comes back.
                yield return new WaitForSeconds(1f);
                green25.text = "25";
                twentyFive.gameObject.SetActive(true);
            }
            // repeat sequence
            else
            {
                // Repeat visits do not lock input. They only show the bars and one line.
                FadeIn();
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        cc.text = "Chica: Gracias ...";
                        break;
                    case SystemLanguage.Korean:
                        cc.text = "여자 : 고마워요.";
                        break;
                    case SystemLanguage.Portuguese:
                        cc.text = "Menina: Obrigado ...";
                        break;
                    case SystemLanguage.Thai:
                        cc.text = "สาว: ขอบคุณ ...";
                        break;
                    default:
                        cc.text = "Girl : Thank you...";
                        break;
                }

                // Invoke calls methods by their string name, so FadeOut and TextClear must keep
                // those exact names. Invoke also runs on scaled time.
                Invoke("FadeOut", 2f);
                Invoke("TextClear", 2f);
            }
        }
    }

    IEnumerator Rocket()
    {
        // can only battle after talking to the girl
        if (talkedToGirl && !battledTR)
        {
            joystick.ResetJoystick();
            joystick.transform.parent.gameObject.SetActive(false);
            fp.Stop();
            FadeIn();
            // The mouth animation plays until the state is set back to "New State" after the scene
            // change.
            TRHead.Play("TalkMouth");

            switch (Application.systemLanguage)
            {
                case SystemLanguage.Spanish:
                    cc.text = "Guy: ¿Qué quieres? Cabeza...";
                    break;
                case SystemLanguage.Korean:
                    cc.text = "Man : 원하는 무엇입니까? 바보...";
                    break;
                case SystemLanguage.Portuguese:
                    cc.text = "Homem: o que você quer? Chump ...";
                    break;
                case SystemLanguage.Thai:
                    cc.text = "ผู้ชาย: คุณต้องการอะไร? คนโง่ ...";
                    break;
                default:
                    cc.text = "Guy : What do you want? Chump...";
                    break;
            }

            yield return new WaitForSeconds(4f);
            cc.text = "";

            // Timeline: 4 seconds of dialogue, 3.5 seconds of preview with battle music, 1 second
            // fade to black, and 1 more second before the black fades out. That is about 9.5
            // seconds in total.
            fightPreview.SetActive(true);
            a_.clip = battleClip;
            a_.Play();
            yield return new WaitForSeconds(3.5f);
            blk.CrossFadeAlpha(1f, 1f, false);
            yield return new WaitForSeconds(1f);
            fightPreview.SetActive(false);
            // The preview and the battle scene are swapped while the screen is fully black.
            fightScene.SetActive(true);
            // The MoveList is read from fightScene only after fightScene is switched on.
            ml = fightScene.GetComponent<MoveList>();
            yield return new WaitForSeconds(1f);
            // The overworld player is turned off for the whole battle; Win turns it back on.
            player.gameObject.SetActive(false);
            blk.CrossFadeAlpha(0f, 1f, false);
            FadeOut();

            TRHead.Play("New State");
            // The starter is read again from PlayerPrefs. Its overworld model is hidden, and its
            // battle model, types and one move are set. Move2 to Move4 are emptied, so each
            // starter has only Move1.
            string str = PlayerPrefs.GetString("Slot1");

            switch (str)
            {
                case "Charmander":
                    charmander.SetActive(false);
                    bttleChar.SetActive(true);
                    E.currentAnimation = bttleChar.GetComponent<Animator>();
                    E.MyType = MoveExecuter.PokemonType.Fire;
                    E.MyType2 = MoveExecuter.PokemonType.None;
                    ml.ChangeCurrentPokemon(str, bttleChar);
                    E.bp.move1Txt.text = "Scratch";
                    ml.Move1 = "Scratch";
                    ml.Move2 = "";
                    ml.Move3 = "";
                    ml.Move4 = "";
                    break;
                case "Bulbasaur":
                    bulbasaur.SetActive(false);
                    bttleBulb.SetActive(true);
                    E.currentAnimation = bttleBulb.GetComponent<Animator>();
                    E.MyType = MoveExecuter.PokemonType.Grass;
                    E.MyType2 = MoveExecuter.PokemonType.Poison;
                    ml.ChangeCurrentPokemon(str, bttleBulb);
                    E.bp.move1Txt.text = "Tackle";
                    ml.Move1 = "Tackle";
                    ml.Move2 = "";
                    ml.Move3 = "";
                    ml.Move4 = "";
                    break;
                case "Squirtle":
                    squirtle.SetActive(false);
                    bttleSquir.SetActive(true);
                    E.currentAnimation = bttleSquir.GetComponent<Animator>();
                    E.MyType = MoveExecuter.PokemonType.Water;
                    E.MyType2 = MoveExecuter.PokemonType.None;
                    ml.ChangeCurrentPokemon(str, bttleSquir);
                    E.bp.move1Txt.text = "Tackle";
                    ml.Move1 = "Tackle";
                    ml.Move2 = "";
                    ml.Move3 = "";
                    ml.Move4 = "";
                    break;
            }
            // The opponent is always the scene object named Grimer. It is set even when the
            // starter name matched no case above.
            ml.ChangeCurrentE_Pokemon("Grimer", GameObject.Find("Grimer"));
        }
    }

    public IEnumerator Win ()
    {
        // The health bar is refreshed from health and mxhealth before the scene goes back to the
        // overworld.
        SetHealthbar();
        // One second of fade to black covers the swap back from the battle scene.
        blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(1f);
        fightScene.SetActive(false);
        player.gameObject.SetActive(true);
        // Removes the scene object named "gpotion" once the battle is won.
        Destroy(GameObject.Find("gpotion"));
        string str = PlayerPrefs.GetString("Slot1");

        // Turns the overworld starter model back on, undoing the change Rocket made.
        switch (str)
        {
            case "Charmander":
                charmander.SetActive(true);
                break;
            case "Bulbasaur":
                bulbasaur.SetActive(true);
                break;
            case "Squirtle":
                squirtle.SetActive(true);
                break;
        }
        blk.CrossFadeAlpha(0f, 1f, false);
        joystick.transform.parent.gameObject.SetActive(true);
        gpotionui.SetActive(true);
        joystick.ResetJoystick();
        // Puts the background music back in place of the battle clip.
        a_.clip = backgroundMusic;
        a_.Play();
        fp.enabled = true;
        fp.canWalk = true;
        // Girl checks battledTR, so setting it opens her second conversation.
        battledTR = true;
        // The ad call comes last, after movement, music and the UI have all been restored.
        Ads.InterstitialGame();
    }

    /// <summary>
    /// Fades the top and bottom bars to transparent over one second. ignoreTimeScale is false, so
    /// the fade follows Time.timeScale.
    /// </summary>
    void FadeOut ()
    {
        top.CrossFadeAlpha(0f, 1f, false);
        bottom.CrossFadeAlpha(0f, 1f, false);
    }

    /// <summary>
    /// Fades the top and bottom bars to opaque over one second. Init starts them at alpha 0.
    /// </summary>
    void FadeIn ()
    {
        top.CrossFadeAlpha(1f, 1f, false);
        bottom.CrossFadeAlpha(1f, 1f, false);
    }

    /// <summary>
    /// Image clamps fillAmount to the range 0 to 1. If mxhealth is 0, the float division gives
    /// infinity or NaN instead of throwing an exception.
    /// </summary>
    void SetHealthbar ()
    {
        healthbar.fillAmount = health / mxhealth;
    }

    /// <summary>
    /// Called by name through Invoke in Girl's repeat branch.
    /// </summary>
    void TextClear()
    {
        cc.text = "";
    }

    /// <summary>
    /// Fades to black for one second, moves the player to the CenterReturn marker while the screen
    /// is black, then fades back in.
    /// </summary>
    IEnumerator CenterLeave ()
    {
        blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(1f);
        player.position = centereturn.position;
        player.rotation = centereturn.rotation;
        blk.CrossFadeAlpha(0f, 1f, false);
    }

    /// <summary>
    /// Same as CenterLeave, but the target is the CenterSpot marker.
    /// </summary>
    IEnumerator GoCenter ()
    {
        blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(1f);
        player.position = centerspot.position;
        player.rotation = centerspot.rotation;
        blk.CrossFadeAlpha(0f, 1f, false);
    }

    /// <summary>
    /// Timeline: a 3 second greeting, 1 second fade to black, 3 seconds held black, 1 second fade
    /// back, then a 3 second closing line. That is about 11 seconds in total.
    /// </summary>
    IEnumerator Heal()
    {
        FadeIn();

        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                cc.text = "Enfermera: ¡Hola! Sanaré tu pixelmon ...";
                break;
            case SystemLanguage.Korean:
                cc.text = "간호사 : 안녕! 나는 당신의 pixelmon을 치유합니다 ...";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Enfermeira: Olá! Vou curar seu pixelmon ...";
                break;
            case SystemLanguage.Thai:
                cc.text = "พยาบาล: สวัสดี! ฉันจะรักษาพิกเซลของคุณ ...";
                break;
            default:
                cc.text = "Nurse : Hello! I will heal your pixelmon...";
                break;
        }
        yield return new WaitForSeconds(3f);
        cc.text = "";
        // The screen goes fully black before health is restored.
        blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(1f);
        // Health is restored to the maximum and the bar is filled, so any later SetHealthbar call
        // keeps the bar full.
        health = mxhealth;
        healthbar.fillAmount = 1f;
        yield return new WaitForSeconds(3f);

        blk.CrossFadeAlpha(0f, 1f, false);
        yield return new WaitForSeconds(1f);

        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                cc.text = "Enfermera: ¡tu pixelmon ahora está completamente curado!";
                break;
            case SystemLanguage.Korean:
                cc.text = "간호사 : 귀하의 픽셀 몬은 이제 완전히 치유되었습니다!";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Enfermeira: seu pixelmon está agora completamente curado!";
                break;
            case SystemLanguage.Thai:
                cc.text = "พยาบาล: pixelmon ของคุณกำลังหายขาดอย่างสมบูรณ์!";
                break;
            default:
                cc.text = "Nurse : Your pixelmon are now fully healed!";
                break;
        }
        yield return new WaitForSeconds(3f);
        cc.text = "";
        FadeOut();
    }

    IEnumerator Quit ()
    {
        // The time scale is set back to 1 first. WaitForSeconds uses scaled time, so from a paused
        // state with scale 0 the wait and the fade would never finish.
        Time.timeScale = 1f;
        blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("Menu");
    }

    public void Pause ()
    {
        // Any scale above 0 counts as running and is set to 0. Resuming always sets the scale to
        // 1, so a previous scale other than 1 is not restored.
        if (Time.timeScale > 0f)
        {
            Time.timeScale = 0f;
            joystick.gameObject.SetActive(false);
        }
        else
        {
            Time.timeScale = 1f;
            joystick.gameObject.SetActive(true);

        }
    }

    public void Finish ()
    {
        // Does nothing until Tut has set tutFinished.
        if (tutFinished)
        {
            // The tutorial overlays are found by name and destroyed, so a second call finds
            // nothing to remove.
            Destroy(GameObject.Find("Blocker"));
            Destroy(GameObject.Find("InfoPanel"));
            joystick.gameObject.SetActive(true);
            // Plays whatever clip the AudioSource already holds.
            a_.Play();
        }
    }

    /// <summary>
    /// i values 1 to 7 are the tutorial tips, and 9 writes to cc. Any other value changes nothing.
    /// Cases that have no default leave the old text for languages that are not listed.
    /// </summary>
    private void TextTranslate(int i)
    {
        switch (i)
        {
            case 1:
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Korean:
                        TipTxt.text = "건강 회복에 사용됩니다.";
                        break;
                    case SystemLanguage.Spanish:
                        TipTxt.text = "Poción de salud: se usa para restaurar la salud.";
                        break;
                    case SystemLanguage.Portuguese:
                        TipTxt.text = "Poção de saúde: usado para restaurar a saúde.";
                        break;
                    case SystemLanguage.Thai:
                        TipTxt.text = "Health Potion: ใช้เพื่อฟื้นฟูสุขภาพ";
                        break;
                }
                break;
            case 2:
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Korean:
                        TipTxt.text = "금 : 통화로 사용";
                        break;
                    case SystemLanguage.Spanish:
                        TipTxt.text = "Oro: utilizado como moneda";
                        break;
                    case SystemLanguage.Portuguese:
                        TipTxt.text = "Ouro: usado como moeda";
                        break;
                    case SystemLanguage.Thai:
                        TipTxt.text = "ทอง: ใช้เป็นสกุลเงิน";
                        break;
                    default:
                        TipTxt.text = "Gold: Used as currency";
                        break;
                }
                break;
            case 3:
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Korean:
                        TipTxt.text = "녹색 물약 : 경험 증가에 사용";
                        break;
                    case SystemLanguage.Spanish:
                        TipTxt.text = "Poción verde: se usa para aumentar la experiencia";
                        break;
                    case SystemLanguage.Portuguese:
                        TipTxt.text = "Poção verde: usado para aumentar a experiência";
                        break;
                    case SystemLanguage.Thai:
                        TipTxt.text = "Green Potion: ใช้เพื่อเพิ่มประสบการณ์";
                        break;
                    default:
                        TipTxt.text = "Green Potion : Used to increase experience";
                        break;
                }
                break;
            case 4:
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Korean:
                        TipTxt.text = "이름 : 현재 이름";
                        break;
                    case SystemLanguage.Spanish:
                        TipTxt.text = "Nombre: su nombre actual";
                        break;
                    case SystemLanguage.Portuguese:
                        TipTxt.text = "Nome: seu nome atual";
                        break;
                    case SystemLanguage.Thai:
                        TipTxt.text = "ชื่อ: ชื่อปัจจุบันของคุณ";
                        break;
                    default:
                        TipTxt.text = "Name : Your Current Name";
                        break;
                }
                break;
            case 5:
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Korean:
                        TipTxt.text = "전투 경험";
                        break;
                    case SystemLanguage.Spanish:
                        TipTxt.text = "Tu experiencia de batalla";
                        break;
                    case SystemLanguage.Portuguese:
                        TipTxt.text = "Sua experiência de batalha";
                        break;
                    case SystemLanguage.Thai:
                        TipTxt.text = "ประสบการณ์การรบของคุณของคุณ";
                        break;
                    default:
                        TipTxt.text = "Your current battle experience";
                        break;
                }
                break;
            case 6:
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Korean:
                        TipTxt.text = "귀하의 레벨 경험";
                        break;
                    case SystemLanguage.Spanish:
                        TipTxt.text = "Tu experiencia de nivel";
                        break;
                    case SystemLanguage.Portuguese:
                        TipTxt.text = "Sua experiência de nível";
                        break;
                    case SystemLanguage.Thai:
                        TipTxt.text = "ประสบการณ์ระดับของคุณ";
                        break;
                    default:
                        TipTxt.text = "Your current level experience";
                        break;
                }
                break;
            case 7:
                    // Uses the first Text found under Blocker. Its alpha is set to 0 at once and
                    // then faded to 1 over one second, so the prompt fades in.
                    Text txtA = GameObject.Find("Blocker").GetComponentInChildren<Text>();
                    txtA.gameObject.SetActive(true);
                    txtA.CrossFadeAlpha(0f, 0f, false);
                    txtA.CrossFadeAlpha(1f, 1f, false);
                    switch (Application.systemLanguage)
                    {
                        // This case has no default, so English is listed explicitly; other
                        // unlisted languages keep whatever text was there before.
                        case SystemLanguage.English:
                            txtA.text = "Tap Anywhere to Continue..";
                            break;
                        case SystemLanguage.Spanish:
                            txtA.text = "Toque en cualquier lugar para continuar..";
                            break;
                        case SystemLanguage.Korean:
                            txtA.text = "계속하려면 아무 곳이나 누릅니다.";
                            break;
                        case SystemLanguage.Portuguese:
                            txtA.text = "Toque em qualquer lugar para continuar ..";
                            break;
                        case SystemLanguage.Thai:
                            txtA.text = "ประสบการณ์ระดับของคุณ...";
                            break;
                    }
                break;
            // Unlike the other cases, this one writes to the dialogue text cc instead of a tip
            // label.
            case 9:
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        cc.text = "Your current level experience";
                        break;
                    case SystemLanguage.Spanish:
                        cc.text = "Tu experiencia de nivel";
                        break;
                    case SystemLanguage.Korean:
                        cc.text = "귀하의 레벨 경험";
                        break;
                    case SystemLanguage.Portuguese:
                        cc.text = "Sua experiência de nível";
                        break;
                    case SystemLanguage.Thai:
                        cc.text = "ประสบการณ์ระดับของคุณ";
                        break;
                }
            break;
        }
    }
}
