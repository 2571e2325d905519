/*
 * Tracks elapsed time against gameTime and sets isTimeOver once the limit is reached. In countdown
 * mode displayTime shows the remaining time; otherwise it shows the elapsed time.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeController : MonoBehaviour
{
    public float gameTime;
    public bool isTimeOver;
    public bool isCountDown = true;
    public float displayTime;
    private float times = 0.0f;

    // Start is called before the first frame update
    void Start()
    {
        if (isCountDown)
        {
            displayTime = gameTime;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Once isTimeOver is set, time stops accumulating and displayTime stays at its clamped
        // value.
        if (!isTimeOver)
        {
            times += Time.deltaTime;
            if (isCountDown)
            {
                // Example: with gameTime 60 and 61 seconds elapsed, the result is -1, which is
                // clamped to 0.
                displayTime = gameTime - times;
                if (displayTime <= 0)
                {
                    displayTime = 0;
                    isTimeOver = true;
                }
            }
            else
            {
                displayTime = times;
                if (displayTime >= gameTime)
                {
                    displayTime = gameTime;
                    isTimeOver = true;
                }
            }
        }
        
        
    }
}
