using UnityEngine;

/// <summary>
/// The center's screen materials: _mat is the blank screen and each species has the material that
/// shows it while its slot is healed.
/// </summary>
public class ImageHolder : MonoBehaviour
{
    public Material _mat;
    public Material abra, arbok, blastoise, bulbasaur, caterpie, charizard, charmander, charmeleon, ekans, fearow, geodude, graveler, growlithe, ivysaur, jiggly, mankey, meowth, metapad, nidoqueen, nidoran, nidorina, onix, paras, pidgeot, pidgeotto, pidgey, pikachu, raticate, rattata, spearow, squirtle, venusaur, wartortle, zubat;
}
