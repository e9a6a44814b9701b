// Stand-in for UnityEngine.AI.NavMeshAgent: walks its transform straight to the destination at its speed.
using System;

namespace UnityEngine.AI
{
    public sealed class NavMeshAgent : Behaviour
    {
        [NonSerialized] Vector3 target;
        [NonSerialized] bool pathSet;

        public float speed { get; set; } = 3.5f;
        public float stoppingDistance { get; set; }
        public bool isStopped { get; set; }
        public bool hasPath { get { return pathSet && remainingDistance > stoppingDistance; } }
        public Vector3 destination { get { return pathSet ? target : transform.position; } set { SetDestination(value); } }
        public float remainingDistance { get { return pathSet ? Vector3.Distance(transform.position, target) : 0f; } }

        /// <summary>
        /// Always returns true and walks straight toward the point; Unity's agent plans a path
        /// around obstacles on the navmesh and can return false when the request fails.
        /// </summary>
        public bool SetDestination(Vector3 target)
        {
            this.target = target;
            pathSet = true;
            return true;
        }

        public void ResetPath() { pathSet = false; }

        [Obsolete("Set isStopped to true instead.")]
        public void Stop() { isStopped = true; }

        [Obsolete("Set isStopped to false instead.")]
        public void Resume() { isStopped = false; }

        internal override void EngineTick(float dt)
        {
            if (!pathSet || isStopped) return;
            Vector3 position = transform.position;
            Vector3 onMesh = new Vector3(target.x, position.y, target.z); // the navmesh is the flat ground the agent stands on
            if (Vector3.Distance(position, onMesh) <= stoppingDistance) return;
            Vector3 next = Vector3.MoveTowards(position, onMesh, speed * dt);
            Vector3 flat = new Vector3(next.x - position.x, 0f, next.z - position.z);
            if (flat.sqrMagnitude > 1E-8f) transform.rotation = Quaternion.LookRotation(flat);
            transform.position = next;
        }
    }
}
