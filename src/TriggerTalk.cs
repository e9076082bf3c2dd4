/*
 * Shows an NPC's line of speech while the player stands in its trigger, and turns the NPC to face
 * the player. In the scene named RealWorld it writes to the Text on the object named Guider.
 * Elsewhere it uses UIHolder's GuiderText, and on exit it clears whichever of the two that scene
 * uses.
 */
using UnityEngine; using System.Collections; using UnityEngine.UI;

public class TriggerTalk : MonoBehaviour
{
  public string person;
  public string msg;
  private UIHolder ui;
    private Text t;
    
  // Use this for initialization
    void Start () {
   if (Loader.SceneName() == "RealWorld"){
     t = GameObject.Find("Guider").GetComponent<Text>();
   } else {
       ui = FindObjectOfType<UIHolder>();
   }
    }
    void OnTriggerEnter (Collider col) {
     if (col.tag == "Player"){
       if (Loader.SceneName() == "RealWorld"){
         t.gameObject.SetActive(true);
         t.text = person + " : " + msg;
         // In RealWorld, an object named Merchant also starts the gold150_ purchase on each entry.
         if (name == "Merchant")
         SIS.IAPManager.PurchaseProduct("gold150_");
       } else{
       // Fetched again in case UIHolder was not found when Start ran.
       if (ui == null){
        ui = FindObjectOfType<UIHolder>();
      }
       ui.GuiderText.gameObject.SetActive(true);
       ui.GuiderText.text = person + " : " + msg;
      
       }
     }
     
    }
    
    void OnTriggerStay(Collider c){
    if (c.tag =="Player"){
      // Uses the NPC's own height for the target, so it turns only around the vertical axis.
      Vector3 lookat = new Vector3(c.transform.position.x,transform.position.y,c.transform.position.z);
      transform.LookAt(lookat);
    }
    }
    
    void OnTriggerExit(Collider col){
    
        if (col.tag == "Player"){
      if (Loader.SceneName() == "RealWorld"){
         t.text = "";
         t.gameObject.SetActive(false);
       } else {
       
       ui.GuiderText.text ="";
      ui.GuiderText.gameObject.SetActive(false);
      
       }
    }
      
    }
    
}
