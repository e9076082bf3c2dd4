/*
 * Fades a shared UI Text in with Msg while the player is inside this trigger, then fades it out
 * and clears it on exit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class TriggerText : MonoBehaviour
{
	public Text t;
	public string Msg;

	// Use this for initialization
	void Start ()
	{
	}

	void OnTriggerEnter(Collider c)
	{
		if (c.tag == "Player") {
			// CrossFadeAlpha changes only the rendered alpha, over 1 s, while the text itself is
			// replaced at once.
			t.CrossFadeAlpha(1f,1f,false);
			if (Msg == "Coming Soon...")
			{
				// Msg is overwritten here. After the first entry on a Spanish, Korean, Portuguese
				// or Thai system the check no longer matches, but the replaced text keeps showing.
				// Other languages keep the English text.
				var lang = Application.systemLanguage;
				switch (lang)
				{
					case SystemLanguage.Spanish:
						Msg = "Próximamente...";
						break;

					case SystemLanguage.Korean:
						Msg = "출시 예정 ...";
						break;
					case SystemLanguage.Portuguese:
						Msg = "Em breve...";
						break;
					case SystemLanguage.Thai:
						Msg = "เร็ว ๆ นี้...";
						break;
				}
				
			}
			t.text = Msg;
		}
			
		
	}

	void OnTriggerExit(Collider c)
	{
		if (c.tag == "Player") {

			t.CrossFadeAlpha(0f,1f,false);
			t.text = "";


		}
	}
}
