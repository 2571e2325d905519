using UnityEngine;

public class GameManage : MonoBehaviour
{
    public GameObject speedpanel;
    public GameObject pointpanel;
    public static int points = TrashCollector.Des;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        points = TrashCollector.Des;
        
        // Des climbs by 1 below 30, so the values 10 and 30 are each reached exactly.
        if (points==10)
        {
        this.speedpanel.SetActive(true);
        }

        if (points==30)
        {
        this.speedpanel.SetActive(false);
        this.pointpanel.SetActive(true);
        }
    }
}
