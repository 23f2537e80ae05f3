/*
 * Counts down from 30 seconds on screen. Main finds ROOT's globalvars and the timertext label and
 * sets 30. Update subtracts frame time only while globalvars.timeron is true and time hasn't run
 * out, then shows the remaining seconds rounded down.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[Serializable]
public class timerScript : MonoBehaviour
{
    public globalvars global;
    public Text timertextObject;
    public bool timerunout;
    public float timeLEFT;

    public timerScript()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if ((global.timeron == true) && (timerunout == false)) timeLEFT -= Time.deltaTime;
        // Rounding down shows 29.4 as 29, but a slight overshoot like -0.01 would show -1, which
        // the block below overwrites with 0.
        timertextObject.text = Mathf.FloorToInt(timeLEFT).ToString();
        // Setting timerunout makes this block run once and also halts the countdown.
        if ((timeLEFT <= 0) && (timerunout == false))
        {
            timerunout = true;
            print("TIME RAN OUT");
            // Clamps any overshoot below zero; the count stops here, so the display stays at 0.
            timeLEFT = 0;
            timertextObject.text = "0";
        }
    }

    public virtual void Main()
    {
        global = (globalvars) GameObject.Find("ROOT").GetComponent(typeof(globalvars));
        timertextObject = (Text) GameObject.Find("timertext").GetComponent(typeof(Text));
        timerunout = false;
        timeLEFT = 30f;
        timertextObject.text = Mathf.FloorToInt(timeLEFT).ToString();
    }
}
