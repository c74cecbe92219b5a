// Stand-in for the A* Pathfinding plug-in: AIPath, moving its transform straight toward its target at `speed` (no graph here).
using UnityEngine;

namespace Pathfinding
{
    public class AIPath : MonoBehaviour
    {
        /// <summary>What to move toward.</summary>
        public Transform target;

        public bool canMove = true;

        /// <summary>Units per second.</summary>
        public float speed = 3f;

        /// <summary>How fast the transform turns toward its heading.</summary>
        public float turningSpeed = 5f;

        /// <summary>Closer than this (in XZ) the target counts as reached and the transform stops.</summary>
        public float endReachedDistance = 0.2f;

        /// <summary>The heading of the last step, in XZ.</summary>
        protected Vector3 targetDirection;

        protected virtual void Awake()
        {
        }

        protected virtual void Update()
        {
            if (target == null)
                return;
            Vector3 position = transform.position;
            Vector3 toTarget = target.position - position;
            toTarget.y = 0f;
            if (toTarget.sqrMagnitude > 0f)
                targetDirection = toTarget;
            if (!canMove || toTarget.sqrMagnitude <= endReachedDistance * endReachedDistance)
                return;
            RotateTowards(targetDirection);
            transform.position = Vector3.MoveTowards(position, new Vector3(target.position.x, position.y, target.position.z), speed * Time.deltaTime);
        }

        /// <summary>Turns the transform about Y toward dir.</summary>
        protected virtual void RotateTowards(Vector3 dir)
        {
            dir.y = 0f;
            if (dir.sqrMagnitude < 1e-6f)
                return;
            Quaternion toTarget = Quaternion.LookRotation(dir);
            transform.rotation = Quaternion.Slerp(transform.rotation, toTarget, turningSpeed * Time.deltaTime);
        }

        protected static float XZSqrMagnitude(Vector3 a, Vector3 b)
        {
            float dx = b.x - a.x;
            float dz = b.z - a.z;
            return dx * dx + dz * dz;
        }
    }
}
