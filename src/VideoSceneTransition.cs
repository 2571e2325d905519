/*
 * Waits for the VideoPlayer on this object to reach the end of the video, then loads
 * nextSceneName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class VideoSceneTransition : MonoBehaviour
{
    public string nextSceneName; // 次に移動するシーンの名前
    private VideoPlayer videoPlayer;

    void Start()
    {
        // VideoPlayerを取得
        videoPlayer = GetComponent<VideoPlayer>();

        // 動画再生終了時のイベントを登録
        videoPlayer.loopPointReached += OnVideoEnd;
    }

    void Update()
    {
        // 動画終了待ちなので特に処理はありません
    }

    void OnVideoEnd(VideoPlayer vp)
    {
        // 動画再生が終了したら次のシーンへ
        SceneManager.LoadScene(nextSceneName);
    }
}
