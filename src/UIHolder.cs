/*
 * Holds inspector references to the game's HUD, market and battle panels, and refreshes the
 * market's item counts and currencies from SIS.DBManager. The refresh runs once at Start and again
 * whenever Updater.Check calls UpdateMarketScreen. Pokemon switching requests from UI buttons are
 * forwarded to Player_Story in every scene except the one named "Multicraft".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class UIHolder : MonoBehaviour {

    //member variables 
    #region
    public Image blk, Badge1, Badge2, Badge3, Badge4, Badge5, Badge6, Badge7, Badge8;
    public Text GuiderText;
    public Text goldText;
    public Text DiamondsTxt;
    public Text PotionTxt, SuperPotionTxt, ExtremePotionTxt, MaxPotionTxt;
    public Text PixelBallTxt, GreatPixelBallTxt, SuperPixelBallTxt, ExtremePixelBallTxt;
    public GameObject regScreen, pauseScreen, computerScreen, marketScreen, TopSlide, BottomSlide, Arrow1, Arrow2, Arrow3, Arrow4, Arrow5, Arrow6, evoPanel, debrisPanel, ratePanel;
    public Button runButton, oneButton, twoButton, threeButton, fourButton, fiveButton, sixButton, evolveBttn1, evolveBttn2, evolveBttn3, evolveBttn4, evolveBttn5, evolveBttn6, PixelBallBttn, GreatPixelBttn, SuperBttn, ExtremeBttn,
        PotionBttn, SuperPotion, extremPotion, Maxpotion;
    public Sprite charmander, charmeleon, charizard, bulbasaur, ivysaur, venusaur, squirtle, wartortle, blastoise, caterpie, metapad, butterfree, beedrill, pidgey, pidgeotto, pidgeot, rattata, raticate, spearow, fearow, ekans, arbok, pikachu,
        nidoran, nidorina, nidoqueen, jiggly, zubat, golbat, oddish, meowth, mankey, growlithe, abra, machop, bellsprout, geodude, graveler, magnemite, gastly, onix, paras,
        Brock, Misty, ElectricBadge, GrassBadge, RockBadge,WaterBadge;
    #endregion

    //for start methods 
    #region
    void Start()
    {
        // Fills the market labels once at startup. Later purchases depend on Updater.Check calling
        // UpdateMarketScreen again.
        UpdateMarketScreen();
    }

    //for updating the Market screen 
    /// <summary>
    /// A method for updating the market screen 
    /// </summary>
    public void UpdateMarketScreen()
    {
        // Each label shows the integer stored under its player-data key. Every Text field used
        // here must be assigned in the inspector before Start runs.
        PixelBallTxt.text = SIS.DBManager.GetPlayerData("pixelball").AsInt.ToString();
        GreatPixelBallTxt.text = SIS.DBManager.GetPlayerData("greatball").AsInt.ToString();
        SuperPixelBallTxt.text = SIS.DBManager.GetPlayerData("superball").AsInt.ToString();
        ExtremePixelBallTxt.text = SIS.DBManager.GetPlayerData("extremeball").AsInt.ToString();

        PotionTxt.text = SIS.DBManager.GetPlayerData("potion").AsInt.ToString();
        SuperPotionTxt.text = SIS.DBManager.GetPlayerData("superpotion").AsInt.ToString();
        ExtremePotionTxt.text = SIS.DBManager.GetPlayerData("extremepotion").AsInt.ToString();
        MaxPotionTxt.text = SIS.DBManager.GetPlayerData("maxpotion").AsInt.ToString();

        // Gold and Diamonds are read as funds rather than player data, so they use GetFunds
        // instead of GetPlayerData.
        goldText.text = SIS.DBManager.GetFunds("Gold").ToString();
        DiamondsTxt.text = SIS.DBManager.GetFunds("Diamonds").ToString();
    }
    #endregion

    //other methods 
    #region
    /// <summary>
    /// A method for switching pokemon. 
    /// </summary>
    public void SwitchPokemon(string s)
    {
        // In "Multicraft" the call does nothing. Elsewhere a Player_Story is looked up on every
        // call and receives the same string.
        if(SceneManager.GetActiveScene().name != "Multicraft")
        {
            FindObjectOfType<Player_Story>().SwitchPokemon(s);
        }
    }
    #endregion
}
