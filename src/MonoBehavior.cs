/*
 * Every spawnInterval seconds, adds a prefab instance at a random point inside the canvas area,
 * unless three spawned objects are still alive. Each new object shrinks linearly from full scale
 * to zero over shrinkDuration. It is then removed from the list and destroyed, which frees a slot
 * for a later spawn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MonoBehavior : MonoBehaviour
            {
            public GameObject objectPrefab; //生成するオブジェクト
            public RectTransform canvasTransform; //生成する範囲を指定
            public float spawnInterval = 2f; //生成間隔
            public float shrinkDuration = 3f;

            /// <summary>
            /// Holds objects that are still shrinking; its count caps live spawns at three.
            /// </summary>
            private List<GameObject> spawnedObjects = new List<GameObject>();

            void Start()
            {
                StartCoroutine(SpawnObjects());
            }

            IEnumerator SpawnObjects()
            {
                while (true)
                {
                    // The wait comes before the check, so the first spawn happens after one
                    // interval, and a full list only skips that tick.
                    yield return new WaitForSeconds(spawnInterval);

                    // ランダムな位置を生成
                    if (spawnedObjects.Count < 3)
                    {
                    Vector2 randomPosition = new Vector2(
                        Random.Range(0, canvasTransform.rect.width),
                        Random.Range(0, canvasTransform.rect.height)
                    );

                        // オブジェクトを生成
                        GameObject newObject = Instantiate(objectPrefab, canvasTransform);
                        newObject.GetComponent<RectTransform>().anchoredPosition = randomPosition;

                        // 生成したオブジェクトをリストに追加
                        spawnedObjects.Add(newObject);

                        // 縮小してから削除するコルーチンを開始
                        StartCoroutine(ShrinkAndDestroy(newObject));
                    }
                }
                
            }

    IEnumerator ShrinkAndDestroy(GameObject obj)
    {
        RectTransform rectTransform = obj.GetComponent<RectTransform>();
        float elapsedTime = 0f;

        while (elapsedTime < shrinkDuration)
        {
            // Example: with shrinkDuration 3 and 1.5 seconds elapsed, the scale is 0.5.
            float scale = Mathf.Lerp(1f, 0f, elapsedTime / shrinkDuration);
            rectTransform.localScale = new Vector3(scale, scale, scale);

            elapsedTime += Time.deltaTime;
            yield return null;
        }

        // スケールが0になったらリストから削除してオブジェクトを破壊
        spawnedObjects.Remove(obj);
        Destroy(obj);
    }

            // Update is called once per frame
            void Update()
            {
        
            }
}
