/*
 * Caches the Manager on start. When the PlayerPrefs key "Spot" is missing or empty, it stores
 * "ViridianMart" so later reads of that key get a location.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Transport : MonoBehaviour
{
	
Manager M;
 
   public string GoToDestination;
   public string ReturnDestination;
 
   string s;

void Start()
{
	M = FindObjectOfType<Manager>();
	
	
	s = PlayerPrefs.GetString("Spot");
	if (string.IsNullOrEmpty(s))
	{
		PlayerPrefs.SetString("Spot", "ViridianMart");
	}
}

void OnTriggerEnter(Collider col)
{
	if (col.tag == "Player")
	{
	}
}
   
 }
