/*
 * Holds object references set in the inspector, which getItem returns using a one-based index.
 */
using LuaFramework;
using UnityEngine;

//用于存储一个对象引用
public class LuaUnityObjects : MonoBehaviour
{
    public Object[] cachedObject;

    public Object getItem(int index)
    {
        if (cachedObject.Length >= index)
        {
            return cachedObject[index-1];
        }
        return null;
    }
}
