/*
 * Drives an overworld trainer encounter. When the player walks into the trainer's trigger, the
 * trainer freezes the player, speaks and walks up, then picks the battle biome and first enemy,
 * optionally plays a gym-leader intro, and hands itself to Player_Story.TrainerBattle. Awake
 * restores defeat state from a PlayerPrefs key built from the GameObject name, and a defeated
 * trainer never starts the sequence. Caught runs at most once per instance, guarded by called, and
 * sets the look and move flags that Update reads each frame to aim the player's camera and slide
 * the trainer. For the rival, CheckGary chooses the first enemy from the player's first party
 * slot.
 */
using UnityEngine; using System.Collections; using UnityEngine.UI;

public class Trainer : MonoBehaviour
{
  private Player_Story p;
  private UIHolder ui;
  private Look l;
  private Animator anim;
  private MoveList_Story ml;
  public Transform head;
    private Manager M;
    private Audio_Story aS;
  /// <summary>
  /// Activated only when this trainer is recorded as beaten.
  /// </summary>
  public GameObject LoseTrigger;
  public int GoldAmount;
  public string CatchPhrase;
  public string SaltyPhrase;
  public string Name;
  /// <summary>
  /// Species names. Only EnemySlot1 is read in this class, as the first enemy passed to
  /// MoveList_Story.
  /// </summary>
  public string EnemySlot1;
  public string EnemySlot2;
  public string EnemySlot3;
  public string EnemySlot4;
  public string EnemySlot5;
  public string EnemySlot6;
  public int Slot1Level;
  public int Slot2Level;
  public int Slot3Level;
  public int Slot4Level;
  public int Slot5Level;
  public int Slot6Level;
  [HideInInspector]
  public bool Slot1Dead;
  [HideInInspector]
    public bool Slot2Dead;
  [HideInInspector]
    public bool Slot3Dead;
  [HideInInspector]
    public bool Slot4Dead;
  [HideInInspector]
    public bool Slot5Dead;
  [HideInInspector]
    public bool Slot6Dead;
    [HideInInspector]
  public bool Defeated;
  public bool GymLeader;
  /// <summary>
  /// When true the trainer stays in place during the approach, but the camera still turns toward
  /// head.
  /// </summary>
  public bool Static;
  private bool look;
    private bool move;
    public enum Area{
    Grass,
    Water,
    Cave,
    RockGym,
    WaterGym,
    Mountain,
  }
  public Area A;
  
  public enum Leader{
    None,
    Brock,
    Misty,
    Surge,
    Erika,
    
  }
  
  public Leader LeaderName;
 
  // Use this for initialization
  void Awake () {
    p = FindObjectOfType<Player_Story>();
    l = GetComponent<Look>();
            anim = GetComponent<Animator>();
            ui = FindObjectOfType<UIHolder>();
    ml = FindObjectOfType<MoveList_Story>();
        M = FindObjectOfType<Manager>();
        aS = FindObjectOfType<Audio_Story>();
    // Uses the GameObject name, not the Name field. An unset key reads 0, so a trainer counts as
    // unbeaten until a nonzero value is stored.
    if(PlayerPrefs.GetInt(name + "Beat") == 0){
      l.enabled = false;
      Defeated = false;
      LoseTrigger.SetActive(false);
    } else {
      Defeated = true;
      LoseTrigger.SetActive(true);
      l.enabled = true;
      // For the rival objects Gary1, Gary2 and Gary3, the key checked equals name + "Beat",
      // already known to be nonzero here. A positive stored value therefore removes the rival from
      // the scene.
      if (Name == "Rival"){
        switch(transform.name){
          case "Gary1":
          if (PlayerPrefs.GetInt("Gary1Beat") > 0)
            Destroy(gameObject);
          break;
          
          
          
          case "Gary2":
          if (PlayerPrefs.GetInt("Gary2Beat") > 0)
            Destroy(gameObject);
          break;
          
          
          
          case "Gary3":
          if (PlayerPrefs.GetInt("Gary3Beat") > 0)
            Destroy(gameObject);
          break;
        }
      }
    }
    
    // Example: a trainer left at 0 gold in the Inspector ends up with 5.
    if (GoldAmount == 0)
      GoldAmount = 5;
      
  }
    void OnTriggerEnter(Collider col){
    if (col.tag == "Player" && !Defeated)
    {
     StartCoroutine(Caught());
    }
  }
  IEnumerator Caught(){
    // called stays true for the life of this instance, so the sequence starts only once even if
    // several trigger events arrive.
    if (!called){
        called = true;
    // Player control and wild encounters are switched off here, and nothing in this class switches
    // them back on.
    p.FP.enabled = false;
    p.canEncounter = false;
     look = true;
    move = true;
    ui.GuiderText.gameObject.SetActive(true);
    ui.GuiderText.text = Name + " : " + CatchPhrase;
    anim.SetBool("Walk",true);
    anim.SetBool("Idle",false);
    M.BackGroundAudio.clip = aS.TrainerBattle;
    M.BackGroundAudio.Play();
    // Random.Range with int bounds excludes the maximum, so any index of voices can be picked.
    M.SFX.PlayOneShot(aS.voices[Random.Range(0,aS.voices.Length)]);
    // The trainer walks toward the player for 2 s, then idles for 1 s before the battle is set up,
    // so a non-leader battle starts 3 s after contact.
    yield return new WaitForSeconds(2.0f);
    move = false;
    anim.SetBool("Walk",false);
    anim.SetBool("Idle",true);
    yield return new WaitForSeconds(1.0f);
      // Area.Water has no case, so the player's current biome is left as it was.
      switch (A){
        case Area.Grass:
        p.currentBiome = Player_Story.BiomeType.Grass;
        break;
        
        case Area.Cave:
        p.currentBiome = Player_Story.BiomeType.Cave;
        break;
        
        case Area.Mountain:
        p.currentBiome = Player_Story.BiomeType.Mountain;
        break;
        
        case Area.RockGym:
        p.currentBiome = Player_Story.BiomeType.BrockGym;
        break;
        
        case Area.WaterGym:
        p.currentBiome = Player_Story.BiomeType.MistyGym;
        break;
        
        
      }
      
      // Non-rival trainers always open with EnemySlot1.
      if (Name == "Rival")
       CheckGary();
      else
      ml.CurrentEnemyPokemon = EnemySlot1;
      
      // Example: Brock adds 1 s before the banner and 3.8 s of intro, so his battle starts 3 + 1 +
      // 3.8 = 7.8 s after contact.
      if (GymLeader){
       yield return new WaitForSeconds(1.0f);
       
      ui.GuiderText.gameObject.SetActive(false);
      ui.TopSlide.SetActive(true);
      ui.BottomSlide.SetActive(true);
      switch (LeaderName){
        case Leader.Brock:
        ui.TopSlide.GetComponentInChildren<Text>().text = "Rock Gym Leader";
        ui.TopSlide.transform.Find("PersonIMG").GetComponent<Image>().sprite = ui.Brock;
          M.BackGroundAudio.clip = aS.BrockBattle;
    M.BackGroundAudio.Play();
    yield return new WaitForSeconds(3.8f);
    ui.TopSlide.SetActive(false);
      ui.BottomSlide.SetActive(false);
        break;
        
        case Leader.Misty:
        ui.TopSlide.GetComponentInChildren<Text>().text = "Water Gym Leader";
        ui.TopSlide.transform.Find("PersonIMG").GetComponent<Image>().sprite = ui.Misty;
          // Misty's intro reuses the BrockBattle clip.
          M.BackGroundAudio.clip = aS.BrockBattle;
    M.BackGroundAudio.Play();
    yield return new WaitForSeconds(3.8f);
    ui.TopSlide.SetActive(false);
      ui.BottomSlide.SetActive(false);
        break;
        
        // Surge, Erika and None show no banner and skip the 3.8 s wait.
        default:
        ui.TopSlide.SetActive(false);
        ui.BottomSlide.SetActive(false);
        break;
        
        
        
      }
      
      
      }
      
    // Started on the player, so the battle coroutine runs under Player_Story rather than under
    // this trainer.
    p.StartCoroutine(p.TrainerBattle(this));
     look = false;
     // Disabling the collider stops this trigger from firing again.
     GetComponent<BoxCollider>().enabled = false;
    }
  
  }
    
    
    bool called;
  
  // Update is called once per frame
 void Update () {
    if(look)
    p.cam.transform.LookAt(head.position);
    // A Lerp factor of 2*deltaTime covers a fixed fraction of the remaining gap each frame, about
    // 3% at 60 frames per second, so the approach slows as the trainer nears the player.
    if (move && !Static)
    transform.position = Vector3.Lerp(transform.position,p.transform.position,2*Time.deltaTime);
  }
  
  
  /// <summary>
  /// Goes by the GameObject name. A name other than Gary1, Gary2 or Gary3 sets nothing and leaves
  /// CurrentEnemyPokemon as it was.
  /// </summary>
  void CheckGary(){
    string Starter = p.Slot1;
  if (transform.name == "Gary1" || transform.name == "Gary2"){
    // Each three-member line maps to one basic species. For example, Bulbasaur, Ivysaur or
    // Venusaur gives Charmander, the fire line gives Squirtle and the water line gives Bulbasaur.
    // An unmatched name sends EnemySlot1 unchanged.
    switch (Starter){
      case "Bulbasaur":
      EnemySlot1 = "Charmander";
      ml.CurrentEnemyPokemon = "Charmander";
      break;
      
      case "Ivysaur":
      EnemySlot1 = "Charmander";
      ml.CurrentEnemyPokemon = "Charmander";
      break;
      
      case "Venusaur":
      EnemySlot1 = "Charmander";
      ml.CurrentEnemyPokemon = "Charmander";
      break;
      
      case "Charmander":
      EnemySlot1 = "Squirtle";
      ml.CurrentEnemyPokemon = "Squirtle";
      break;
      
      case "Charmeleon":
      EnemySlot1 = "Squirtle";
      ml.CurrentEnemyPokemon = "Squirtle";
      break;
      
      case "Charizard":
      EnemySlot1 = "Squirtle";
      ml.CurrentEnemyPokemon = "Squirtle";
      break;
      
      case "Squirtle":
      EnemySlot1 = "Bulbasaur";
      ml.CurrentEnemyPokemon = "Bulbasaur";
      break;
      
      case "Wartortle":
      EnemySlot1 = "Bulbasaur";
      ml.CurrentEnemyPokemon = "Bulbasaur";
      break;
      
      case "Blastoise":
      EnemySlot1 = "Bulbasaur";
      ml.CurrentEnemyPokemon = "Bulbasaur";
      break;
      
      default:
      ml.CurrentEnemyPokemon = EnemySlot1;
      break;
      
    }
  }
  
  
  
  if(transform.name == "Gary3"){
     Starter = p.Slot1;
    // Gary3 sends a middle evolution instead: the grass line gives Charmeleon, the fire line
    // Wartortle and the water line Ivysaur. With no match, EnemySlot1 keeps its Inspector value.
    switch (Starter){
      case "Squirtle":
      EnemySlot1 = "Ivysaur";
      break;
      
      case "Wartortle":
      EnemySlot1 = "Ivysaur";
      break;
      
      case "Blastoise":
      EnemySlot1 = "Ivysaur";
      break;
      
      case "Bulbasaur":
      EnemySlot1 = "Charmeleon";
      break;
      
      case "Ivysaur":
      EnemySlot1 = "Charmeleon";
      break;
      
      case "Venusaur":
      EnemySlot1 = "Charmeleon";
      break;
      
      case "Charmander":
      EnemySlot1 = "Wartortle";
      break;
      
      case "Charmeleon":
      EnemySlot1 = "Wartortle";
      break;
      
      case "Charizard":
      EnemySlot1 = "Wartortle";
      break;
    }
    
    // Set after the switch, so matched and unmatched cases reach MoveList_Story the same way.
    ml.CurrentEnemyPokemon = EnemySlot1;
  }
  
  }
}
