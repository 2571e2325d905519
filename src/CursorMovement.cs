/*
 * Moves this object each frame from the arrow-key axes, scaled by moveSpeed and frame time, and
 * reads the shared point count.
 */
using UnityEngine;
using UnityEngine.UI;

public class CursorMovement : MonoBehaviour
{
    public float moveSpeed = 5f;
    private Vector2 movement;
    private int points = GameManage.points;

    void Start()
    {
        
    }

    void Update()
    {
        // 矢印キーの入力で移動
        movement.x = Input.GetAxis("Horizontal");
        movement.y = Input.GetAxis("Vertical");

        // 移動処理
        transform.Translate(movement * moveSpeed * Time.deltaTime);

        points = GameManage.points;

        // The speed rises only while points equals exactly 10, and nothing here sets it back
        // afterward.
        if (points == 10)
        {
        this.moveSpeed = 6.5f;
        }

    }


    
}
