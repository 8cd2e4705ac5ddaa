/*
 * The scene named 111 loads once timer reaches zero; the timer drops each frame by the seconds
 * that have passed.
 */
using UnityEngine;

public class Level111Timer : MonoBehaviour
{
    public float timer = 10;
    //The Timer

    public virtual void Update()
    {
        timer -= Time.deltaTime;
        //substract ( 10 - time )

        if(timer <= 0)
            Application.LoadLevel("111");
    }
}
