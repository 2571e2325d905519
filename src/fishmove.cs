using UnityEngine;

public class fishmove : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Move(Vector2.left);
        // Moves left at 30 units per second and is removed once x reaches -1000.
        if(transform.position.x<=-1000){
            Destroy(this.gameObject);
        }
    }


     private void Move(Vector3 moveDirection)
    {
        // 座標の描写
        Vector3 pos = transform.position;

        // 座標の計算
        
        pos += moveDirection * 30 * Time.deltaTime;
        
        // 座標の更新
        transform.position = pos;
    }
    
}
