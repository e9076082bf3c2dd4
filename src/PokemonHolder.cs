/*
 * Holds player-side and enemy-side creature objects for one battle setting and caches their
 * Animator components once, in Awake. The Types value t picks the setting: each case reads its own
 * list of GameObject fields and fills the matching Animator fields, and Rocky caches nothing. Each
 * time the holder is enabled, OnEnable hides the pixel ball animator's object. Unless the holder
 * is named exactly PokemonHolder, OnEnable also renames it to the battle name for t. The Animator
 * fields are hidden from the Inspector, so only Awake sets them.
 */
using UnityEngine;

public class PokemonHolder : MonoBehaviour
{
    /// <summary>
    /// This value selects both which Animators Awake caches and which name OnEnable gives the
    /// object. Rocky has a case in neither switch, so a Rocky holder caches no Animators and keeps
    /// its name.
    /// </summary>
    public enum Types { Grass, Rocky, Cave, BrockGym, MistyGym, Mountain };

    /// <summary>
    /// These player-side objects are assigned in the Inspector. Every object that the chosen type's
    /// Awake case reads must be assigned, because calling GetComponent on an unassigned field
    /// throws. That stops Awake partway and leaves the Animator fields after it unset. Some
    /// objects, such as caterpie or rattata, have no Animator field at all.
    /// </summary>
    public GameObject bulbasaur, ivysaur, venusar, charmander, charmeleon, charizard, squirtle, wartortle, blastoise, caterpie, metapod, butterfree, weedle, beedrill, pidgey, pidgeotto, pidgeot, rattata, raticate,
            spearow, fearow, ekans, arbok, pikachu, oddish, nidoran, nidorina, nidoqueen, jigglypuff, zubat, paras, meowth, mankey, growlithe, poliwag, abra, machop, bellsprout,
            geodude, graveler, slowpoke, magnemite, grimer, gastly, onix, voltorb, exeggcute, cubone, horsea;
    /// <summary>
    /// Public but hidden from the Inspector, so only Awake fills these. A field that the current
    /// type's case skips stays null. So does a field whose object carries no Animator, since
    /// GetComponent returns null in that case.
    /// </summary>
    [HideInInspector]
    public Animator bulbasaur_a, ivysaur_a, venusar_a, charmander_a, charmeleon_a, charizard_a, squirtle_a, wartortle_a, blastoise_a, pidgeotto_a, pidgeot_a,
            beedrill_a, pikachu_a, nidorina_a, nidoqueen_a, abra_a, geodude_a, graveler_a, magnemite_a, mankey_a, onix_a, pidgey_a, machop_a, bellsprout_a,
            meowth_a, horsea_a, oddish_a;
    /// <summary>
    /// Enemy-side counterparts of the player objects, plus a few with no player counterpart such as
    /// e_staryu and e_starmie. The same rule holds: each object read by the chosen case must be
    /// assigned.
    /// </summary>
    public GameObject e_bulbasaur, e_ivysaur, e_venusar, e_charmander, e_charmeleon, e_charizard, e_squirtle, e_wartortle, e_blastoise, e_caterpie, e_metapod, e_butterfree, e_weedle, e_beedrill,
            e_pidgey, e_pidgeotto, e_pidgeot, e_rattata, e_raticate, e_spearow, e_fearow, e_ekans, e_arbok, e_pikachu, e_nidoran,
            e_nidorina, e_nidoqueen, e_jigglypuff, e_zubat, e_paras, e_meowth, e_mankey, e_growlithe, e_poliwag, e_abra, e_machop, e_bellsprout, e_geodude, e_graveler, e_slowpoke,
            e_magnemite, e_grimer, e_gastly, e_onix, e_voltorb, e_exeggcute, e_cubone, e_staryu, e_starmie, e_horsea, e_oddish;
    /// <summary>
    /// Enemy Animators, filled by Awake in the same way as the player ones, and likewise null for
    /// any case that does not read them.
    /// </summary>
    [HideInInspector]
    public Animator e_bulbasaur_a, e_ivysaur_a, e_venusar_a, e_charmander_a, e_charmeleon_a, e_charizard_a, e_squirtle_a, e_wartortle_a, e_blastoise_a, e_pidgeotto_a, e_pidgeot_a, e_beedrill_a,
        e_pikachu_a, e_nidorina_a, e_nidoqueen_a, e_abra_a, e_meowth_a, e_mankey_a, e_geodude_a, e_graveler_a, e_magnemite_a, e_onix_a, e_slowpoke_a, e_pidgey_a, e_machop_a, e_bellsprout_a, e_staryu_a, e_starmie_a,
        e_horsea_a, e_oddish_a;
    /// <summary>
    /// This must be assigned, because OnEnable reads its gameObject first on every activation.
    /// </summary>
    public Animator pixelBallAnim;

    /// <summary>
    /// Set in the Inspector. Awake reads it only once, so changing it at runtime affects only the
    /// renaming done by later OnEnable calls, not which Animators were cached.
    /// </summary>
    public Types t;

    /// <summary>
    /// Unity calls Awake once, before the first OnEnable, so the Animator fields are filled by the
    /// time the object is first enabled. Grass, Cave and Mountain cache the broadest lists. The two
    /// gym cases cache a shorter player list and only three enemies each.
    /// </summary>
    void Awake()
    {
        switch (t)
        {
            // Rocky has no case of its own and ends here without caching anything.
            default:
                break;
            // Caches the broad player list, including beedrill and oddish, followed by a long
            // enemy list that runs from the starters through e_oddish.
            case Types.Grass:
                bulbasaur_a = bulbasaur.GetComponent<Animator>();
                ivysaur_a = ivysaur.GetComponent<Animator>();
                venusar_a = venusar.GetComponent<Animator>();
                charmander_a = charmander.GetComponent<Animator>();
                charmeleon_a = charmeleon.GetComponent<Animator>();
                charizard_a = charizard.GetComponent<Animator>();
                squirtle_a = squirtle.GetComponent<Animator>();
                wartortle_a = wartortle.GetComponent<Animator>();
                blastoise_a = blastoise.GetComponent<Animator>();
                pidgeotto_a = pidgeotto.GetComponent<Animator>();
                pidgeot_a = pidgeot.GetComponent<Animator>();
                pikachu_a = pikachu.GetComponent<Animator>();
                nidorina_a = nidorina.GetComponent<Animator>();
                nidoqueen_a = nidoqueen.GetComponent<Animator>();
                abra_a = abra.GetComponent<Animator>();
                geodude_a = geodude.GetComponent<Animator>();
                graveler_a = graveler.GetComponent<Animator>();
                magnemite_a = magnemite.GetComponent<Animator>();
                mankey_a = mankey.GetComponent<Animator>();
                onix_a = onix.GetComponent<Animator>();
                pidgey_a = pidgey.GetComponent<Animator>();
                beedrill_a = beedrill.GetComponent<Animator>();
                
                oddish_a = oddish.GetComponent<Animator>();

                e_bulbasaur_a = e_bulbasaur.GetComponent<Animator>();
                e_ivysaur_a = e_ivysaur.GetComponent<Animator>();
                e_venusar_a = e_venusar.GetComponent<Animator>();
                e_charmander_a = e_charmander.GetComponent<Animator>();
                e_charmeleon_a = e_charmeleon.GetComponent<Animator>();
                e_charizard_a = e_charizard.GetComponent<Animator>();
                e_squirtle_a = e_squirtle.GetComponent<Animator>();
                e_wartortle_a = e_wartortle.GetComponent<Animator>();
                e_blastoise_a = e_blastoise.GetComponent<Animator>();
                e_pidgeotto_a = e_pidgeotto.GetComponent<Animator>();
                e_pidgeot_a = e_pidgeot.GetComponent<Animator>();
                e_pikachu_a = e_pikachu.GetComponent<Animator>();
                e_nidorina_a = e_nidorina.GetComponent<Animator>();
                e_nidoqueen_a = e_nidoqueen.GetComponent<Animator>();
                e_mankey_a = e_mankey.GetComponent<Animator>();
                e_abra_a = e_abra.GetComponent<Animator>();
                e_geodude_a = e_geodude.GetComponent<Animator>();
                e_magnemite_a = e_magnemite.GetComponent<Animator>();
                e_onix_a = e_onix.GetComponent<Animator>();
                e_pidgey_a = e_pidgey.GetComponent<Animator>();
                e_bellsprout_a = e_bellsprout.GetComponent<Animator>();
                e_beedrill_a = e_beedrill.GetComponent<Animator>();
                e_staryu_a = e_staryu.GetComponent<Animator>();
                e_starmie_a = e_starmie.GetComponent<Animator>();
                e_meowth_a = e_meowth.GetComponent<Animator>();
                e_slowpoke_a = e_slowpoke.GetComponent<Animator>();
                e_horsea_a = e_horsea.GetComponent<Animator>();
                e_oddish_a = e_oddish.GetComponent<Animator>();

                break;

            // A shorter player list without nidoqueen, graveler, magnemite, beedrill or oddish.
            case Types.BrockGym:
                bulbasaur_a = bulbasaur.GetComponent<Animator>();
                ivysaur_a = ivysaur.GetComponent<Animator>();
                venusar_a = venusar.GetComponent<Animator>();
                charmander_a = charmander.GetComponent<Animator>();
                charmeleon_a = charmeleon.GetComponent<Animator>();
                charizard_a = charizard.GetComponent<Animator>();
                squirtle_a = squirtle.GetComponent<Animator>();
                wartortle_a = wartortle.GetComponent<Animator>();
                blastoise_a = blastoise.GetComponent<Animator>();
                pidgeotto_a = pidgeotto.GetComponent<Animator>();
                pidgeot_a = pidgeot.GetComponent<Animator>();
                pikachu_a = pikachu.GetComponent<Animator>();
                nidorina_a = nidorina.GetComponent<Animator>();
                abra_a = abra.GetComponent<Animator>();
                geodude_a = geodude.GetComponent<Animator>();
                mankey_a = mankey.GetComponent<Animator>();
                onix_a = onix.GetComponent<Animator>();
                pidgey_a = pidgey.GetComponent<Animator>();

                // Only these three enemy objects need to be assigned for a Brock gym holder.
                e_geodude_a = e_geodude.GetComponent<Animator>();
                e_graveler_a = e_graveler.GetComponent<Animator>();
                e_onix_a = e_onix.GetComponent<Animator>();
                break;

            // Cave and Mountain cache exactly the same player and enemy lists, so keeping the two
            // alike means editing both cases.
            case Types.Cave:
                bulbasaur_a = bulbasaur.GetComponent<Animator>();
                ivysaur_a = ivysaur.GetComponent<Animator>();
                venusar_a = venusar.GetComponent<Animator>();
                charmander_a = charmander.GetComponent<Animator>();
                charmeleon_a = charmeleon.GetComponent<Animator>();
                charizard_a = charizard.GetComponent<Animator>();
                squirtle_a = squirtle.GetComponent<Animator>();
                wartortle_a = wartortle.GetComponent<Animator>();
                blastoise_a = blastoise.GetComponent<Animator>();
                pidgeotto_a = pidgeotto.GetComponent<Animator>();
                pidgeot_a = pidgeot.GetComponent<Animator>();
                pikachu_a = pikachu.GetComponent<Animator>();
                nidorina_a = nidorina.GetComponent<Animator>();
                nidoqueen_a = nidoqueen.GetComponent<Animator>();
                abra_a = abra.GetComponent<Animator>();
                geodude_a = geodude.GetComponent<Animator>();
                graveler_a = graveler.GetComponent<Animator>();
                magnemite_a = magnemite.GetComponent<Animator>();
                mankey_a = mankey.GetComponent<Animator>();
                onix_a = onix.GetComponent<Animator>();
                pidgey_a = pidgey.GetComponent<Animator>();
                beedrill_a = beedrill.GetComponent<Animator>();
                oddish_a = oddish.GetComponent<Animator>();

                // This enemy list includes e_graveler alongside e_geodude, so both objects must be
                // assigned for a cave holder.
                e_bulbasaur_a = e_bulbasaur.GetComponent<Animator>();
                e_ivysaur_a = e_ivysaur.GetComponent<Animator>();
                e_venusar_a = e_venusar.GetComponent<Animator>();
                e_charmander_a = e_charmander.GetComponent<Animator>();
                e_charmeleon_a = e_charmeleon.GetComponent<Animator>();
                e_charizard_a = e_charizard.GetComponent<Animator>();
                e_squirtle_a = e_squirtle.GetComponent<Animator>();
                e_wartortle_a = e_wartortle.GetComponent<Animator>();
                e_blastoise_a = e_blastoise.GetComponent<Animator>();
                e_pidgeotto_a = e_pidgeotto.GetComponent<Animator>();
                e_pidgeot_a = e_pidgeot.GetComponent<Animator>();
                e_pikachu_a = e_pikachu.GetComponent<Animator>();
                e_nidorina_a = e_nidorina.GetComponent<Animator>();
                e_nidoqueen_a = e_nidoqueen.GetComponent<Animator>();
                e_mankey_a = e_mankey.GetComponent<Animator>();
                e_abra_a = e_abra.GetComponent<Animator>();
                e_geodude_a = e_geodude.GetComponent<Animator>();
                e_graveler_a = e_graveler.GetComponent<Animator>();
                e_magnemite_a = e_magnemite.GetComponent<Animator>();
                e_onix_a = e_onix.GetComponent<Animator>();
                e_pidgey_a = e_pidgey.GetComponent<Animator>();
                e_bellsprout_a = e_bellsprout.GetComponent<Animator>();
                e_beedrill_a = e_beedrill.GetComponent<Animator>();
                e_staryu_a = e_staryu.GetComponent<Animator>();
                e_starmie_a = e_starmie.GetComponent<Animator>();
                e_meowth_a = e_meowth.GetComponent<Animator>();
                e_slowpoke_a = e_slowpoke.GetComponent<Animator>();
                e_horsea_a = e_horsea.GetComponent<Animator>();
                e_oddish_a = e_oddish.GetComponent<Animator>();

                break;

            // Like the BrockGym player list, but with nidoqueen and graveler added and onix left
            // out.
            case Types.MistyGym:
                bulbasaur_a = bulbasaur.GetComponent<Animator>();
                ivysaur_a = ivysaur.GetComponent<Animator>();
                venusar_a = venusar.GetComponent<Animator>();
                charmander_a = charmander.GetComponent<Animator>();
                charmeleon_a = charmeleon.GetComponent<Animator>();
                charizard_a = charizard.GetComponent<Animator>();
                squirtle_a = squirtle.GetComponent<Animator>();
                wartortle_a = wartortle.GetComponent<Animator>();
                blastoise_a = blastoise.GetComponent<Animator>();
                pidgeotto_a = pidgeotto.GetComponent<Animator>();
                pidgeot_a = pidgeot.GetComponent<Animator>();
                pikachu_a = pikachu.GetComponent<Animator>();
                nidorina_a = nidorina.GetComponent<Animator>();
                nidoqueen_a = nidoqueen.GetComponent<Animator>();
                abra_a = abra.GetComponent<Animator>();
                geodude_a = geodude.GetComponent<Animator>();
                graveler_a = graveler.GetComponent<Animator>();
                mankey_a = mankey.GetComponent<Animator>();
                pidgey_a = pidgey.GetComponent<Animator>();

                // Only these three enemy objects need to be assigned for a Misty gym holder.
                e_staryu_a = e_staryu.GetComponent<Animator>();
                e_starmie_a = e_starmie.GetComponent<Animator>();
                e_horsea_a = e_horsea.GetComponent<Animator>();

                break;

            // Line for line the same lists as the Cave case.
            case Types.Mountain:
                bulbasaur_a = bulbasaur.GetComponent<Animator>();
                ivysaur_a = ivysaur.GetComponent<Animator>();
                venusar_a = venusar.GetComponent<Animator>();
                charmander_a = charmander.GetComponent<Animator>();
                charmeleon_a = charmeleon.GetComponent<Animator>();
                charizard_a = charizard.GetComponent<Animator>();
                squirtle_a = squirtle.GetComponent<Animator>();
                wartortle_a = wartortle.GetComponent<Animator>();
                blastoise_a = blastoise.GetComponent<Animator>();
                pidgeotto_a = pidgeotto.GetComponent<Animator>();
                pidgeot_a = pidgeot.GetComponent<Animator>();
                pikachu_a = pikachu.GetComponent<Animator>();
                nidorina_a = nidorina.GetComponent<Animator>();
                nidoqueen_a = nidoqueen.GetComponent<Animator>();
                abra_a = abra.GetComponent<Animator>();
                geodude_a = geodude.GetComponent<Animator>();
                graveler_a = graveler.GetComponent<Animator>();
                magnemite_a = magnemite.GetComponent<Animator>();
                mankey_a = mankey.GetComponent<Animator>();
                onix_a = onix.GetComponent<Animator>();
                pidgey_a = pidgey.GetComponent<Animator>();
                beedrill_a = beedrill.GetComponent<Animator>();
                oddish_a = oddish.GetComponent<Animator>();

                e_bulbasaur_a = e_bulbasaur.GetComponent<Animator>();
                e_ivysaur_a = e_ivysaur.GetComponent<Animator>();
                e_venusar_a = e_venusar.GetComponent<Animator>();
                e_charmander_a = e_charmander.GetComponent<Animator>();
                e_charmeleon_a = e_charmeleon.GetComponent<Animator>();
                e_charizard_a = e_charizard.GetComponent<Animator>();
                e_squirtle_a = e_squirtle.GetComponent<Animator>();
                e_wartortle_a = e_wartortle.GetComponent<Animator>();
                e_blastoise_a = e_blastoise.GetComponent<Animator>();
                e_pidgeotto_a = e_pidgeotto.GetComponent<Animator>();
                e_pidgeot_a = e_pidgeot.GetComponent<Animator>();
                e_pikachu_a = e_pikachu.GetComponent<Animator>();
                e_nidorina_a = e_nidorina.GetComponent<Animator>();
                e_nidoqueen_a = e_nidoqueen.GetComponent<Animator>();
                e_mankey_a = e_mankey.GetComponent<Animator>();
                e_abra_a = e_abra.GetComponent<Animator>();
                e_geodude_a = e_geodude.GetComponent<Animator>();
                e_graveler_a = e_graveler.GetComponent<Animator>();
                e_magnemite_a = e_magnemite.GetComponent<Animator>();
                e_onix_a = e_onix.GetComponent<Animator>();
                e_pidgey_a = e_pidgey.GetComponent<Animator>();
                e_bellsprout_a = e_bellsprout.GetComponent<Animator>();
                e_beedrill_a = e_beedrill.GetComponent<Animator>();
                e_staryu_a = e_staryu.GetComponent<Animator>();
                e_starmie_a = e_starmie.GetComponent<Animator>();
                e_meowth_a = e_meowth.GetComponent<Animator>();
                e_slowpoke_a = e_slowpoke.GetComponent<Animator>();
                e_horsea_a = e_horsea.GetComponent<Animator>();
                e_oddish_a = e_oddish.GetComponent<Animator>();

                break;
        }
    }

    /// <summary>
    /// Unity calls this every time the object or component is enabled, not once like Awake, so both
    /// steps below repeat on each activation.
    /// </summary>
    void OnEnable()
    {
        // Starts each activation with the ball hidden. activeInHierarchy is already false when the
        // ball or any of its parents is inactive, and then nothing is changed.
        if (pixelBallAnim.gameObject.activeInHierarchy)
            pixelBallAnim.gameObject.SetActive(false);

        // An object named exactly PokemonHolder keeps its name, and any other name is replaced by
        // the battle name for its type. For example, a copy named PokemonHolder (1) with t set to
        // Cave becomes _CAVEBATTLE.
        if (transform.name != "PokemonHolder")
        {
            // Rocky has no case here, so a Rocky holder keeps whatever name it already has.
            switch (t)
            {
                case Types.Grass:
                    // The comparison only skips assigning a name the object already has; each case
                    // below does the same.
                    if (name != "_GRASSBATTLE")
                        name = "_GRASSBATTLE";
                    break;
                case Types.Cave:
                    if (name != "_CAVEBATTLE")
                        name = "_CAVEBATTLE";
                    break;
                case Types.Mountain:
                    if (name != "_MOUNTAINBATTLE")
                        name = "_MOUNTAINBATTLE";
                    break;
                case Types.MistyGym:
                    if (name != "_MISTYGYMBATTLE")
                        name = "_MISTYGYMBATTLE";
                    break;
                case Types.BrockGym:
                    if (name != "_BROCKGYMBATTLE")
                        name = "_BROCKGYMBATTLE";
                    break;
            }
        }
    }
}
