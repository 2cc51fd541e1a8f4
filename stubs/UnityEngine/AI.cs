// Stand-in for the Unity engine, not Unity itself: a navigation agent that walks in a straight line,
// with no navigation mesh and no obstacles.
namespace UnityEngine.AI
{
    public class NavMeshAgent : MonoBehaviour
    {
        public float speed = 3.5f;
        public float stoppingDistance;
        public bool updateRotation = true;
        Vector3 destination;
        bool moving;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            moving = true;
            return true;
        }

        // Each frame a step towards the destination, stopping stoppingDistance short of it.
        void Update()
        {
            if (!moving) return;
            Vector3 way = destination - transform.position;
            float left = way.magnitude - stoppingDistance;
            if (left <= 0)
            {
                moving = false;
                return;
            }
            Vector3 direction = way.normalized;
            transform.position += direction * Mathf.Clamp(speed * Time.deltaTime, 0, left);
            if (updateRotation) transform.rotation = Quaternion.LookRotation(new Vector3(direction.x, 0, direction.z));
        }
    }
}
