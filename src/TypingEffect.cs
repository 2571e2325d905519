using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Types fullText into dialogueText one character every typingSpeed seconds, restarting each time
/// the object is enabled.
/// </summary>
public class TypingEffect : MonoBehaviour
{
    public Text dialogueText; // 表示するテキストコンポーネント
    public string fullText;   // 表示する全体のテキスト
    public float typingSpeed = 0.25f; // 文字が表示される間隔（秒）

    private Coroutine typingCoroutine;

    void Start()
    {
        
    }

    void OnEnable()
    {
        // テキストが表示されたときにタイピング開始
        StartTyping();
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
    public void StartTyping()
    {
        // Stopping the old coroutine keeps two runs from appending letters to the same text at
        // once.
        if (typingCoroutine != null)
        {
            StopCoroutine(typingCoroutine); // 前のタイピングが続いていた場合は止める
        }
        typingCoroutine = StartCoroutine(TypingCoroutine());
    }

    private IEnumerator TypingCoroutine()
    {
        dialogueText.text = ""; // テキストを空にしてスタート

        foreach (char letter in fullText.ToCharArray())
        {
            dialogueText.text += letter; // 1文字ずつ追加
            // Example: 20 characters at 0.25 seconds each take five seconds to show fully.
            yield return new WaitForSeconds(typingSpeed); // 指定した時間だけ待つ
        }
    }
}
