/*
 * Shows four text panels in turn, timed from when this component started: panel 1 at start, panel
 * 2 from 3 seconds, panel 3 from 8 seconds and panel 4 from 15 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextManager : MonoBehaviour
{           
    public GameObject Text1panel;
    public GameObject Text2panel;
    public GameObject Text3panel;
    public GameObject Text4panel;

    public float textTime = 0;

    // Start is called before the first frame update
    void Start()
    {
        Text1panel.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        textTime += Time.deltaTime;

        // These checks are not exclusive and repeat every frame, so later thresholds override the
        // earlier ones.
        if(textTime >= 3){
            Text1panel.SetActive(false);
            Text2panel.SetActive(true);
        }
        

        if(textTime >= 8){
            Text2panel.SetActive(false);
            Text3panel.SetActive(true);
        }

        if(textTime >= 15){
            Text3panel.SetActive(false);
            Text4panel.SetActive(true);
        }
    }
}
