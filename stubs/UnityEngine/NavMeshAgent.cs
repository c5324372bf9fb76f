// A plain stand-in for the Unity engine: an agent with no navigation mesh walks straight to its
// destination, with no obstacles.
using UnityEngine;

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public bool isStopped;

        private bool hasPath;
        private Vector3 destination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
            return true;
        }

        public void ResetPath()
        {
            hasPath = false;
        }

        public bool Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            hasPath = false;
            return true;
        }

        /// <summary>
        /// Called by the player loop after the frame's Updates: speed times deltaTime toward the
        /// destination, stopping on it.
        /// </summary>
        internal void Move(float deltaTime)
        {
            if (isStopped || !hasPath)
            {
                return;
            }
            Vector3 toTarget = destination - transform.position;
            float step = speed * deltaTime;
            if (toTarget.magnitude <= step)
            {
                transform.position = destination;
                hasPath = false;
            }
            else
            {
                transform.position += toTarget.normalized * step;
            }
        }
    }
}
