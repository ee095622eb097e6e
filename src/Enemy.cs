/*
 * Wanders the object toward random points in a 600 by 600 square around the world origin. When the
 * frame countdown in timethink runs out it picks a new point; otherwise it turns and steps toward
 * the current point each frame.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    public Transform Myself;
    public AudioClip[] footstepSound; 
    public Vector3 targetPosition ;
    public int timethink;
    public float Speed = 2f;

    void Start()
    {
    }

    void Update()
    {
        if (timethink <= 0)
        {
            targetPosition = new Vector3(Random.Range(-300, 300), 0f, Random.Range(-300, 300));

            timethink = Random.Range(300, -300);
        }
        else
        {
            timethink -= 1;
           // Flattening the target to the enemy's own height keeps the turn and the move level.
           targetPosition.y = transform.position.y;


            Quaternion targetQuaternion = Quaternion.LookRotation((targetPosition - transform.position).normalized);

            transform.rotation = Quaternion.Lerp(transform.rotation, targetQuaternion, Time.deltaTime * 5f);

            transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * Speed);
        }
    }
}
