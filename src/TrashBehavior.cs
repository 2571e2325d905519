using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrashBehavior : MonoBehaviour
{
    public float shrinkDuration = 5f; // 縮小にかける時間
    private Vector3 initialScale;

    // Start is called before the first frame update
    void Start()
    {       
        // Captured before shrinking so Lerp always starts from the original size.
        initialScale = transform.localScale;
        StartCoroutine(ShrinkAndDisappear());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator ShrinkAndDisappear()
    {
        float timer = 0f;

        while (timer < shrinkDuration)
        {
            // 時間に応じてスケールを縮小
            transform.localScale = Vector3.Lerp(initialScale, Vector3.zero, timer / shrinkDuration);

            timer += Time.deltaTime;
            yield return null;
        }

        // 完全に縮小したら削除
        Destroy(gameObject);
    }
}
