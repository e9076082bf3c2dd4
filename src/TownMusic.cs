using UnityEngine; using System.Collections;

public class TownMusic : MonoBehaviour
{
   private AudioSource music;
    private Manager M;
  private Audio_Story aS;
  
  
  /// <summary>
  /// Chosen per trigger object in the Inspector, and selects the branch taken in OnTriggerEnter.
  /// </summary>
  public Town Place;
  public enum Town{
    None,
    Pallet,
    Viridian,
    Route1,
    Route2,
    Route3,
    Center,
    Mart,
    ViridianForest,
    BeforePewter,
    PewterCity,
    NetherLution,
    BrockGym,
    Cave,
    Route4,
    Cerulean,
    MistyGym,
    Route5,
    Route6,
    Route7,
    PixelmonTower,
    GhostCity,
    Route8,
    Route9,
    OloptonCity,
    GrassGym,
  }
  
    // Use this for initialization
    void Start () {
      M = FindObjectOfType<Manager>();
      aS = FindObjectOfType<Audio_Story>();
       // Kept as a reference, so clip, loop and volume changes act on the Manager's own background
       // source.
       music = M.BackGroundAudio;
    }
    void OnTriggerEnter(Collider col){
      if (col.tag == "Player"){
        switch (Place){
       
       case Town.None:
        print("none");
       break;
       
       // The value saved under "Place" is not always the enum name: here it is "RockGym", and
       // later "Pewter", "Nether", "WaterGym" and "Olopton". Any reader of that key must match
       // these exact strings.
       case Town.BrockGym:
          M.Notifier.SetActive(true);
          music.clip = aS.BrockGym;
      
         M.TownNotifierText.text = "Rock Gym";
       PlayerPrefs.SetString("Place","RockGym");
       break;
       
       case Town.Pallet:
         M.Notifier.SetActive(true);
          music.clip = aS.PalletTown;
      
         M.TownNotifierText.text = "Home Town";
       PlayerPrefs.SetString("Place","Pallet");
       break;
       
       case Town.Viridian:
         M.Notifier.SetActive(true);
         music.clip = aS.Viridian;
      
         M.TownNotifierText.text = "Vurydyan City";
       PlayerPrefs.SetString("Place","Viridian");
       break;
       
       case Town.ViridianForest:
         M.Notifier.SetActive(true);
         music.clip = aS.ViridianForest;
      
         M.TownNotifierText.text = "Buggy Forest";
       PlayerPrefs.SetString("Place","ViridianForest");
       break;
       
       case Town.Route1:
       M.Notifier.SetActive(true);
       // Route1 through Route9 and BeforePewter all share the Route2 clip.
       music.clip = aS.Route2;
      
         M.TownNotifierText.text = "Route 1";
       PlayerPrefs.SetString("Place","Route1");
       break;
       
       case Town.Route2:
         M.Notifier.SetActive(true);
         music.clip = aS.Route2;
      
         M.TownNotifierText.text = "Route 2";
       PlayerPrefs.SetString("Place","Route2");
       break;
       
       case Town.Route3:
         M.Notifier.SetActive(true);
         music.clip = aS.Route2;
      
         M.TownNotifierText.text = "Route 3";
       PlayerPrefs.SetString("Place","Route3");
       break;
       
       case Town.Route4:
         M.Notifier.SetActive(true);
         music.clip = aS.Route2;
      
         M.TownNotifierText.text = "Route 4";
       PlayerPrefs.SetString("Place","Route4");
       break;
       
       case Town.Route5:
         M.Notifier.SetActive(true);
         music.clip = aS.Route2;
      
         M.TownNotifierText.text = "Route 5";
       PlayerPrefs.SetString("Place","Route5");
       break;
       
       case Town.Route6:
         M.Notifier.SetActive(true);
         music.clip = aS.Route2;
      
         M.TownNotifierText.text = "Route 6";
       PlayerPrefs.SetString("Place","Route6");
       break;
       
       case Town.Route7:
         M.Notifier.SetActive(true);
         music.clip = aS.Route2;
      
         M.TownNotifierText.text = "Route 7";
       PlayerPrefs.SetString("Place","Route7");
       break;
       
       case Town.Route8:
         M.Notifier.SetActive(true);
         music.clip = aS.Route2;
      
         M.TownNotifierText.text = "Route 8";
       PlayerPrefs.SetString("Place","Route8");
       break;
       
       case Town.Route9:
         M.Notifier.SetActive(true);
         music.clip = aS.Route2;
      
         M.TownNotifierText.text = "Route 9";
       PlayerPrefs.SetString("Place","Route9");
       break;
       
       case Town.Center:
         M.Notifier.SetActive(true);
         music.clip = aS.Center;
      
         M.TownNotifierText.text = "Health Center";
       PlayerPrefs.SetString("Place","Center");
       break;
       
       case Town.Mart:
         M.Notifier.SetActive(true);
         music.clip = aS.Mart;
      
         M.TownNotifierText.text = "Great Mart";
       PlayerPrefs.SetString("Place","Mart");
       
       
       
       
       break;
       case Town.BeforePewter:
         
         music.clip = aS.Route2;
      
       PlayerPrefs.SetString("Place","BeforePewter");
       break;
       
       
       case Town.PewterCity:
         M.Notifier.SetActive(true);
         music.clip = aS.PewterCity;
      
         M.TownNotifierText.text = "Pixel City";
       PlayerPrefs.SetString("Place","Pewter");
       break;
       
       case Town.NetherLution:
         M.Notifier.SetActive(true);
         music.clip = aS.NetherLution;
      
         M.TownNotifierText.text = "Nether-Lution";
       PlayerPrefs.SetString("Place","Nether");
       break;
       
       case Town.PixelmonTower:
         M.Notifier.SetActive(true);
         // PixelmonTower and GhostCity reuse the NetherLution clip, and MistyGym and GrassGym
         // reuse BrockGym.
         music.clip = aS.NetherLution;
      
         M.TownNotifierText.text = "Pixelmon Tower";
       PlayerPrefs.SetString("Place","PixelmonTower");
       break;
       
       case Town.Cave:
          music.clip = aS.Cave;
       
       PlayerPrefs.SetString("Place","Cave");
       break;
       
       case Town.Cerulean:
         M.Notifier.SetActive(true);
         music.clip = aS.Cerulean;
      
         M.TownNotifierText.text = "Blue City";
       PlayerPrefs.SetString("Place","Cerulean");
       break;
       
       case Town.MistyGym:
       
        M.Notifier.SetActive(true);
          music.clip = aS.BrockGym;
      
         M.TownNotifierText.text = "Water Gym";
       PlayerPrefs.SetString("Place","WaterGym");
       break;
       
       
       case Town.GhostCity:
       
        M.Notifier.SetActive(true);
          music.clip = aS.NetherLution;
      
         M.TownNotifierText.text = "Ghost City";
       PlayerPrefs.SetString("Place","GhostCity");
       break;
       
       case Town.OloptonCity:
       
        M.Notifier.SetActive(true);
          music.clip = aS.Olopton;
      
         M.TownNotifierText.text = "Olopton City";
       PlayerPrefs.SetString("Place","Olopton");
       break;
       
       case Town.GrassGym:
       
        M.Notifier.SetActive(true);
          music.clip = aS.BrockGym;
      
         M.TownNotifierText.text = "Grass Gym";
       PlayerPrefs.SetString("Place","GrassGym");
       break;
       
       
     }
     
     
     
     
     
     
     // Set after the switch, so every place's clip loops, None included.
     music.loop = true;
    
       StartCoroutine(I());
       
      }
      
    }
    
    
    /// <summary>
    /// fadeOut takes about 0.5 s, since volume falls from 1 at 2 per second, but fadeIn starts at
    /// 0.3 s. For roughly 0.2 s both coroutines write volume each frame. The banner is hidden 0.3 +
    /// 1.8 = 2.1 s after entry.
    /// </summary>
    IEnumerator I(){
      StartCoroutine(fadeOut());
      yield return new WaitForSeconds(0.3f);
      StartCoroutine(fadeIn());
      yield return new WaitForSeconds(1.8f);
      M.Notifier.SetActive(false);
    }
    
  IEnumerator fadeIn()
   {
      // Play restarts the newly assigned clip from its start before the volume climbs from near 0.
      music.Play();
       float t = 0.0f;
       // Volume tracks elapsed seconds, so full volume arrives after about one second.
       // WaitForSeconds(0) resumes on a later frame.
       while (t < 1.0f){
           t += Time.deltaTime;
           music.volume = t;
           yield return new WaitForSeconds(0.0f);
       }
       
   }
   
   IEnumerator fadeOut() {
       // Starts from 1 whatever the current volume is.
       float t = 1.0f;
       while (t > 0.0f){
           t -= Time.deltaTime * 2f;
           music.volume = t;
           yield return new WaitForSeconds(0.0f);
       }
       // t usually steps below zero on the last frame, so the volume is pinned to exactly 0.
       music.volume = 0.0f;
       
   }
  
}
