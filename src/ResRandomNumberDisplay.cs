/*
 * Shows a random number from 100 to 999 every frame for randomDisplayDuration seconds, then
 * settles on finalNumber, the combined result.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ResRandomNumberDisplay : MonoBehaviour
{
    public Text NumberText; // 表示用のテキストコンポーネント
    public float randomDisplayDuration = 2.0f; // ランダム表示の持続時間
    /// <summary>
    /// Read only when this component is created; Start and the coroutine do not read it again.
    /// </summary>
    public float finalNumber = resultManager.Result; // 最終的に表示する数字

    void Start()
    {
        StartCoroutine(RandomNumberEffect());
    }

    void Update()
    {
        
    }

    IEnumerator RandomNumberEffect()
    {
        float elapsedTime = 0f;

        // ランダムな数字を表示する
        while (elapsedTime < randomDisplayDuration)
        {
            NumberText.text = Random.Range(100, 1000).ToString();
            elapsedTime += Time.deltaTime;
            yield return null;
        }

        // ランダム表示の後に所定の数字を表示
        NumberText.text = finalNumber.ToString();
    }
}
