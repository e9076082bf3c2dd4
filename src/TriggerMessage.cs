using UnityEngine;

[RequireComponent (typeof (BoxCollider))]
public class TriggerMessage : MonoBehaviour {
	public string Message;
	public string MessageLeave;
	public GameObject GO;
	public string TagName = "Player";
	public bool destroy;
	public bool NoExitMSG;

	void Start(){
        //Just incase the user forgot to designate the object a function is will be on, we'll use the main manager object...
        if (GO == null) {
            GO = FindObjectOfType<Manager>().gameObject;
        }
	}

	void OnTriggerEnter(Collider col){
		if (col.tag == TagName) {
			// SendMessage logs an error when no receiver has a method with this name.
			GO.SendMessage (Message);
			if (destroy){
				// Destroying here means the exit message never fires for this trigger.
				Destroy(this.gameObject);
			}
		}
	}

	void OnTriggerExit(Collider col){
		if (!NoExitMSG){
			if (!string.IsNullOrEmpty(MessageLeave)){
				if (col.tag == TagName) {
					GO.SendMessage(MessageLeave);
				}
			}
		}
	}
	
}
