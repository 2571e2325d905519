using UnityEngine;
using UnityEngine.UI;

public class POINT_game2 : MonoBehaviour
{
    public Text Got;
    private float totalDes = TrashCollector.Des;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        totalDes = TrashCollector.Des;
        // Shows Des, which includes bonus points, unlike Collected.
        Got.text = totalDes.ToString();
    }
}
