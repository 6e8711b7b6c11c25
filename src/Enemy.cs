/*
 * Makes the object hop forever: Start launches a coroutine that pushes rigidBody upward with an
 * impulse every jumpDelay seconds, the first push immediately.
 */
using UnityEngine;
using System.Collections ;
public class Enemy : MonoBehaviour
{
    public Rigidbody2D rigidBody ;
    public float jumpForce =5f ;
    public float jumpDelay =1.5f ;
    private void Start() 
    {
        StartCoroutine(Jump());
    }
    public IEnumerator Jump()
    {
        while(true)
        {
            rigidBody.AddForce(Vector2.up *jumpForce ,ForceMode2D.Impulse);
            yield return new WaitForSeconds(jumpDelay);
        }       

    }
}
