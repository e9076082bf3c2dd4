/*
 * Requests an in-app purchase of the product ID in product, through the SIS IAPManager, each time
 * a Player-tagged collider enters this trigger.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; using SIS;  
public class TriggerBuy : MonoBehaviour
{
  public string product;
    // Use this for initialization
    void Start () {
       
    }
    void OnTriggerEnter(Collider col){
      if (col.tag == "Player"){
      
       IAPManager.PurchaseProduct(product);
      }
    }
    }
