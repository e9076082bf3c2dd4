/*
 * Runs an intro tutorial as a chain of coroutines. Start plays timed panels with the professor's
 * lines, then hands control to TutorialPlayer.StartLooking. The Continue coroutines advance the
 * later stages: they enable the ball button, turn the professor and camera, let the player walk,
 * prompt a partner choice through ChoosePKM, and finally load the Menu scene. Each line is picked
 * by Application.systemLanguage, with Spanish, Portuguese, Korean and Thai handled and every other
 * language falling back to English. The tut reference cached in Start is used by the later stages,
 * and pressing Space toggles the speed of every wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NewAnim : MonoBehaviour
{

	public Image top;
	public Image bttm;
	public Image blk;
	public Image pixl;

	public GameObject one;
    public GameObject two;
    public GameObject three;
    public GameObject four;
    public GameObject player;
    public GameObject joystick;
    public GameObject tpad;
    public GameObject bellsprout;
    public GameObject pixlballBttn;
    public GameObject uione;
    public GameObject uitwo;
    public GameObject uithree;
    public GameObject oak;
    public GameObject ball1;
    public GameObject ball2;
    public GameObject ball3;
    public GameObject uisqui;
    public GameObject uichar;
    public GameObject uibul;
    public GameObject extrapkm;

	public Animator anim;
    public Text script;
    public Text saving;

    public AudioSource birds_;

    GameObject oakArr;

    TutorialPlayer tut;



    void Awake()
    {
		


    }

    /// <summary>
    /// Declared as IEnumerator, so Unity runs Start as a coroutine and the waits below delay the
    /// intro without blocking the frame.
    /// </summary>
    IEnumerator Start()
    {
        // Makes sure the first panel is visible before the overlay fades in.
        if (!one.activeInHierarchy)
        {
            one.SetActive(true);

        }
        tut = player.GetComponent<TutorialPlayer>();

		yield return new WaitForSeconds (2f);
		blk.CrossFadeAlpha (0, 1f, false);
		// The Animator on this object is enabled only after the black overlay starts fading, so
		// its animation begins in step with the fade.
		GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (0.8f);
		pixl.CrossFadeAlpha (0, 1f, false);
        birds_.gameObject.SetActive(true);
		yield return new WaitForSeconds(5.8f);
		one.SetActive (false);
		two.SetActive (true);
		// Any language not listed, English included, falls to the default case.
		switch (Application.systemLanguage) {
		// Spanish
		case SystemLanguage.Spanish:
			script.text = "Profesor: ... ¡nuestro mundo está habitado con muchos pixelmon!";
			break;
		// Portuguese
		case SystemLanguage.Portuguese:
			script.text = "Professor: ... nosso mundo está habitado com muitos pixelmon!";
			break;
		// Korean
		case SystemLanguage.Korean:
			script.text = "교수 : ... 우리 세계에는 많은 pixelmon이 살고 있습니다!";
			break;
			// Thai
		case SystemLanguage.Thai:
			script.text = "ศาสตราจารย์: ... โลกของเราอาศัยอยู่กับพิกเซลหลาย!";
			break;
			// English
		default:
			script.text = "Professor: ...our world is inhabited with many pixelmon!";
			break;
		}

		yield return new WaitForSeconds (7.8f);
		two.SetActive (false);
		three.SetActive (true);
		switch (Application.systemLanguage) {
		case SystemLanguage.Spanish:
			script.text = "Profesor: ¡Guau! ¡Un pixelmon Grass-Type!";
			break;
		case SystemLanguage.Portuguese:
			script.text = "Professor: Wow look! Um pixelmon Grass-Type!";
			break;
		case SystemLanguage.Korean:
			script.text = "교수 : 와우 봐! 풀 - 타입 pixelmon!";
			break;
		case SystemLanguage.Thai:
			script.text = "ศาสตราจารย์: ว้าว! pixelmon หญ้าชนิด!";
			break;
		default:
			script.text = "Professor: Wow look! A Grass-Type pixelmon!";
			break;
		}

		yield return new WaitForSeconds(3.3f);
		three.SetActive (false);
		four.SetActive (true);
        switch (Application.systemLanguage)
        {
			case SystemLanguage.Spanish:
				script.text = "Profesor: ¡Intenta atrapar ese pixelmon!";
				break;
			case SystemLanguage.Portuguese:
				script.text = "Professor: tente pegar esse pixelmon!";
				break;
			case SystemLanguage.Korean:
				script.text = "교수 : 그 pixelmon 잡는보십시오!";
				break;
			case SystemLanguage.Thai:
				script.text = "ศาสตราจารย์: ลองจับ pixelmon ที่!";
				break;
			default:
				script.text = "Professor: Try catching that pixelmon!";
				break;
        }
        yield return new WaitForSeconds(3f);
       
		top.CrossFadeAlpha (0, 1f, false);
		bttm.CrossFadeAlpha (0, 1f, false);
		four.SetActive (false);
		player.SetActive (true);
        tpad.SetActive(true);
        oak.SetActive(true);
        bellsprout.SetActive(true);
        script.text = "";
        // Looks up the nested path Oak, then Arrow, under oak; if either child is missing, Find
        // returns null and reading gameObject throws. The arrow stays hidden until Continue2 shows
        // it.
        oakArr = oak.transform.Find("Oak").transform.Find("Arrow").gameObject;
        oakArr.SetActive(false);
        
        yield return new WaitForSeconds(1);
        uione.SetActive(true);
        // StartLooking runs on the TutorialPlayer component, so it keeps going after this Start
        // coroutine ends, which happens right after this line.
        tut.StartCoroutine(tut.StartLooking());

    }

    /// <summary>
    /// Public, so other components can start it; after one second it swaps the first hint for the
    /// second and reveals the ball button.
    /// </summary>
    public IEnumerator Continue()
    {
        yield return new WaitForSeconds(1);
        uione.SetActive(false);
        pixlballBttn.SetActive(true);
        uitwo.SetActive(true);
    }

    IEnumerator Continue2()
    {
        uitwo.SetActive(false);


        pixlballBttn.SetActive(false);
        // Plays SelfBallHold from its start on the default layer; the 3.5 second wait that follows
        // lets it play before bellsprout is hidden.
        anim.Play("SelfBallHold", -1, 0);
        yield return new WaitForSeconds(3.5f);
        bellsprout.SetActive(false);
        yield return new WaitForSeconds(4f);
        top.CrossFadeAlpha(1, 1f, false);
        bttm.CrossFadeAlpha(1, 1f, false);
        switch (Application.systemLanguage)
        {
			case SystemLanguage.Spanish:
				script.text = "¡Bien! Ahora sígueme ...";
				break;
			case SystemLanguage.Portuguese:
				script.text = "Bem! Agora, siga-me ...";
				break;
			case SystemLanguage.Korean:
				script.text = "좋구나! 이제 나 따라와 ..";
				break;
			case SystemLanguage.Thai:
				script.text = "เอาล่ะ! ตามฉันมา ..";
				break;
			default:
				script.text = "Alright! Now follow me..";
				break;
        }
        oak.transform.rotation = (Quaternion.Euler(0, -150, 0));

        Camera.main.transform.rotation = Quaternion.identity;
        player.transform.rotation = (Quaternion.Euler(0, -60, 0));
        // OakStop runs alongside the rest of this coroutine: its 7 second wait ends during the 3
        // second wait below, since 4 plus 1 seconds have passed by then.
        StartCoroutine(OakStop());

        oakArr.SetActive(true);

        player.GetComponent<RotateCamera>().enabled = true;
        GetComponent<Animator>().Play("5", -1, 0);
        yield return new WaitForSeconds(4f);
        top.CrossFadeAlpha(0, 1f, false);
        bttm.CrossFadeAlpha(0, 1f, false);
        yield return new WaitForSeconds(1);
        joystick.SetActive(true);
        uithree.SetActive(true);
        // canWalk is set on the FirstPersonController next to TutorialPlayer, and Continue3 turns
        // it off again.
        tut.GetComponent<FirstPersonController>().canWalk = true;
        yield return new WaitForSeconds(3);
        uithree.SetActive(false);
    }

    IEnumerator OakStop()
    {
        yield return new WaitForSeconds(7);
        oak.transform.rotation = (Quaternion.Euler(0, -30, 0));
        oak.transform.Find("Oak").GetComponent<Animator>().Play("HumanIdle", -1, 0);
        ball1.SetActive(true);
        yield return new WaitForSeconds(1);
        ball2.SetActive(true);
        yield return new WaitForSeconds(1);
        ball3.SetActive(true);
    }

    IEnumerator Continue3()
    {

        top.CrossFadeAlpha(1, 1f, false);
        bttm.CrossFadeAlpha(1, 1f, false);
        switch (Application.systemLanguage)
        {
			case SystemLanguage.Spanish:
				script.text = "Profesor: ¡Muy bien, quiero que elijas un pixelmon para ser tu compañero de batalla!";
				break;
			case SystemLanguage.Portuguese:
				script.text = "Professor: Tudo bem, eu quero que você escolha um pixelmon para ser seu parceiro de batalha!";
				break;
			case SystemLanguage.Korean:
				script.text = "교수 : 좋아, 나는 당신이 당신의 전투 파트너가 될 pixelmon 하나를 선택하길 바래!";
				break;
			case SystemLanguage.Thai:
				script.text = "ศาสตราจารย์: เอาล่ะฉันต้องการให้คุณเลือก pixelmon ให้เป็นคู่ต่อสู้ของคุณ!";
				break;
			default:
				script.text = "Professor : Alright, I want you to choose one pixelmon to be your battle partner!";
				break;
        }
        joystick.SetActive(false);
        tut.GetComponent<FirstPersonController>().canWalk = false;
        yield return new WaitForSeconds(4f);
        script.text = "";
        top.CrossFadeAlpha(0, 1f , false);
        bttm.CrossFadeAlpha(0, 1f, false);
        // Finds a TutorialPlayer by search rather than using tut, and starts ChoosePKM on this
        // component, so that coroutine stops if this object is disabled.
        StartCoroutine(FindObjectOfType<TutorialPlayer>().ChoosePKM());
    }

    IEnumerator Continue4()
    {

        top.CrossFadeAlpha(1, 1f, false);
        bttm.CrossFadeAlpha(1, 1f, false);
        oak.transform.Find("Oak").GetComponent<Animator>().Play("OakTalk", -1, 0);
        switch (Application.systemLanguage)
        {
			case SystemLanguage.Spanish:
				script.text = "Considera que pixelmon es mi regalo para ti ...";
				break;
			case SystemLanguage.Portuguese:
				script.text = "Considere que pixelmon meu presente para você ...";
				break;
			case SystemLanguage.Korean:
				script.text = "그 pixelmon 당신에게 내 선물을 고려 ...";
				break;
			case SystemLanguage.Thai:
				script.text = "พิจารณาว่า pixelmon ของขวัญของฉันกับคุณ ...";
				break;
			default:
				script.text = "Professor : Consider that pixelmon my gift to you...";
				break;
        }
        yield return new WaitForSeconds(3f);
        switch (Application.systemLanguage)
        {
			case SystemLanguage.Spanish:
				script.text = "¡Pase tiempo con él, salga a caminar juntos!";
				break;
			case SystemLanguage.Portuguese:
				script.text = "Passe algum tempo com ele, saia e dê um passeio juntos!";
				break;
			case SystemLanguage.Korean:
				script.text = "그것으로 시간을 보내고 외출하고 함께 산책하십시오!";
				break;
			case SystemLanguage.Thai:
				script.text = "ใช้เวลาบางอย่างกับมันออกไปและเดินเล่นด้วยกัน!";
				break;
			default:
				script.text = "Professor : Spend some time with it, go out and take a walk together!";
				break;
        }
        yield return new WaitForSeconds(3f);
        switch (Application.systemLanguage)
        {
			case SystemLanguage.Spanish:
				script.text = "Además, necesito que encuentres a mi sobrino, ¡tengo algo para los dos!";
				break;
			case SystemLanguage.Portuguese:
				script.text = "Além disso, eu preciso que você encontre meu sobrinho, eu tenho algo para vocês dois!";
				break;
			case SystemLanguage.Korean:
				script.text = "또한, 나는 네가 조카를 찾을 필요가있다. 나는 너희 둘에게 뭔가가있다!";
				break;
			case SystemLanguage.Thai:
				script.text = "นอกจากนี้ฉันต้องการให้คุณหาหลานชายของฉันฉันมีบางสิ่งบางอย่างสำหรับทั้งสองของคุณ!";
				break;
			default:
				script.text = "Professor : Also, I need you to find my nephew, i have something for both of you!";
				break;
        }
        // Each line stays up for its wait of 3, 3 and 4 seconds, so the dialogue lasts 10 seconds
        // before control returns.
        yield return new WaitForSeconds(4f);
        script.text = "";
        tut.GetComponent<FirstPersonController>().canWalk = true;
        joystick.SetActive(true);
        oak.transform.Find("Oak").GetComponent<Animator>().Play("HumanIdle", -1, 0);
        top.CrossFadeAlpha(0, 1f, false);
        bttm.CrossFadeAlpha(0, 1f, false);
        extrapkm.SetActive(true);
        birds_.Play();
        // The player gets 15 seconds of free walking, then one second of fade and three seconds of
        // the saving text, 19 seconds in all before Menu loads.
        yield return new WaitForSeconds(15);
		blk.CrossFadeAlpha (1, 1f, false);
        yield return new WaitForSeconds(1);
        saving.gameObject.SetActive(true);
        joystick.SetActive(false);
        yield return new WaitForSeconds(3);
        Loader.Load("Menu");
    }
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Toggles between normal and double speed; any other current scale, such as 0, is
            // reset to 1. WaitForSeconds uses scaled time, so at 2 each wait in the intro passes
            // in half the real time.
            if (Time.timeScale == 1)

                Time.timeScale = 2;
            else
                Time.timeScale = 1;
        }
    }
}
