/*
 * Watches for the queen's defeat and then plays the end-of-fight sequence. Loop polls by
 * restarting itself through Restart. Once the player is within 1000 units of talkTrigger, the
 * queen's life is zero or less and targetInciate reports isDead, it sets the static noReset, which
 * ends the polling for every instance, and starts fadeOut. fadeOut hides the HUD, stores the
 * gained creature in PlayerPrefs and runs timed animations before destroying talkTrigger.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class QueenBossCheckForBossDeath : MonoBehaviour
{

    public static bool noReset;
    public GameObject thePlayerAimPoint;

    public GameObject audioObject;

    public QueenBossHealth targetQueen;

    public GameObject talkTrigger;

    public GameObject blackOut;

    public GameObject setLazOff;

    public GameObject changeItem;

    public GameObject txt;

    public IniciateQueenBattle targetInciate;

    public GameObject hudMove1;

    public GameObject hudMove2;

    public GameObject hudMove3;

    public GameObject hudMove4;

    public GameObject hudMove5;

    public GameObject hudJump;

    public GameObject hudShoot;

    public GameObject hudWeapon1;

    public GameObject hudWeapon2;

    public GameObject hudCreature;

    public bool boss1;

    public bool boss2;

    public bool boss3;

    public bool boss4;

    public bool boss5;
    public virtual void Start()
    {
        StartCoroutine(Loop());
    }

    public virtual IEnumerator Loop()
    {
        // Unity treats a yielded float like null, so the coroutine resumes on the next frame
        // rather than after half a second.
        yield return 0.5f;
        if (!(UnityEngine.Vector3.Distance(this.thePlayerAimPoint.transform.position, this.talkTrigger.transform.position) > 1000))
        {
            if (targetQueen.enemyLife <= 0)
            {
            if (targetInciate.isDead)
            {
                noReset = true;
                StartCoroutine(fadeOut());
            }
            else
            {
                noReset = false;
            }
            }
        }

        if (!noReset)
        {
            Restart();
        }
    }

    /// <summary>
    /// Each call starts a new one-pass Loop, so the polling is a chain of coroutines rather than a
    /// single loop.
    /// </summary>
    public virtual void Restart()
    {
        StartCoroutine(Loop());
    }

    public virtual IEnumerator fadeOut()
    {
        hudMove1.transform.position = new Vector3(0, 50, 0);
        hudMove2.transform.position = new Vector3(0, 50, 0);
        hudMove3.transform.position = new Vector3(0, 50, 0);
        hudMove4.transform.position = new Vector3(0, 50, 0);
        hudMove5.transform.position = new Vector3(0, 50, 0);
        hudJump.transform.position = new Vector3(0, 50, 0);
        hudShoot.transform.position = new Vector3(0, 50, 0);
        hudWeapon1.transform.position = new Vector3(0, 50, 0);
        hudWeapon2.transform.position = new Vector3(0, 50, 0);
        hudCreature.transform.position = new Vector3(0, 50, 0);
        changeItem.renderer.material.mainTextureOffset = new Vector2(0.6f, 0.6f);
        PlayerPrefs.SetString("communication", "           *You aquired the 'PIERCE' creature*              ");
        PlayerPrefs.SetInt("Peirce", 1);

        // From here the sequence takes about eight seconds: 5 before the audio stops, 0.5 before
        // the text shows, 2 while it is shown and 0.5 after the loading fade starts.
        yield return new WaitForSeconds(5);
        audioObject.audio.Stop();
        blackOut.animation.Play("WeaponCreatureShow");
        yield return new WaitForSeconds(0.5f);
        txt.renderer.enabled = true;
        txt.SetActiveRecursively(true);
        yield return new WaitForSeconds(2);
        txt.SetActiveRecursively(false);
        UnityEngine.Object.Destroy(setLazOff);
        blackOut.animation.Play("FadeInLoadingScreen");
        yield return new WaitForSeconds(0.5f);
        print("Loading Next Stage");
        // Loop no longer reads talkTrigger after it is destroyed, because noReset was set before
        // this coroutine began.
        UnityEngine.Object.Destroy(talkTrigger);

    }
}
