/*
 * Snapshots both games' scores on Start. Each frame it weights game one's score by its accuracy,
 * adds game two's score, and publishes ResultGame1Points and Result as statics.
 */
using UnityEngine;
using UnityEngine.UI;

public class resultManager : MonoBehaviour
{
    public Text Game1;
    public Text Game2;
    public Text ResultText;
    public float game1Points = Enemy.Hit;
    public static float game2Points = TrashCollector.Des;
    public float game1Shot = Enemy.Shot;
    public static float ResultGame1Points = 0;
    public static float Result = 0;

    void Start()
    {
        game1Points = Enemy.Hit;
        game1Shot = Enemy.Shot;
        game2Points =  TrashCollector.Des;
    }

    void Update()
    {
        // Example: 40 points, 20 plain hits and 25 shots give 40 times 0.8, which is 32.
        ResultGame1Points = game1Shot > 0 ? (game1Points * (Enemy.HitCount/game1Shot)) : 0;
        Result = (ResultGame1Points + game2Points);
        Game1.text = ResultGame1Points.ToString("F1");
        Game2.text = game2Points.ToString();
        ResultText.text = Result.ToString("F1");
    }
}
