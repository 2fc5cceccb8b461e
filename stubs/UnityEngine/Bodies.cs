// Stand-in for Unity's physics components that YuBehaviour looks up: Rigidbody, Rigidbody2D, Collider2D, BoxCollider2D, CircleCollider2D.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
    }

    public class Rigidbody2D : Component
    {
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class CircleCollider2D : Collider2D
    {
    }
}
