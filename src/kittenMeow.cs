using UnityEngine;
using System;

/// <summary>
/// The Animation component needs a state named kittAll_Meow, or the lookup in Start fails.
/// </summary>
public class kittenMeow : MonoBehaviour
{

    //set up the animation state
    public virtual void Start()
    {
        //get component Animation, take the state "kittAll_Meow", specify the layer of animation and then specify the WrapMode.Once
        GetComponent<Animation>()["kittAll_Meow"].layer = 1;
        // Layer 1 plays over layer 0 clips; Once ends it after one pass.
        GetComponent<Animation>()["kittAll_Meow"].wrapMode = WrapMode.Once;
    }


    //the loop
    public virtual void Update()
    {
        //if you press the key M the kitten will say meow 
        if(Input.GetKey("m"))
            GetComponent<Animation>().Play("kittAll_Meow");       
    }


}
