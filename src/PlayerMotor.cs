/*
 * Drives the NavMeshAgent. MoveToPoint sets a one-off destination. FollowTarget makes Update
 * re-aim the agent at the target every frame and turn toward it by hand. StopFollowingTarget
 * restores the agent's own rotation and a zero stopping distance.
 */
using UnityEngine;
using UnityEngine.AI;

[RequireComponent(typeof(NavMeshAgent))]
public class PlayerMotor : MonoBehaviour
{
    Transform target;
    NavMeshAgent agent;

    // Start is called before the first frame update
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
        if (target != null) 
        {
            agent.SetDestination(target.position);
            FaceTarget();
        }
        
    }

    public void MoveToPoint(Vector3 point)
    {
        agent.SetDestination(point);
    }

    public void FollowTarget(Interactable newTarget)
    {
        // The agent stops at 80% of the interaction radius, e.g. radius 2 gives 1.6, so it halts
        // inside the area.
        agent.stoppingDistance = newTarget.radius * 0.8f;
        // The agent's rotation is switched off so FaceTarget can turn toward the target even while
        // standing still.
        agent.updateRotation = false;

        target = newTarget.interactionTransform;
    }
    public void StopFollowingTarget()
    {
        agent.stoppingDistance = 0f;
        agent.updateRotation = true;

        target = null;
    }

    void FaceTarget()
    {
        Vector3 direction = (target.position - transform.position).normalized;
        // Zeroing y keeps the turn on the horizontal plane.
        Quaternion lookRotation = Quaternion.LookRotation(new Vector3(direction.x, 0, direction.z));
        // Each frame turns a fraction Time.deltaTime*5 of the way, about 8% at 60 fps, for an
        // eased turn.
        transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 5f);
    }
}
