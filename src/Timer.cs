using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public static int end;
    private float limitTime = 40;
    [SerializeField]
    private Text TimerText;
    public GameObject panel;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        limitTime -= Time.deltaTime;

        // The clamp makes the exact == 0 test below reliable, since otherwise limitTime would step
        // past 0.
        if(limitTime < 0){
            limitTime = 0;
        }
        TimerText.text = limitTime.ToString("F1");

        // This stays true on every frame after expiry, so end and the panel are set repeatedly.
        if(limitTime == 0){
            end = 1;
            Debug.Log("end");
            panel.SetActive(true);
        }
    }
}
