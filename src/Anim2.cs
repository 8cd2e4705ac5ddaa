/*
 * Every time a Player-tagged collider enters this trigger, a sound plays here and the chest's
 * default animation plays again.
 */
using UnityEngine;
using System;

public class Anim2 : MonoBehaviour
{
    public AudioClip chestSound;

    public virtual void OnTriggerEnter( Collider col  )
    {
        if(col.gameObject.tag  ==  "Player" )
        {
                AudioSource.PlayClipAtPoint(chestSound , transform.position);
                treasureChest.GetComponent<Animation>().Play();
        }
    }

    public GameObject treasureChest = null;
}
