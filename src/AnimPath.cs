/*
 * A collider tagged Untagged (no tag set) entering this trigger plays a sound here and the chest's
 * default animation.
 */
using UnityEngine;
using System;


public class AnimPath : MonoBehaviour
{
    public AudioClip chestSound;

    public virtual void OnTriggerEnter( Collider col  )
    {
        if(col.gameObject.tag  ==  "Untagged" )
        {
                AudioSource.PlayClipAtPoint(chestSound , transform.position);
                treasureChest.GetComponent<Animation>().Play();
                // Destroying this trigger object means it fires only once.
                Destroy(gameObject);
        }
    }

    public GameObject treasureChest = null;
}
