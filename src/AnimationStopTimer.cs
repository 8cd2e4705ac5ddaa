/*
 * The timer counts down by each frame's elapsed seconds, and this object's Animation stops once it
 * reaches zero.
 */
using UnityEngine;

public class AnimationStopTimer : MonoBehaviour
{
    public float timer = 10;
    //The Timer

    public virtual void Update()
    {
        timer -= Time.deltaTime;
        //substract ( 10 - time )

        if(timer <= 0)
            GetComponent<Animation>().Stop();
    }
}
