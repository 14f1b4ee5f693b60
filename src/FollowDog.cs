/*
 * Every frame the object eases toward the default policeman position and faces the target's
 * LookPoint child. It picks Run, Walk or Idle from how far it still is from that position.
 */
using UnityEngine;

public class FollowDog : MonoBehaviour
{

    public float moveSpeed = 5f;
    public GameObject defaultPolicemanPosition;

    public GameObject target;
    public float distance;
    public float maxDistance,minDistance;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Lerp by deltaTime times moveSpeed closes a fixed share of the remaining gap each frame,
        // slowing as it nears. With moveSpeed 5 at 60 fps, that is about 8 percent per frame.
        transform.position = Vector3.Lerp(transform.position, defaultPolicemanPosition.transform.position, Time.deltaTime * moveSpeed);
        transform.LookAt(target.transform.Find("LookPoint").gameObject.transform);

        distance = Vector3.Distance(transform.position, defaultPolicemanPosition.transform.position);
        if(distance<0)
        {
            distance = distance * -1;
        }

        if(distance>2)
        {
            gameObject.GetComponent<Animator>().Play("Run");
        }
        else if(distance < maxDistance && distance > minDistance)
        {
            gameObject.GetComponent<Animator>().Play("Walk");
        }
        else
        {
            gameObject.GetComponent<Animator>().Play("Idle");
        }
    }
}
