/*
 * Each frame divides hits without bonus by shots from Enemy's shared counters and shows a
 * percentage, e.g. 3 of 4 shots gives 75.0 percent.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShootingAccuracy : MonoBehaviour
{
    public Text accuracyText;
     private float totalShots=Enemy.Shot;
    private float totalHits=Enemy.HitCount;

    void Start()
    {
    }
    
    void Update()
    {
        totalShots = Enemy.Shot;
        totalHits = Enemy.HitCount;

        float accuracy = 0;
        // Zero shots leaves the accuracy at 0 instead of dividing by zero.
        if (totalShots > 0)
        {
            accuracy = totalHits / totalShots;
        }
        Debug.Log(accuracy);
        accuracyText.text = accuracy.ToString("P1");
    }
}
