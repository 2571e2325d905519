/*
 * Each enemy starts with a random velocity and counts a shot on every mouse click. ClickEnemy
 * scores a hit, hides the enemy, and brings it back 0.1 seconds later with a new velocity. Shot,
 * Hit and HitCount are static, so all enemies share them and every Start resets them.
 */
using System;
using UnityEngine;

public class Enemy : MonoBehaviour
{
    private Transform _transform;
    [SerializeField]
    private Enemy _enemy;
    SpriteRenderer spriteRenderer;
    int enemycnt=1;
    
    public static float Shot;
    public static float Hit;
    public static float HitCount; // ボーナスを含まない命中数
    /// <summary>
    /// Stores the frame of the last counted shot, so one click counts once even when several
    /// enemies run Update in that frame.
    /// </summary>
    static int shotFrame = -1;
    
    void Start()
    {
        Vector2 firstVelocity;

        firstVelocity.x = UnityEngine.Random.Range(-10f, 15f);
        firstVelocity.y = UnityEngine.Random.Range(-10f, 15f);
        
        _enemy.gameObject.SetActive(true);
        
        GetComponent<Rigidbody2D>().velocity = firstVelocity *20;
        
        Shot=0;
        Hit=0;
        HitCount=0;
       
    }

    void Update()
    {
        if(enemycnt==0){
            enemycnt++;
        }
        
        // 1クリックは敵の数に関わらず1発
        if(Input.GetMouseButtonDown(0) && shotFrame != Time.frameCount)
        {
            shotFrame = Time.frameCount;
            Shot++;
            Debug.Log("shotcnt");
        }
    }

    public void ClickEnemy()
    {
        // Hit includes bonuses: going from 10 to 11 passes the first threshold, so one more is
        // added and Hit becomes 12. HitCount only gets the plain 1.
        Hit++;
        HitCount++;
        if(Hit > 100){
            Hit += 4;
        } else if(Hit > 30){
            Hit += 2;
        } else if(Hit > 10){
            Hit += 1;
        }
        Debug.Log("hitcnt");
        gameObject.SetActive(false);
        enemycnt--;
        Invoke("sleep",0.1f);
    }

    void SpawnEnemy()
    {
        Debug.Log("SpawnEnemy");
        enemycnt++;
    }
    void sleep(){
        System.Threading.Thread.Sleep(50);
        gameObject.SetActive(true);
            Vector2 firstVelocity;
        firstVelocity.x = UnityEngine.Random.Range(-10f, 15f);
        firstVelocity.y = UnityEngine.Random.Range(-10f, 15f);
        GetComponent<Rigidbody2D>().velocity = firstVelocity *20;
       
    }
    
}
