/*
 * Keeps GOToSetFalse active only while a Player-tagged collider is inside this trigger.
 */
using UnityEngine; using System.Collections;

public class TriggerObjec : MonoBehaviour
{
  public GameObject GOToSetFalse;
  private bool inside;
 
  // Use this for initialization
    void Awake () {
     
    }
    void OnTriggerEnter (Collider col) {
     if (col.tag == "Player")
     inside = true;
    }
    
    void OnTriggerExit (Collider col) {
     if (col.tag == "Player")
     inside = false;
    }
    
    /// <summary>
    /// Rechecked every frame, so any activation change made elsewhere is reverted on the next
    /// frame.
    /// </summary>
    void Update(){
      if (!inside){
        if (GOToSetFalse.activeInHierarchy){
          GOToSetFalse.SetActive(false);
        }
      } else if (!GOToSetFalse.activeInHierarchy){
       GOToSetFalse.SetActive(true);
      }
    }
}
