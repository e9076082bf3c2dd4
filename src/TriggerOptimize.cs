/*
 * Toggles a group of objects by whether the player is inside this trigger. TurnOffWhenLeave keeps
 * them active only while the player is inside, and TurnOnWhenLeave only while the player is
 * outside.
 */
using UnityEngine; using System.Collections;

public class TriggerOptimize : MonoBehaviour
{
  public T Option;
  public enum T{
    TurnOnWhenLeave,
    TurnOffWhenLeave,
    
  }
  
  public GameObject[] GO;
  private bool InTrigger;
  // Use this for initialization
    void Start () {
       StartCoroutine(PostPone());
    }
    void OnTriggerEnter (Collider col) {
     if (col.tag == "Player"){
     InTrigger = true;
     foreach (GameObject G in GO) {
        if (Option == T.TurnOffWhenLeave)
        G.SetActive(true);
        else 
        G.SetActive(false);
      }
     }
    }
    
    void OnTriggerExit (Collider col) {
     if (col.tag == "Player"){
     InTrigger = false;
      foreach (GameObject G in GO) {
        if (Option == T.TurnOffWhenLeave)
        G.SetActive(false);
        else 
        G.SetActive(true);
      }
     }
     
    }
    
    /// <summary>
    /// The 0.1 s delay lets a trigger entry at scene start set InTrigger first. Without one, the
    /// outside state is applied once.
    /// </summary>
    IEnumerator PostPone(){
      yield return new WaitForSeconds(0.1f);
      if (!InTrigger){
      foreach (GameObject G in GO) {
        if (Option == T.TurnOffWhenLeave)
        G.SetActive(false);
        else 
        G.SetActive(true);
      }
      }
    }
}
