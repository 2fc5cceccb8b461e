// Stands in for Unity's RectTransform: the transform of a uGUI object, with its size.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        /// <summary>
        /// AddComponent&lt;RectTransform&gt;: as in Unity, it takes the place of the object's Transform
        /// (pose, parent and children carried over).
        /// </summary>
        internal static RectTransform Replace(GameObject go)
        {
            Transform old = go.transform;
            RectTransform rt = old as RectTransform;
            if (rt != null)
            {
                return rt;
            }
            rt = new RectTransform();
            rt.gameObject = go;
            rt.localPosition = old.localPosition;
            rt.localRotation = old.localRotation;
            rt.localScale = old.localScale;
            rt.parentTransform = old.parentTransform;
            if (old.parentTransform != null)
            {
                old.parentTransform.children[old.parentTransform.children.IndexOf(old)] = rt;
            }
            foreach (Transform child in old.children)
            {
                child.parentTransform = rt;
                rt.children.Add(child);
            }
            old.destroyed = true;
            go.components[0] = rt;
            return rt;
        }
    }
}
