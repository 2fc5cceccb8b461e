// Stand-in for Unity's 3D colliders: Collider, BoxCollider.
namespace UnityEngine
{
    public class Collider : Component
    {
        bool isEnabled = true;

        /// <summary>
        /// Only the flag changes here; in Unity a disabled collider also stops colliding.
        /// </summary>
        public bool enabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }
}
