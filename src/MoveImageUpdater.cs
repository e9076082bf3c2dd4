/*
 * Shows a type icon for each of a creature's four move slots on four UI images. Awake picks which
 * move list to read by scene name: BattleMoveList in the "Multicraft" scene, MoveList_Story in any
 * other scene. UpdateImageTypes reads the story list and UpdateCraftIMG reads the battle list, and
 * each finds its list on first use if Awake did not. Both then pass each move name through
 * SpriteReturner. Callers should call the update method that matches the list present in the
 * current scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveImageUpdater : MonoBehaviour
{
    /// <summary>
    /// Slot images 1 to 4, which receive the sprites for Move1 to Move4 in that order.
    /// </summary>
    public Image One, Two, Three, Four;

    /// <summary>
    /// Type sprites set in the Inspector; any left unassigned makes its moves show a null sprite,
    /// and Default is shown for unrecognised move names.
    /// </summary>
    public Sprite Fire, Water, Normal, Grass, Physic, Electric, Poison,
        Dark, Dragon, Ghost, Rock, Ground, Metal, Bug, Fighting, Flying, Ice,
        Default;

    MoveList_Story ml;
    BattleMoveList ML;

    private void Awake()
    {
        // Only one of the two lists is looked up here, so the other field stays null until its
        // update method searches for it.
        if (Loader.SceneName() == "Multicraft")
        {
            ML = FindObjectOfType<BattleMoveList>();
        }
        else
        {
            ml = FindObjectOfType<MoveList_Story>();
        }
    }

    public void UpdateImageTypes()
    {
        // The lookup is repeated when Awake took the other branch or no list existed at Awake; if
        // none is found, reading ml.Move1 below throws.
        if(ml == null)
        {
            ml = FindObjectOfType<MoveList_Story>();
        }

        One.sprite = SpriteReturner(ml.Move1);
        Two.sprite = SpriteReturner(ml.Move2);
        Three.sprite = SpriteReturner(ml.Move3);
        Four.sprite = SpriteReturner(ml.Move4);
    }

    public void UpdateCraftIMG()
    {
        // Same lazy lookup as UpdateImageTypes, but for the battle list; ML.Move1 throws if no
        // BattleMoveList exists.
        if (ML == null)
        {
            ML = FindObjectOfType<BattleMoveList>();
        }

        One.sprite = SpriteReturner(ML.Move1);
        Two.sprite = SpriteReturner(ML.Move2);
        Three.sprite = SpriteReturner(ML.Move3);
        Four.sprite = SpriteReturner(ML.Move4);
    }

    /// <summary>
    /// Maps a move name to its type sprite by exact, case-sensitive string match; for example
    /// "Ember" gives Fire, while "ember", an empty string or null falls through to Default.
    /// </summary>
    Sprite SpriteReturner(string move)
    {
        Sprite type = null;

        switch (move)
        {
            case "Tackle":
                type = Normal;
                break;
            case "Bite":
                type = Dark;
                break;
            case "Scratch":
                type = Normal;
                break;
            case "Low Kick":
                type = Fighting;
                break;
            case "Karate Chop":
                type = Fighting;
                break;
            case "Ember":
                type = Fire;
                break;
            case "Metal Claw":
                type = Metal;
                break;
            case "Wing Attack":
                type = Flying;
                break;
            case "Slash":
                type = Normal;
                break;
            case "Attack":
                type = Normal;
                break;
            case "Flamethrower":
                type = Fire;
                break;
            case "Vine Whip":
                type = Grass;
                break;
            case "Razor Leaf":
                type = Grass;
                break;
            case "Bubble":
                type = Water;
                break;
            case "Water Gun":
                type = Water;
                break;
            case "Rapid Spin":
                type = Normal;
                break;
            case "Skull Bash":
                type = Normal;
                break;
            case "Hydro Pump":
                type = Water;
                break;
            case "Poison Sting":
                type = Poison;
                break;
            case "Teleport":
                type = Normal;
                break;

            // The case labels are compared verbatim, so a move list must use this exact spelling
            // to get the Grass sprite.
            case "Solarbeam":
                type = Grass;
                break;

            case "Rock Throw":
                type = Rock;
                break;

            case "Gust":
                type = Flying;
                break;

            case "Slam":
                type = Normal;
                break;

            case "Thunderbolt":
                type = Electric;
                break;

            case "Pound":
                type = Normal;
                break;

            case "Aerial Ace":
                type = Flying;
                break;

            case "Rollout":
                type = Rock;
                break;

            case "Body Slam":
                type = Normal;
                break;

            case "Poison Fang":
                type = Poison;
                break;

            case "Lick":
                type = Ghost;
                break;

            case "Night Shade":
                type = Ghost;
                break;

            case "Headbutt":
                type = Normal;
                break;

            case "Bone Club":
                type = Ground;
                break;

            case "Take Down":
                type = Normal;
                break;

            // Confusion uses the sprite field named Physic.
            case "Confusion":
                type = Physic;
                break;

            case "Acid":
                type = Poison;
                break;

            case "Poison Gas":
                type = Poison;
                break;

            case "Sludge":
                type = Poison;
                break;

            case "Absorb":
                type = Grass;
                break;

            case "Shock Charge":
                type = Electric;
                break;

            case "Swift":
                type = Normal;
                break;

            // Any name not listed above gets the Default sprite, so adding a move requires a new
            // case here.
            default:
                type = Default;
                break;
        }

        return type;
    }
}
