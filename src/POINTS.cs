using UnityEngine;
using UnityEngine.UI;

public class POINTS : MonoBehaviour
{
    public Text Points;
    static float totalHits=Enemy.Hit;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        

        totalHits = Enemy.Hit;

        

        // Shows Hit, which includes the bonus points, not the raw hit count.
        Points.text = totalHits.ToString();
    }
}
