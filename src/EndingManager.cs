using UnityEngine;
using UnityEngine.UI;

public class EndingManager : MonoBehaviour
{   
    public GameObject GoodPanel;
    public GameObject ExcellentPanel;
    public GameObject PerfectPanel;
    public Text SumText;

    public float Sum = resultManager.Result;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Sum = resultManager.Result;
        // 150 or more shows Perfect, 100 up to 150 shows Excellent, and anything lower shows Good.
        if(Sum >= 150){
            PerfectPanel.SetActive(true);
        }else if(Sum >= 100){
            ExcellentPanel.SetActive(true);
        }else{
            GoodPanel.SetActive(true);
        }

        SumText.text = Sum.ToString("F1");
    }
}
