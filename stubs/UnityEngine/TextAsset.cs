// Stand-in for Unity's TextAsset: a text file loaded as an asset.
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] content;

        public TextAsset(string text)
        {
            content = Encoding.UTF8.GetBytes(text);
        }

        internal TextAsset(byte[] bytes)
        {
            content = bytes;
        }

        public byte[] bytes
        {
            get { return content; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(content); }
        }
    }
}
