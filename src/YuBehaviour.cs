/*
 * Each getter looks up a component of this GameObject on first use and keeps it in its own field,
 * so later reads skip the lookup. The single-component getters share Cached, while transform and
 * the two array getters do their own check.
 */
using UnityEngine;

/// <summary>
/// MonoBehaviour base whose component getters look the component up once and keep it.
/// </summary>
public class YuBehaviour : MonoBehaviour
{
    Transform _transform;
    MeshFilter _cachedMeshFilter;
    MeshRenderer _cachedMeshRenderer;
    Renderer _renderer;
    Rigidbody _rigidbody;
    Rigidbody2D _rigidbody2D;
    BoxCollider2D _boxCollider2D;
    CircleCollider2D _circleCollider2D;
    Collider2D _collider2D;
    Collider2D[] _collider2Ds;
    Renderer[] _renderers;

    public new Transform transform
    {
        get
        {
            if (_transform == null)
            {
                _transform = base.transform;
            }
            return _transform;
        }
    }

    public MeshFilter cachedMeshFilter
    {
        get { return Cached(ref _cachedMeshFilter); }
    }

    public MeshRenderer cachedMeshRenderer
    {
        get { return Cached(ref _cachedMeshRenderer); }
    }

    public Renderer renderer
    {
        get { return Cached(ref _renderer); }
    }

    public Rigidbody rigidbody
    {
        get { return Cached(ref _rigidbody); }
    }

    public Rigidbody2D rigidbody2D
    {
        get { return Cached(ref _rigidbody2D); }
    }

    public BoxCollider2D boxCollider2D
    {
        get { return Cached(ref _boxCollider2D); }
    }

    public CircleCollider2D circleCollider2D
    {
        get { return Cached(ref _circleCollider2D); }
    }

    public Collider2D collider2D
    {
        get { return Cached(ref _collider2D); }
    }

    public Collider2D[] collider2Ds
    {
        get
        {
            // An array is tested only for plain null, so once filled it is kept, even when empty,
            // and Collider2Ds added or removed later are not seen.
            if (_collider2Ds == null)
            {
                _collider2Ds = GetComponents<Collider2D>();
            }
            return _collider2Ds;
        }
    }

    /// <summary>
    /// The renderers of this object and its children, inactive ones included.
    /// </summary>
    public Renderer[] Renderers
    {
        get
        {
            // Renderers on children added after the first read are not picked up.
            if (_renderers == null)
            {
                _renderers = GetComponentsInChildren<Renderer>(true);
            }
            return _renderers;
        }
    }

    T Cached<T>(ref T field) where T : Component
    {
        // T is bound to Component, so this comparison is Unity's: a missing or destroyed component
        // reads as null, and a missing one is looked up again on every read.
        if (field == null)
        {
            field = GetComponent<T>();
        }
        return field;
    }
}
