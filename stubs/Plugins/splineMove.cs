// Stand-in of the waypoint kit's mover (SWS.splineMove): walks its object from waypoint to
// waypoint at a speed once started; Pause holds it for that many seconds.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public Transform[] waypoints;
		public float speed = 2f;

		bool moving;
		int next;
		float paused;

		public void StartMove()
		{
			moving = true;
			next = 0;
			paused = 0f;
		}

		public void Pause(float seconds)
		{
			paused = seconds;
		}

		void Update()
		{
			if (!moving || next >= waypoints.Length)
			{
				return;
			}
			if (paused > 0f)
			{
				paused -= Time.deltaTime;
				return;
			}
			float step = speed * Time.deltaTime;
			float distance = Vector3.Distance(transform.position, waypoints[next].position);
			if (distance <= step)
			{
				transform.position = waypoints[next].position;
				next++;
			}
			else
			{
				transform.position = Vector3.Lerp(transform.position, waypoints[next].position, step / distance);
			}
		}
	}
}
