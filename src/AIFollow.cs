/*
 * Drives a NavMeshAgent toward a target every frame, defaulting to the object tagged Player, and
 * sets the Idle and Walk animator flags by whether more than two units of path remain.
 */
using UnityEngine;
using UnityEngine.AI;

[RequireComponent(typeof(NavMeshAgent))]
public class AIFollow : MonoBehaviour {
	NavMeshAgent agent;
	public Transform target;
	public Animator anim;

	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent> ();
		if(target == null)
			target = GameObject.FindWithTag ("Player").transform;

	}
	
	// Update is called once per frame
	void Update () {
		// The distance read here comes from the destination set at the end of the previous Update.
		if(agent.remainingDistance > 2)
		{
			anim.SetBool ("Idle", false);
			anim.SetBool ("Walk", true);
		}
		else
		{
			anim.SetBool ("Idle", true);
			anim.SetBool ("Walk", false);
		}
		agent.SetDestination (target.position);
	}
}
