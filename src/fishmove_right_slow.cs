using UnityEngine;

public class fishmove_right_slow : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Move_right(Vector2.right);
        // Moves right at 9 units per second and is removed once x reaches 1000.
        if(transform.position.x>=1000){
            Destroy(this.gameObject);
        }
    }


     private void Move_right(Vector3 moveDirection)
    {
        // 座標の描写
        Vector3 pos = transform.position;

        // 座標の計算
        
        pos += moveDirection * 9 * Time.deltaTime;
        
        // 座標の更新
        transform.position = pos;
    }
    
}
