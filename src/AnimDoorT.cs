/*
 * A Door-tagged collider entering this trigger plays a sound here and the chest's default
 * animation.
 */
using UnityEngine;
using System;


public class AnimDoorT : MonoBehaviour
{
    public AudioClip chestSound;

    public virtual void OnTriggerEnter( Collider col  )
    {
        if(col.gameObject.tag  ==  "Door" )
        {
                AudioSource.PlayClipAtPoint(chestSound , transform.position);
                treasureChest.GetComponent<Animation>().Play();
                // Destroying this trigger object means it fires only once.
                Destroy(gameObject);
        }
    }

    public GameObject treasureChest = null;
}
