using UnityEngine;
using UnityEngine.UI;

public class Acc : MonoBehaviour
{
    public Text Accu;
    private float totalDes = TrashCollector.Collected;
    private float totalAtm = TrashCollector.Atm;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        totalDes = TrashCollector.Collected;
        totalAtm = TrashCollector.Atm;

        float accuracy = 0;
        // With no attempts yet the ratio stays 0 instead of dividing by zero.
        if (totalAtm > 0)
        {
            accuracy = totalDes / totalAtm;
        }
        Accu.text = accuracy.ToString("P1");
    }
}
