/*
 * The target Animator stays disabled until any collider enters this trigger; then a sound plays,
 * the Animator is enabled and this pickup is removed.
 */
using UnityEngine;

public class AnimatorPickup : MonoBehaviour  
{
    public Animator targetAnimator;

    public AudioClip sound;

    public virtual void Start()
    {
        targetAnimator.enabled = false;
    }

    public virtual void OnTriggerEnter()
    {

        AudioSource.PlayClipAtPoint(sound,transform.position);
        targetAnimator.enabled = true;
        Destroy(gameObject);

    }
}
