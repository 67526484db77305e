/*
 * Flags a shared game over when the object hits anything tagged Engel, engel or TrafficCar, except
 * in free mode; GameManager polls the flag.
 */
using UnityEngine;

public class CollisionDetect : MonoBehaviour
{
	public static bool gameOver = false;

    void Start()
    {
        gameOver = false;
    }

 
    void OnCollisionEnter(Collision col)
    {
        if (!Menu.free)
        {
            if (col.gameObject.CompareTag("Engel") || col.gameObject.CompareTag("TrafficCar") || col.gameObject.CompareTag("engel"))
            {
                gameOver = true;
                Debug.Log("yandın");
            }
        }
    }
}
