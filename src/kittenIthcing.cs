using UnityEngine;
using System;

/// <summary>
/// The Animation component needs a state named kittAll_Ithcing, or the lookup in Start fails.
/// </summary>
public class kittenIthcing : MonoBehaviour
{

    //set up the animation state
    public virtual void Start()
    {
        //get component Animation, take the state "kittAll_Ithcing", specify the layer of animation and then specify the WrapMode.Once
        GetComponent<Animation>()["kittAll_Ithcing"].layer = 1;
        // Layer 1 plays over layer 0 clips; Once ends it after one pass.
        GetComponent<Animation>()["kittAll_Ithcing"].wrapMode = WrapMode.Once;
    }

    //the loop
    public virtual void Update()
    {
        //if you press the key C the kitten will itch
        if(Input.GetKey("c"))
            GetComponent<Animation>().Play("kittAll_Ithcing");
    }
}
