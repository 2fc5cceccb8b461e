// Stand-in for Unity's Mesh and MeshFilter; a mesh is a named placeholder, there is no geometry.
namespace UnityEngine
{
    public class Mesh : Object
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }
}
