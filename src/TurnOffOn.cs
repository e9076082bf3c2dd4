/*
 * Each time the component starts, it waits for seconds, then activates TurnOn and deactivates
 * TurnOff.
 */
using UnityEngine; using System.Collections;

public class TurnOffOn : MonoBehaviour
{
  public float seconds;
  public GameObject TurnOn;
  
  public GameObject TurnOff;
  
  IEnumerator Start () {
    yield return new WaitForSeconds(seconds);
    TurnOn.SetActive(true);
    TurnOff.SetActive(false);
     
  }

}
