/*
 * The MenuLevel scene loads once timer reaches zero; with the default 10, that takes about ten
 * seconds.
 */
using UnityEngine;

public class MenuLevelTimer : MonoBehaviour
{
    public float timer = 10;
    //The Timer

    public virtual void Update()
    {
        timer -= Time.deltaTime;
        //substract ( 10 - time )

        if(timer <= 0)
            Application.LoadLevel("MenuLevel");
    }
}
