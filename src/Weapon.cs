/*
 * Manages a fire meter and the pivot the player rotates when attacking. LaunchFireball spawns a
 * fireball at fireballPoint only if currentFire covers cost, and deducts the cost when it does.
 * Triggers destroy "Enemy" objects and turn "Fire" pickups into meter refills.
 */
using UnityEngine;
public class Weapon : MonoBehaviour
{
    [Header("PIVOT")]
    public Transform pivot;
    [Header("FIRE")]
    public int currentFire ;
    public int maxFire;
    public GameObject fireball ;
    public Transform fireballPoint ;
    public int fireGrab = 10;
    [Header("FIREBALL")]
    public int cost = 20 ;


    public void LaunchFireball()
    {
        //解决火球值不足，判断火球暂时是否足够发射
        bool enoughFire = (currentFire - cost ) >= 0 ;
        //若够，执行攻击
        if(enoughFire)
        {
            currentFire -=cost ;
            //执行发射过程
            Instantiate(fireball,fireballPoint.position,Quaternion.identity);
        }
        //若不够，炮台空转

    }
    //判断碰撞的对象是否为敌人或火焰
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Enemy")
        {
            Destroy(other.gameObject);
        }
        if(other.gameObject.tag == "Fire")
        {
            // With currentFire 95, fireGrab 10 and maxFire 100, the sum 105 clamps to 100.
            currentFire = Mathf.Clamp(currentFire + fireGrab , 0 ,maxFire);
            Destroy(other.gameObject);
        }
    }
}
