// Stand-in for Unity's TextAsset: a text file loaded as an asset.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public byte[] bytes { get; private set; }
    }
}
