/*
 * Tracks the queen's remaining life and shows it as the colour of this object's material. Update
 * keeps a single FlashHealth cycle running, which alternates a blink colour and a base colour for
 * the current life band. OnTriggerEnter flashes colorHit on each bullet hit and then lowers
 * enemyLife by an amount set by the bullet's tag. Other scripts read enemyLife and treat zero or
 * less as a defeated queen.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class QueenBossHealth : MonoBehaviour
{

    /// <summary>
    /// Life has no lower clamp, so heavy hits can push it below zero; the red band and the
    /// zero-or-less checks elsewhere still cover that.
    /// </summary>
    public int enemyLife = 1;
    public Color colorHit = Color.white;
    public Color colorGreen = Color.green;
    public Color colorYellow = Color.yellow;
    public Color colorRed = Color.red;
    public Color blinkColGreen = Color.green;
    public Color blinkColYellow = Color.yellow;
    public Color blinkColRed = Color.red;

    public bool doItOnce;

    public IniciateQueenBattle target;

    public GameObject iniciateQueen;

    public GameObject healthEgg;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // FlashHealth sets doItOnce before its first yield, so only one cycle runs at a time. A
        // new cycle starts about one second later, when the previous one clears the flag.
        if (!doItOnce)
        StartCoroutine(FlashHealth());
    }

    public virtual IEnumerator FlashHealth()
    {
        doItOnce = true;
        // The bands are 151 to 300 for green, 51 to 150 for yellow and 50 or less for red. Above
        // 300 no branch matches, and the colour is left as it was.
        if (enemyLife <= 300 && enemyLife >= 151)
        {
            this.renderer.material.color = blinkColGreen;
        }
        else if (enemyLife <= 150 && enemyLife >= 51)
        {
            this.renderer.material.color = blinkColYellow;
        }
        else if (enemyLife <= 50)
        {
            this.renderer.material.color = blinkColRed;
        }


        yield return new WaitForSeconds(0.5f);

        if (enemyLife <= 300 && enemyLife >= 151)
        {
            this.renderer.material.color = colorGreen;
        }
        else if (enemyLife <= 150 && enemyLife >= 51)
        {
            this.renderer.material.color = colorYellow;
        }
        else if (enemyLife <= 50)
        {
            this.renderer.material.color = colorRed;
        }

        yield return new WaitForSeconds(0.5f);
        doItOnce = false;
    }

    /// <summary>
    /// Unity runs a trigger message declared as a coroutine, which lets each hit wait 0.1 seconds
    /// before restoring the colour; overlapping hits each run their own copy.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider otherObject)
    {

        if (otherObject.gameObject.tag == "bullets")
        {
            this.renderer.material.color = colorHit;
            yield return new WaitForSeconds(.1f);

            // The restored colour is chosen from life before this hit's damage, so a hit that
            // crosses a band shows the old colour until FlashHealth next repaints it. For example,
            // life 155 struck by bullets10 is restored to green and then drops to 145, in the
            // yellow band.
            if (enemyLife <= 300 && enemyLife >= 151)
            {
                this.renderer.material.color = colorGreen;
            }
            else if (enemyLife <= 150 && enemyLife >= 51)
            {
                this.renderer.material.color = colorYellow;
            }
            else if (enemyLife <= 50)
            {
                this.renderer.material.color = colorRed;
            }
            // Damage per tag is 1 for bullets, 4 for bullets2, 7 for bullets3, 10 for bullets10
            // and 20 for bullets20, applied after the 0.1-second flash.
            enemyLife -= 1;
        }

        if (otherObject.gameObject.tag == "bullets2")
        {
            this.renderer.material.color = colorHit;
            yield return new WaitForSeconds(.1f);

            if (enemyLife <= 300 && enemyLife >= 151)
            {
                this.renderer.material.color = colorGreen;
            }
            else if (enemyLife <= 150 && enemyLife >= 51)
            {
                this.renderer.material.color = colorYellow;
            }
            else if (enemyLife <= 50)
            {
                this.renderer.material.color = colorRed;
            }
            enemyLife -= 4;
        }

        if (otherObject.gameObject.tag == "bullets3")
        {
            this.renderer.material.color = colorHit;
            yield return new WaitForSeconds(.1f);

            if (enemyLife <= 300 && enemyLife >= 151)
            {
                this.renderer.material.color = colorGreen;
            }
            else if (enemyLife <= 150 && enemyLife >= 51)
            {
                this.renderer.material.color = colorYellow;
            }
            else if (enemyLife <= 50)
            {
                this.renderer.material.color = colorRed;
            }
            enemyLife -= 7;
        }

        if (otherObject.gameObject.tag == "bullets10")
        {
            this.renderer.material.color = colorHit;
            yield return new WaitForSeconds(.1f);

            if (enemyLife <= 300 && enemyLife >= 151)
            {
                this.renderer.material.color = colorGreen;
            }
            else if (enemyLife <= 150 && enemyLife >= 51)
            {
                this.renderer.material.color = colorYellow;
            }
            else if (enemyLife <= 50)
            {
                this.renderer.material.color = colorRed;
            }
            enemyLife -= 10;
        }

        if (otherObject.gameObject.tag == "bullets20")
        {
            this.renderer.material.color = colorHit;
            yield return new WaitForSeconds(.1f);

            if (enemyLife <= 300 && enemyLife >= 151)
            {
                this.renderer.material.color = colorGreen;
            }
            else if (enemyLife <= 150 && enemyLife >= 51)
            {
                this.renderer.material.color = colorYellow;
            }
            else if (enemyLife <= 50)
            {
                this.renderer.material.color = colorRed;
            }
            enemyLife -= 20;
        }
    }

}
