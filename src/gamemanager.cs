/*
 * Each frame reads the shared Enemy.Hit score and switches guidance panels. StartPanel gives way
 * to TenPointsPanel at 10, that to ThirtyPointsPanel at 30, and that to HundredPointsPanel at 100.
 */
using UnityEngine;

public class gamemanager : MonoBehaviour
{
    public GameObject timeBar;
    public GameObject timeText;
    
    public GameObject StartPanel;
    public GameObject TenPointsPanel;
    public GameObject ThirtyPointsPanel;
    public GameObject HundredPointsPanel;

    public float Points = Enemy.Hit;
    public int hit;
    public int shot;

    public float timeCount;
    
    public GameObject fishesPrefab;
    
    // Start is called before the first frame update
    void Start()
    {
        StartPanel.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        Points = Enemy.Hit;
        // Thresholds are checked highest first, so each frame only the panel pair for the highest
        // threshold reached changes.
        if(Points>=100){
            ThirtyPointsPanel.SetActive(false);
            HundredPointsPanel.SetActive(true);
        }else if(Points>=30){
            TenPointsPanel.SetActive(false);
            ThirtyPointsPanel.SetActive(true);
        }else if(Points>=10){
            StartPanel.SetActive(false);
            TenPointsPanel.SetActive(true);
        }
    }
}
