using UnityEngine;
using System;

/// <summary>
/// While C or M is held, Play runs every frame. Both states share layer 1, so holding both lets
/// Meow stop Ithcing.
/// </summary>
public class kittenEvents : MonoBehaviour
{
    //set up the animation states
    public virtual void Start()
    {
        //get component Animation, take the state "Ithcing", specify the layer of animation and then specify the WrapMode.Once
        GetComponent<Animation>()["Ithcing"].layer = 1;
        // Once ends the clip after a single pass instead of looping.
        GetComponent<Animation>()["Ithcing"].wrapMode = WrapMode.Once;

        //get component Animation, take the state "Meow", specify the layer of animation and then specify the WrapMode.Once
        GetComponent<Animation>()["Meow"].layer = 1;
        GetComponent<Animation>()["Meow"].wrapMode = WrapMode.Once;
        
    }

    //the loop
    public virtual void Update()
    {
        
    //if you press the key C the kitten will itch
    if(Input.GetKey("c"))
            GetComponent<Animation>().Play("Ithcing");
            
    
    //if you press the key M the kitten will say meow 
    if(Input.GetKey("m"))
        GetComponent<Animation>().Play("Meow");       
        
    }
}
