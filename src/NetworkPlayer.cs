/*
 * Sets up the owner's side of a networked character: the local camera and its rotation, the taunt
 * buttons, a view toggle, and its own body drawn as shadows only. A taunt goes to every client as
 * two RPCs, an animator trigger hash and the taunt number, which each client turns into a sound
 * picked by the object's name. Remote copies skip the setup and only react to those RPCs.
 */
using Photon;
using SIS;
using System.Linq;
using UnityEngine;

public class NetworkPlayer : Photon.MonoBehaviour {

	AudioSource audioSource;
	/// <summary>
	/// Trigger ids are hashed once per instance, so each RPC carries an int instead of a state
	/// name.
	/// </summary>
	int oneHash = Animator.StringToHash("One");
	int twoHash = Animator.StringToHash("Two");
	int threeHash = Animator.StringToHash("Three");
	int fourHash = Animator.StringToHash("Four");
	public GameObject cam;
	public GameObject cam2;
	public Transform body;
	[HideInInspector]
	public MeshRenderer[] BodyMesh;
	public enum Taunts
	{
		One,
		Two,
		Three,
		Four
	}
	/// <summary>
	/// Sets how many taunt buttons are shown: Two adds button two, Three adds two and three, Four
	/// adds two through four, and button one is wired in every case.
	/// </summary>
	public Taunts quantities;
	UI ui;
	[SerializeField]
	RotateCamera rc;
	void Awake()
	{
		ui = FindObjectOfType<UI> ();
		audioSource = GetComponent<AudioSource> ();
	}
	void OnEnable() {
		// Only the owning client gets camera, rotation and UI wiring; remote copies stay passive.
		if (photonView.isMine) {
			cam.SetActive (true);
			rc.enabled = true;
			ui.OneBttn.onClick.AddListener (() => Hash(1));
			switch(quantities)
			{
			case Taunts.Two:
				ui.TwoButtn.gameObject.SetActive (true);
				ui.TwoButtn.onClick.AddListener (() => Hash(2));
				break;
			case Taunts.Three:
				ui.TwoButtn.gameObject.SetActive (true);
				ui.TwoButtn.onClick.AddListener (() => Hash(2));
				ui.ThreeButtn.gameObject.SetActive (true);
				ui.ThreeButtn.onClick.AddListener (() => Hash (3));
				break;
			case Taunts.Four:
				ui.TwoButtn.gameObject.SetActive (true);
				ui.TwoButtn.onClick.AddListener (() => Hash(2));
				ui.ThreeButtn.gameObject.SetActive (true);
				ui.ThreeButtn.onClick.AddListener (() => Hash (3));
				ui.FourBttn.gameObject.SetActive (true);
				ui.FourBttn.onClick.AddListener(()=>Hash(4));
				break;
			}
			ui.FirstPersonBttn.onClick.AddListener (() => ChangeCam ());
			if(cam2.activeInHierarchy)
			{
				cam2.SetActive (false);
			}
			// BodyMesh is filled only here for the owner, and ChangeCam reads it only under the
			// same isMine check.
			BodyMesh = GetComponentsInChildren<MeshRenderer> ();
			foreach(MeshRenderer r in BodyMesh)
			{
				// ShadowsOnly hides the owner's own meshes from its camera while they still cast
				// shadows.
				r.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.ShadowsOnly;
			}

		}
	}
	/// <summary>
	/// Swaps views: cam's Camera component is toggled while cam2's whole object is toggled, and the
	/// owner's meshes render normally only while cam2 is the view.
	/// </summary>
	void ChangeCam()
	{
		if (cam2.activeInHierarchy)
		{
			cam.GetComponent<Camera> ().enabled = true;
			cam2.SetActive (false);
			if (photonView.isMine)
			{
				foreach(MeshRenderer r in BodyMesh)
				{
					r.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.ShadowsOnly;
				}
			}
		}
		else
		{
			cam.GetComponent<Camera>().enabled = false;
			cam2.SetActive (true);
			if(photonView.isMine)
			{
				foreach(MeshRenderer r in BodyMesh)
				{
					r.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
				}
			}
		}
	}
	/// <summary>
	/// Values 1 to 4 pick a trigger hash; any other value sends no trigger but still sends the
	/// sound RPC.
	/// </summary>
	void Hash(int c)
	{
		switch(c)
		{
		case 1:
			photonView.RPC ("TriggerHash", PhotonTargets.All,oneHash);
			break;
		case 2:
			photonView.RPC ("TriggerHash", PhotonTargets.All, twoHash);
			break;
		case 3:
			photonView.RPC ("TriggerHash", PhotonTargets.All, threeHash);
			break;
		case 4:
			photonView.RPC ("TriggerHash", PhotonTargets.All, fourHash);
			break;
		}
		photonView.RPC ("PokemonNoise", PhotonTargets.All,c);
	}
	[PunRPC]
	void PokemonNoise(int i)
	{
		if(i==1)
		{
			// Remote copies made by PhotonNetwork.Instantiate keep Unity's (Clone) suffix, so it
			// is stripped before matching; names not listed play nothing.
			switch (transform.name.Replace ("(Clone)", ""))
			{
			case "Bulbasaur":
				audioSource.PlayOneShot (ui.smack);
				break;
			case "Charizard":
				audioSource.PlayOneShot (ui.fire);
				break;
			case "Charmeleon":
				audioSource.PlayOneShot (ui.fire);
				break;
			case "Charmander":
				audioSource.PlayOneShot (ui.fire);
				break;
			case "Squirtle":
				audioSource.PlayOneShot (ui.bubble);
				break;
			case "Wartortle":
				audioSource.PlayOneShot (ui.bubble);
				break;
			case "Blastoise":
				audioSource.PlayOneShot (ui.bubble);
				break;
			case "Pikachu":
				audioSource.PlayOneShot (ui.thunder);
				break;
			case "Mankey":
				audioSource.PlayOneShot (ui.smack);
				break;
			case "Poliwhirl":
				audioSource.PlayOneShot (ui.smack);
				break;
			case "Poliwag":
				audioSource.PlayOneShot (ui.smack);
				break;
			case "Poliwrath":
				audioSource.PlayOneShot (ui.smack);
				break;
			case "Wigglytuff":
				audioSource.PlayOneShot (ui.smack);
				break;
			case "Snorlax":
				audioSource.PlayOneShot (ui.snore);
				break;
			case "Articuno":
				audioSource.PlayOneShot (ui.ice);
				break;
			case "Zapdos":
				audioSource.PlayOneShot (ui.thunder);
				break;
			case "Mew":
				audioSource.PlayOneShot (ui.bubble);
				break;
			}
		}
		if(i==2)
		{
			switch (transform.name.Replace ("(Clone)", ""))
			{
			case "Charizard":
				audioSource.PlayOneShot (ui.fire);
				break;
			case "Charmeleon":
				audioSource.PlayOneShot (ui.fire);
				break;
			case "Blastoise":
				audioSource.PlayOneShot (ui.bubble);
				break;
			case "Zapdos":
				// Only the owner creates the networked effect, so it is spawned once and
				// replicated, while every client plays the sound itself.
				if (photonView.isMine)
					PhotonNetwork.Instantiate ("Thunder", transform.Find("Zapdos").transform.Find("Thunderspot").position, transform.rotation, 0);
				audioSource.PlayOneShot (ui.thunder);
				break;
			case "Moltres":
				if (photonView.isMine)
					PhotonNetwork.Instantiate ("FireBlast", transform.position, transform.rotation, 0);
				audioSource.PlayOneShot (ui.fire);
				break;
			}
		}
	}
}
