// Stand-in for UnityEngine.AI: there is no navmesh, so an agent walks in a straight line to its
// destination at its speed. A stopped agent stays put until isStopped is cleared, as in Unity; the
// placeholder clips carry no root motion, so an Animator moves nothing.
using System;

namespace UnityEngine.AI
{
    public enum NavMeshPathStatus
    {
        PathComplete,
        PathPartial,
        PathInvalid
    }

    public class NavMeshPath
    {
        public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;
    }

    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float stoppingDistance;
        public bool isStopped;
        public Vector3 destination { get; private set; }
        public bool hasPath { get; private set; }
        public bool pathPending => false;

        public float remainingDistance => hasPath ? Vector3.Distance(transform.position, destination) : 0f;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
            return true;
        }

        public void ResetPath() => hasPath = false;

        public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
        {
            path.status = NavMeshPathStatus.PathComplete;
            return true;
        }

        internal override void EngineUpdate()
        {
            if (!hasPath || isStopped)
            {
                return;
            }
            Vector3 to = destination - transform.position;
            float step = speed * Time.deltaTime;
            if (to.magnitude <= Math.Max(step, 1e-4f))
            {
                transform.position = destination;
                hasPath = false;
                return;
            }
            Vector3 flat = new Vector3(to.x, 0, to.z);
            if (flat.magnitude > 1e-4f)
            {
                float yaw = (float)(Math.Atan2(flat.x, flat.z) * 180.0 / Math.PI);
                transform.rotation = Quaternion.Euler(0, yaw, 0);
            }
            transform.position += to.normalized * step;
        }
    }
}
