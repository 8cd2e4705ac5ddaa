/*
 * When a Player-tagged collider enters this trigger, a sound plays here and the chest's default
 * animation plays.
 */
using UnityEngine;
using System;

public class Anim : MonoBehaviour
{
    public AudioClip chestSound;

    public virtual void OnTriggerEnter( Collider col  )
    {
        if(col.gameObject.tag  ==  "Player" )
        {
                AudioSource.PlayClipAtPoint(chestSound , transform.position);
                treasureChest.GetComponent<Animation>().Play();
                // Destroying this trigger object stops later entries from replaying both.
                Destroy(gameObject);
        }
    }

    public GameObject treasureChest = null;
}
