/*
 * Runs a scripted scene with the professor. On Start it caches scene objects by name, hides the
 * UI, fades in from black and enables the creature model named in Slot1. One is a dialogue
 * cutscene: it freezes walking, shows timed lines localized from Application.systemLanguage, waits
 * for the player to open and then close the panel through TogglePanel, and finally restores
 * control and enables EndTrigger. Finish sets SecondEpisode, fades to black and calls End, which
 * shows an interstitial and loads Menu. SignIn, One, End and Finish are never called inside this
 * class, so they have to be invoked from outside it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Two : MonoBehaviour
{
    public Text DirectionText, cc;
    public Image top, bttm, toggle, blk, pkmIMG;
    public Sprite up, down, squir, bulb;
    public GameObject charmander, squirtle, bulbasaur;
    /// <summary>
    /// Panel state: 0 means down and 1 means up. One waits for a full 0 → 1 → 0 round trip.
    /// </summary>
    int toggleIndex = 0;

    Animation animPanel;
    AudioSource apSource;
    Transform player;
    FirstPersonController fpc;
    /// <summary>
    /// Found by name in Start. GameObject.Find returns only active objects, so these must be active
    /// when the scene loads; Start then deactivates most of them.
    /// </summary>
    GameObject joystick, cscreen,panel, tap, pxm, endTrigger;

    void Start()
    {

        animPanel = GameObject.Find("AnimPanel").GetComponent<Animation>();
        apSource = animPanel.GetComponent<AudioSource>();
        player = GameObject.FindWithTag("Player").transform;
        cscreen = GameObject.Find("myscreen");
        panel = GameObject.Find("PKMPanel");
        tap = GameObject.Find("tap");
        pxm = GameObject.Find("pxm");
        endTrigger = GameObject.Find("EndTrigger");

        fpc = player.GetComponent<FirstPersonController>();
        joystick = GameObject.Find("Joystick");

        // A duration of 0 hides the letterbox bars immediately, so One's fades start from
        // transparent.
        top.CrossFadeAlpha(0, 0, false);
        bttm.CrossFadeAlpha(0, 0, false);
        cscreen.SetActive(false);
        panel.SetActive(false);
        tap.SetActive(false);
        pxm.SetActive(false);
        endTrigger.SetActive(false);

        blk.gameObject.SetActive(true);
        // The overlay is activated before fading so the fade is visible. It goes from its current
        // alpha to transparent over 1 s.
        blk.CrossFadeAlpha(0, 1, false);

        // Bulbasaur and Squirtle also swap pkmIMG's sprite. Charmander enables only its model, so
        // pkmIMG keeps its assigned sprite. Any other value, including empty, enables no model.
        switch (PlayerPrefs.GetString("Slot1"))
        {
            case "Charmander":
                charmander.SetActive(true);
                break;
            case "Bulbasaur":
                pkmIMG.sprite = bulb;
                bulbasaur.SetActive(true);
                break;
            case "Squirtle":
                pkmIMG.sprite = squir;
                squirtle.SetActive(true);
                break;
        }

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            PokemonStats.FastForwardToggle();
        }
    }

    void SignIn()
    {
        Destroy(GameObject.Find("Blocker"));
        Destroy(GameObject.Find("Arrow"));

        // Spanish, Korean, Portuguese and Thai get their own line, and every other language falls
        // to the English default. One uses the same switch pattern for each dialogue line.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                DirectionText.text = "Habla con el profesor.";
                break;
            case SystemLanguage.Korean:
                DirectionText.text = "교수와 상담하십시오.";
                break;
            case SystemLanguage.Portuguese:
                DirectionText.text = "Fale com o Professor.";
                break;
            case SystemLanguage.Thai:
                DirectionText.text = "คุยกับศาสตราจารย์";
                break;

            default:
                DirectionText.text = "Talk to the Professor.";
                break;
        }

        // The panel animation, its audio source and myscreen are started together. myscreen was
        // hidden in Start until this point.
        animPanel.Play();
        apSource.Play();
        cscreen.SetActive(true);

    }

    IEnumerator One()
    {
        // Walking and the joystick are both turned off for the cutscene. Both are restored only at
        // the end of One.
        fpc.canWalk = false;

        Transform p = GameObject.Find("OakSpot").transform;
        // The target takes OakSpot's x and z but this object's y, which flattens the turn when
        // fpc.anim is at that height.
        Vector3 t = new Vector3(p.position.x, transform.position.y, p.position.z);
        fpc.anim.transform.LookAt(t);

        // Letterbox bars fade in over 1 s while the first caption is set.
        top.CrossFadeAlpha(1, 1, false);
        bttm.CrossFadeAlpha(1, 1, false);
        joystick.SetActive(false);


        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                cc.text = "Profesor: ¡Hola! ¡Me alegra verte de nuevo!";
                break;
            case SystemLanguage.Korean:
                cc.text = "교수 : 안녕! 다시 보니 다행!";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Professor: Olá! Fico feliz em vê-lo novamente!";
                break;
            case SystemLanguage.Thai:
                cc.text = "ศาสตราจารย์: สวัสดี! ดีใจที่ได้พบคุณอีกครั้ง!";
                break;
            default:
                cc.text = "Prof : Hello! Glad to see you again!";
                break;
        }
        // The first four lines each stay up for 4 s. The caption is then cleared, and the bars
        // fade out 1 s later.
        cc.CrossFadeAlpha(1, 1, false);
        yield return new WaitForSeconds(4);

        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                cc.text = "Profesor: Mi sobrino me contó sobre su primera batalla, ¡fue genial!";
                break;
            case SystemLanguage.Korean:
                cc.text = "교수 : 제 조카가 당신의 첫 번째 전투에 대해 이야기했습니다.";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Professor: meu sobrinho me contou sobre sua primeira batalha, foi ótimo!";
                break;
            case SystemLanguage.Thai:
                cc.text = "ศาสตราจารย์: หลานชายของฉันบอกฉันเกี่ยวกับการต่อสู้ครั้งแรกของคุณมันเป็นเรื่องใหญ่!";
                break;

            default:
                cc.text = "Prof : My nephew told me about your first battle, it was great!";
                break;
        }

        yield return new WaitForSeconds(4);
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                cc.text = "Profesor: De todos modos, tengo algo para ustedes dos ..";
                break;
            case SystemLanguage.Korean:
                cc.text = "교수 : 어쨌든, 나는 너희 둘에게 뭔가가있다.";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Professor: De qualquer forma, eu tenho algo para vocês dois ...";
                break;
            case SystemLanguage.Thai:
                cc.text = "ศาสตราจารย์: อย่างไรก็ตามผมมีอะไรบางอย่างสำหรับคุณทั้งสองคน";
                break;
            default:
                cc.text = "Prof : Anyways, I have something for both of you..";
                break;
        }

        yield return new WaitForSeconds(4);


        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                cc.text = "Profesor: ¡Aquí hay un registro de pixelmon, úsalo para rastrear tu pixelmon!";
                break;
            case SystemLanguage.Korean:
                cc.text = "교수 : 여기에 pixelmon 로그가 있는데, 그것을 사용하여 픽셀 몬트를 추적합니다!";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Professor: Aqui está um log de pixelmon, use-o para rastrear seu pixelmon!";
                break;
            case SystemLanguage.Thai:
                cc.text = "ศาสตราจารย์: นี่คือล็อก pixelmon ใช้เพื่อติดตามพิกเซลของคุณ!";
                break;
            default:
                cc.text = "Prof : Here is a pixelmon log, use it to track your pixelmon!";
                break;
        }
        yield return new WaitForSeconds(4);
        cc.text = "";
        yield return new WaitForSeconds(1);

        top.CrossFadeAlpha(0, 1, false);
        bttm.CrossFadeAlpha(0, 1, false);
        yield return new WaitForSeconds(1);
        // The tap hint and the panel appear only now. TogglePanel hides the tap hint on its first
        // use.
        tap.SetActive(true);
        panel.SetActive(true);

        // The first loop waits for the player to open the panel (index 0 → 1), and the second
        // waits for it to close again (1 → 0). Opening alone never advances the dialogue.
        while (toggleIndex == 0)
        {
            yield return null;
        }
        while (toggleIndex == 1)
        {
            yield return null;
        }

        // Bars fade back in over 1 s before dialogue resumes.
        top.CrossFadeAlpha(1, 1, false);
        bttm.CrossFadeAlpha(1, 1, false);
        yield return new WaitForSeconds(1);

        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                cc.text = "Profesor: ¡Excelente!";
                break;
            case SystemLanguage.Korean:
                cc.text = "교수 : 우수한!";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Professor: Excelente!";
                break;
            case SystemLanguage.Thai:
                cc.text = "ศาสตราจารย์: ยอดเยี่ยม!";
                break;

            default:
                cc.text = "Prof : Excellent!";
                break;
        }

        yield return new WaitForSeconds(3);

        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                cc.text = "Profesor: Además, aquí hay algunas pixelballs. ¡Los necesitarás para capturar pixelmon!";
                break;
            case SystemLanguage.Korean:
                cc.text = "교수 : 또한 여기 몇 가지 픽셀 볼이 있습니다. 당신은 그들을 pixelmon 캡처하는 데 필요합니다!";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Professor: Além disso, aqui estão alguns pixelballs. Você vai precisar deles para capturar o pixelmon!";
                break;
            case SystemLanguage.Thai:
                cc.text = "ศาสตราจารย์: นอกจากนี้ยังมี pixelballs อยู่ไม่กี่ตัว คุณจะต้องให้จับพิกเซล!";
                break;
            default:
                cc.text = "Prof : Also, here's a few pixelballs. You will need them to capture pixelmon!";
                break;
        }

        yield return new WaitForSeconds(5);
        cc.text = "";
        // pxm is shown for 5.2 s with no caption, then hidden before the closing lines.
        pxm.SetActive(true);
        yield return new WaitForSeconds(5.2f);
        pxm.SetActive(false);

        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                cc.text = "Profesor: Bueno, eso es todo por hoy ...";
                break;
            case SystemLanguage.Korean:
                cc.text = "교수 : 글쎄, 오늘은 그게 전부 야.";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Professor: Bem, isso é tudo por hoje ...";
                break;
            case SystemLanguage.Thai:
                cc.text = "ศาสตราจารย์: อืม ... ทุกอย่างสำหรับวันนี้ ...";
                break;
            default:
                cc.text = "Prof : Well, that's all for today...";
                break;
        }

        yield return new WaitForSeconds(3);

        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                cc.text = "Profesor: ¡Es hora de que comiences tu propia aventura!";
                break;
            case SystemLanguage.Korean:
                cc.text = "교수 : 이제는 자신 만의 모험을 시작할 때입니다!";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Professor: É hora de você começar sua própria aventura!";
                break;
            case SystemLanguage.Thai:
                cc.text = "ศาสตราจารย์: ถึงเวลาที่คุณจะเริ่มต้นการผจญภัยของคุณเองแล้ว!";
                break;
            default:
                cc.text = "Prof : It's time for you to start your own adventure!";
                break;
        }

        yield return new WaitForSeconds(3);

        switch (Application.systemLanguage)
        {
            case SystemLanguage.Spanish:
                cc.text = "Profesor: ¡Buena suerte!";
                break;
            case SystemLanguage.Korean:
                cc.text = "교수 : 행운을 비네!";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Professor: Boa Sorte!";
                break;
            case SystemLanguage.Thai:
                cc.text = "ศาสตราจารย์: โชคดี!";
                break;
            default:
                cc.text = "Prof : Good Luck!";
                break;
        }

        // The last three lines stay 3 s each. After that the caption is cleared and control is
        // returned.
        yield return new WaitForSeconds(3);
        cc.text = "";

        joystick.SetActive(true);
        top.CrossFadeAlpha(0, 1, false);
        bttm.CrossFadeAlpha(0, 1, false);
        fpc.canWalk = true;
        // The joystick object is reactivated before its first child's UltimateJoystick is reset.
        joystick.transform.GetChild(0).GetComponent<UltimateJoystick>().ResetJoystick();
        // EndTrigger was hidden in Start and is only enabled here, so it becomes reachable only
        // after the whole dialogue.
        endTrigger.SetActive(true);
    }
    /// <summary>
    /// Each call flips toggleIndex, swaps the arrow sprite and plays the opposite animation on the
    /// Animator of the toggle's parent. For example, the first call goes 0 → 1 with sprite down and
    /// plays PanelUp.
    /// </summary>
    public void TogglePanel()
    {
        // The tap hint is hidden on the first press and stays hidden after that.
        if (tap.activeInHierarchy)
        {
            tap.SetActive(false);
        }

        if (toggleIndex == 0)
        {
            toggleIndex = 1;
            toggle.sprite = down;
            toggle.transform.parent.GetComponent<Animator>().Play("PanelUp");
        }
        else
        {
            toggleIndex = 0;
            toggle.sprite = up;
            toggle.transform.parent.GetComponent<Animator>().Play("PanelDown");
        }
    }

    void Ad()
    {
        
        // Delegates directly to Ads.InterstitialGame with no checks.
        Ads.InterstitialGame();
    }

    void End()
    {
        Ad();
        // The ad call comes first, then the Menu scene is loaded through SceneManager directly.
        SceneManager.LoadScene("Menu");
    }

    IEnumerator Finish()
    {
        // The SecondEpisode flag is written before the fade, and End runs only after the 1 s fade
        // to black.
        PlayerPrefs.SetInt("SecondEpisode", 1);
        blk.CrossFadeAlpha(1, 1, false);
        yield return new WaitForSeconds(1);
        End();
    }
}
