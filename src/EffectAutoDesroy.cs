using UnityEngine;

public class EffectAutoDesroy : MonoBehaviour
{
    public float lifeTime = 0.5f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Destroys this object lifeTime seconds after the call, 0.5 by default.
        Destroy(gameObject, lifeTime);
    }
}
