/*
 * Removes its own GameObject two seconds after it starts, through a coroutine begun in Start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Explosion : MonoBehaviour
{
    public Explosion()
    {
    }

    public virtual void Start()
    {
        this.StartCoroutine(this.DestroyObject());
    }

    public virtual IEnumerator DestroyObject()
    {
        yield return new WaitForSeconds(2f);
        Destroy(gameObject);
    }
}
