using UnityEngine;

namespace LuaFramework
{
    public static class LuaHelper
    {
        /// <summary>
        /// Destroys every child of the transform, at the end of the frame.
        /// </summary>
        public static void ReleaseChild(Transform parent)
        {
            foreach (Transform child in parent)
            {
                Object.Destroy(child.gameObject);
            }
        }
    }
}
