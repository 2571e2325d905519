/*
 * Runs an endless loop: whenever fewer than maxObject objects tagged Trash exist, it spawns one
 * randomly chosen prefab at a random position. It then waits a random delay between spawnDelayMin
 * and spawnDelayMax seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrashSpawner : MonoBehaviour
{
    public GameObject[] trashPrefabs; // 生成するオブジェクトのプレハブを配列で管理
    public int maxObject = 4;
    public float spawnDelayMin = 1f; // 生成ディレイの最小値
    public float spawnDelayMax = 3f; // 生成ディレイの最大値
    int stop=Timer.end;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(SpawnObjects());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator SpawnObjects()
    {
        while (true)
        {
            // 現在のオブジェクト数を調べる
            if (GameObject.FindGameObjectsWithTag("Trash").Length < maxObject)
            {
                // ランダムな位置を生成
                Vector2 spawnPosition = new Vector2(Random.Range(-8, 8), Random.Range(-5, 5));

                // ランダムなプレハブを選んで生成
                GameObject randomPrefab = trashPrefabs[Random.Range(0, trashPrefabs.Length)];
                GameObject go = Instantiate(randomPrefab, spawnPosition, Quaternion.identity);
                // The tag is what the count above and TrashCollector's trigger check look for.
                go.tag = "Trash";
            }

            // 次の生成までのランダムなディレイを設定
            float randomDelay = Random.Range(spawnDelayMin, spawnDelayMax);
            yield return new WaitForSeconds(randomDelay);
        }
    }
}
