using UnityEngine;

public class Patrolling : MonoBehaviour {

	public Transform[] points;
	int destPoint;
	NavMeshAgent agent;

	/// <summary>
	/// Walks the enemy from waypoint to waypoint, round and round, through its NavMeshAgent.
	/// </summary>
	void Start () {
		agent = GetComponent<NavMeshAgent> ();
		GotoNextPoint ();
	}

	void Update () {
		if (agent.remainingDistance < 0.5f)
		{
			GotoNextPoint ();
		}
	}

	void GotoNextPoint () {
		if (points.Length == 0)
		{
			return;
		}
		agent.destination = points [destPoint].position;
		destPoint = (destPoint + 1) % points.Length;
	}
}
