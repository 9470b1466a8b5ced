/*
 * Turns a combination wheel one step per click and reports the new digit through the static
 * Rotated event. Clicks made while a turn is running are ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rotate : MonoBehaviour
{
    /// <summary>
    /// Starting from an empty delegate lets Rotated be raised safely when nothing is subscribed.
    /// </summary>
    public static event Action<string, int> Rotated = delegate { };
    private bool coroutineAllowed; 
    private int numberShown;
    

    void Start()
    {
        coroutineAllowed = true;
        numberShown = 0;
    }

	
	void OnMouseDown()
	{
		if(coroutineAllowed)
			StartCoroutine("RotateWheel");			
	}

    private IEnumerator RotateWheel()
    {
        coroutineAllowed = false;
        // Twelve steps of -3 degrees make 36 degrees per click, so ten clicks make a full turn,
        // matching digits 0 to 9, which wrap from 9 back to 0.
        for (int i = 0; i <= 11; i++)
        {
            transform.Rotate(0, 0, -3); //Rotating in -3° steps
            yield return new WaitForSeconds(0.01f);
        }
        coroutineAllowed = true;
        numberShown = numberShown + 1;
        if(numberShown > 9)
            numberShown = 0;
        
        // Trigger the event and all its subscribers  
        Rotated(this.name, numberShown);
    }   
}
