/*
 * Each Space press counts an attempt and spawns a click effect at the cursor. If the cursor
 * overlaps trash at that moment, the press also destroys it and scores. The trigger callbacks
 * track which trash is currently overlapped. Des, Atm and Collected are static counters that Start
 * resets and other scripts read.
 */
using UnityEngine;

public class TrashCollector : MonoBehaviour
{
    private GameObject targetTrash;
    public GameObject cursor;
    int finishcursor=Timer.end;

    public GameObject clickEffectPrefab;
    public static int Des;
    public static int Atm;
    public static int Collected; // ボーナスを含まない回収数

    void Start()
    {
        Des = 0;
        Atm = 0;
        Collected = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && targetTrash != null)
        {
                // From 30 points on, each pickup is worth 2, so 30 becomes 32; Collected still
                // grows by 1.
                if(Des >= 30){
                    Des +=2;
                }else{
                    Des +=1;
                }
                Collected++;
                Destroy(targetTrash);
        }

        if (Input.GetKeyDown(KeyCode.Space))
        {
            Vector3 clickPosition = cursor.transform.position;
            clickPosition.z = 0;

            Instantiate(clickEffectPrefab, clickPosition, Quaternion.identity);
            Atm++;
            Debug.Log(Atm);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Trash"))
        {
            targetTrash = other.gameObject;
            Debug.Log(targetTrash);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject == targetTrash)
        {
            targetTrash = null;
        }
        Debug.Log(targetTrash);
    }
}
