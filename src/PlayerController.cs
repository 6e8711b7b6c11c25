/*
 * Reads input each frame to move sideways, start melee or fireball attacks, and jump, while
 * collisions restore jumping and cost health. attackEnable is cleared when an attack starts and
 * set again by that attack's coroutine after 0.7 seconds, so only one attack runs at a time.
 * jumpEnable is cleared by Jump and set again on touching a "Floor" object, allowing one jump per
 * landing. Each "Enemy" collision takes 10 from health.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    [Header("MOVING")]
    public float speed;
    [Header("JUMPING")]
    public bool jumpEnable;
    public Rigidbody2D rigidBody ;
    public Weapon weapon;
    public float jumpForce = 100;
    [Header("ATACKING")]
    public bool attackEnable = true;
    public int degrees = 45 ;
    [Header("HP")]
    public int health = 100;

    // Update is called once per frame
    void Update()
    {
        //执行移动
        float move = Input.GetAxis("Horizontal");
        // Moves the transform directly rather than through rigidBody, and scaling by deltaTime
        // makes speed units per second.
        transform.Translate(Vector3.right * move * speed * Time.deltaTime);

        //执行攻击
        if (attackEnable && Input.GetKeyDown(KeyCode.K))
        {
            attackEnable = false;
            StartCoroutine(Attack());
        }
        // Because the K branch clears attackEnable first, pressing K and L in the same frame
        // starts only the melee attack.
        if (attackEnable && Input.GetKeyDown(KeyCode.L)) //远程
        {
            attackEnable = false;
            StartCoroutine(AttackFireball());
        }

    }
    void LateUpdate() 
    {

        if (jumpEnable == true)
        {
            if(Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.Space))
            {
                Jump();
            }
        }
    }
    //近身攻击
    public IEnumerator Attack()
    {
        //开始准备攻击
        weapon.pivot.Rotate(Vector3.back * degrees);

        // A real-time wait, so the 0.7 second cooldown ignores Time.timeScale.
        yield return new WaitForSecondsRealtime(0.7f);
        //攻击结束，恢复
        weapon.pivot.Rotate(Vector3.forward * degrees);
        attackEnable = true;
    }
    //远程攻击
    public IEnumerator AttackFireball()
    {
        weapon.pivot.Rotate(Vector3.back * degrees);
        weapon.LaunchFireball();
        yield return new WaitForSecondsRealtime(0.7f);
        weapon.pivot.Rotate(Vector3.forward * degrees);
        attackEnable = true;
    }

    void Jump()
    {    
        jumpEnable = false;
        //执行跳跃滞空
        rigidBody.AddForce(Vector2.up *jumpForce ,ForceMode2D.Impulse);
    }
    void OnCollisionEnter2D(Collision2D other) 
    {
        if(other.gameObject.tag == "Floor")
        {
            jumpEnable = true ;
        }
        if(other.gameObject.tag == "Enemy")
        {
            health -= 10;
        }
    } 
}
