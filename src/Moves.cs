/*
 * Holds move names as compile-time string constants grouped into regions, so other code can refer
 * to a move as Moves.Ember instead of repeating the literal. The class derives from MonoBehaviour
 * but declares only constants, which are read through the type name and need no instance or scene
 * object. The values are display text, spaces included, so any code that matches a move by string
 * must use the value, not the identifier.
 */
using UnityEngine;

public class Moves : MonoBehaviour
{
#region Global Moves
    public const string Tackle = "Tackle";
#endregion
#region Normal Moves
    public const string Bite = "Bite";
    public const string Scratch = "Scratch";
    /// <summary>
    /// Two-word names keep the space in the value, so LowKick is the string Low Kick.
    /// </summary>
    public const string LowKick = "Low Kick";
    public const string KarateChop = "Karate Chop";

#endregion
#region Fire Moves
    public const string Ember = "Ember";
    public const string MetalClaw = "Metal Claw";
    public const string WingAttack = "Wing Attack";
    public const string Slash = "Slash";
    public const string Attack = "Attack";
    public const string Flamethrower = "Flamethrower";

#endregion
#region Grass Moves
    public const string VineWhip = "Vine Whip";
    public const string RazorLeaf = "Razor Leaf";
#endregion
#region Aquatic Moves
    public const string Bubble = "Bubble";
    public const string WaterGun = "Water Gun";
    public const string RapidSpin = "Rapid Spin";
    public const string SkullBash = "Skull Bash";
    public const string HydroPump = "Hydro Pump";
    public const string PoisonSting = "Poison Sting";
    public const string Teleport = "Teleport";
#endregion
#region Amphibian Moves
    /// <summary>
    /// The value is Solarbeam with a lowercase b, unlike the identifier's casing, and string
    /// equality in C# is case-sensitive, so a comparison with Solar Beam or SolarBeam will not
    /// match.
    /// </summary>
    public const string SolarBeam = "Solarbeam";
    public const string RockThrow = "Rock Throw";
    public const string Gust = "Gust";
    public const string Slam = "Slam";
    public const string Thunderbolt = "Thunderbolt";
    public const string Pound = "Pound";
    public const string AerialAce = "Aerial Ace";
#endregion
#region Insectoid Moves
    public const string Rollout = "Rollout";
    public const string BodySlam = "Body Slam";
    public const string PoisonFang = "Poison Fang";
    public const string Lick = "Lick";
    public const string NightShade = "Night Shade";
#endregion
#region Flying Moves
    public const string Headbutt = "Headbutt";
    public const string BoneClub = "Bone Club";
    public const string TakeDown = "Take Down";
#endregion
#region Psychic Moves
    public const string Confusion = "Confusion";
#endregion
#region Toxic Moves
    public const string Acid = "Acid";
    public const string PoisonGas = "Poison Gas";
    public const string Sludge = "Sludge";
#endregion
#region Boss Moves
    /// <summary>
    /// Constants are substituted into calling code at compile time, so changing a value here needs
    /// those callers rebuilt.
    /// </summary>
    public const string Absorb = "Absorb";
    public const string ShockCharge = "Shock Charge";
    public const string Swift = "Swift";
#endregion

}
