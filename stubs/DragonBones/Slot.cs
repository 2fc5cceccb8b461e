// Stands in for the DragonBones runtime's Slot and the objects around it (TransformObject, Bone, Armature, data, Point).
using System;
using System.Collections.Generic;

namespace DragonBones
{
    public class Point
    {
        public float x;
        public float y;
    }

    public class DeformVertices
    {
    }

    public class SlotData
    {
        public string name;

        public SlotData(string name)
        {
            this.name = name;
        }
    }

    public class DisplayData
    {
        public string name;
        /// <summary>
        /// Set for a bounding box display, null for a picture.
        /// </summary>
        public BoundingBoxData boundingBox;

        public DisplayData(string name, BoundingBoxData boundingBox = null)
        {
            this.name = name;
            this.boundingBox = boundingBox;
        }
    }

    /// <summary>
    /// A rectangle of width by height centred on its slot's origin.
    /// </summary>
    public class BoundingBoxData
    {
        public float width;
        public float height;

        public BoundingBoxData(float width, float height)
        {
            this.width = width;
            this.height = height;
        }

        internal bool ContainsPoint(float x, float y)
        {
            return Math.Abs(x) <= width * 0.5f && Math.Abs(y) <= height * 0.5f;
        }

        /// <summary>
        /// Liang-Barsky clip of the segment A-B against the rectangle: false when they miss, else the
        /// entry and exit parameters (0..1; 0 or 1 when that end is inside) and their edges' normal angles.
        /// </summary>
        internal bool IntersectsSegment(float xA, float yA, float xB, float yB, out float tIn, out float tOut, out float normalIn, out float normalOut)
        {
            float w = width * 0.5f;
            float h = height * 0.5f;
            float dx = xB - xA;
            float dy = yB - yA;
            float[] p = { -dx, dx, -dy, dy };
            float[] q = { xA + w, w - xA, yA + h, h - yA };
            float[] normals = { (float)Math.PI, 0f, -(float)Math.PI * 0.5f, (float)Math.PI * 0.5f };
            tIn = 0f;
            tOut = 1f;
            normalIn = 0f;
            normalOut = 0f;
            for (int i = 0; i < 4; i++)
            {
                if (p[i] == 0f)
                {
                    if (q[i] < 0f)
                    {
                        return false;
                    }
                    continue;
                }
                float t = q[i] / p[i];
                if (p[i] < 0f && t > tIn)
                {
                    tIn = t;
                    normalIn = normals[i];
                }
                else if (p[i] > 0f && t < tOut)
                {
                    tOut = t;
                    normalOut = normals[i];
                }
            }
            return tIn <= tOut;
        }
    }

    public class Armature
    {
        public string name;

        public Armature(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// A pose in the armature: position, rotation (radians) and scale.
    /// </summary>
    public class TransformObject
    {
        internal float x;
        internal float y;
        internal float rotation;
        internal float scaleX = 1f;
        internal float scaleY = 1f;

        internal void GlobalToLocal(float gx, float gy, out float lx, out float ly)
        {
            float cos = (float)Math.Cos(rotation);
            float sin = (float)Math.Sin(rotation);
            float dx = gx - x;
            float dy = gy - y;
            lx = (dx * cos + dy * sin) / scaleX;
            ly = (dy * cos - dx * sin) / scaleY;
        }

        internal void LocalToGlobal(float lx, float ly, Point result)
        {
            float cos = (float)Math.Cos(rotation);
            float sin = (float)Math.Sin(rotation);
            result.x = x + lx * scaleX * cos - ly * scaleY * sin;
            result.y = y + lx * scaleX * sin + ly * scaleY * cos;
        }
    }

    public class Bone : TransformObject
    {
        public string name;

        public Bone(string name, float x, float y, float rotation)
        {
            this.name = name;
            this.x = x;
            this.y = y;
            this.rotation = rotation;
        }
    }

    /// <summary>
    /// Shows one of its displays (by displayIndex) at its parent bone's pose; the displays draw on
    /// the slot's own game object unless replaced (an armature, another object).
    /// </summary>
    public class Slot : TransformObject
    {
        public string displayController;
        public DeformVertices _deformVertices;

        readonly SlotData _slotData;
        readonly Bone _parent;
        readonly UnityEngine.GameObject _rawDisplay;
        List<DisplayData> _rawDisplayDatas;
        List<object> _displayList = new List<object>();
        int _displayIndex = -1;
        object _display;
        bool _visible = true;
        bool _transformDirty = true;

        public Slot(SlotData slotData, Bone parent, List<DisplayData> rawDisplayDatas)
        {
            _slotData = slotData;
            _parent = parent;
            _rawDisplay = new UnityEngine.GameObject(slotData.name);
            _rawDisplayDatas = rawDisplayDatas;
            foreach (DisplayData data in rawDisplayDatas)
            {
                _displayList.Add(_rawDisplay);
            }
            displayIndex = rawDisplayDatas.Count > 0 ? 0 : -1;
        }

        public string name
        {
            get { return _slotData.name; }
        }

        public SlotData slotData
        {
            get { return _slotData; }
        }

        public Bone parent
        {
            get { return _parent; }
        }

        public object rawDisplay
        {
            get { return _rawDisplay; }
        }

        public object meshDisplay
        {
            get { return _rawDisplay; }
        }

        public bool visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                _rawDisplay.SetActive(value);
            }
        }

        public int displayIndex
        {
            get { return _displayIndex; }
            set
            {
                _displayIndex = value;
                RefreshDisplay();
            }
        }

        public List<object> displayList
        {
            get { return new List<object>(_displayList); }
            set
            {
                _displayList = new List<object>(value);
                RefreshDisplay();
            }
        }

        public List<DisplayData> rawDisplayDatas
        {
            get { return _rawDisplayDatas; }
            set
            {
                _rawDisplayDatas = value;
                RefreshDisplay();
            }
        }

        /// <summary>
        /// The box of the shown display data, if it is a bounding box.
        /// </summary>
        public BoundingBoxData boundingBoxData
        {
            get
            {
                if (_displayIndex < 0 || _displayIndex >= _rawDisplayDatas.Count)
                {
                    return null;
                }
                return _rawDisplayDatas[_displayIndex].boundingBox;
            }
        }

        /// <summary>
        /// Replaces the display at displayIndex (index 0 when none is shown).
        /// </summary>
        public object display
        {
            get { return _display; }
            set
            {
                if (_displayIndex < 0)
                {
                    _displayIndex = 0;
                }
                while (_displayList.Count <= _displayIndex)
                {
                    _displayList.Add(null);
                }
                _displayList[_displayIndex] = value;
                RefreshDisplay();
            }
        }

        public Armature childArmature
        {
            get { return _display as Armature; }
            set { display = value; }
        }

        void RefreshDisplay()
        {
            _display = _displayIndex >= 0 && _displayIndex < _displayList.Count ? _displayList[_displayIndex] : null;
            _transformDirty = true;
        }

        /// <summary>
        /// Takes the parent bone's pose when the slot was marked for update.
        /// </summary>
        public void UpdateTransformAndMatrix()
        {
            if (!_transformDirty)
            {
                return;
            }
            _transformDirty = false;
            x = _parent.x;
            y = _parent.y;
            rotation = _parent.rotation;
            scaleX = _parent.scaleX;
            scaleY = _parent.scaleY;
        }

        public void InvalidUpdate()
        {
            _transformDirty = true;
        }

        public bool ContainsPoint(float x, float y)
        {
            BoundingBoxData box = boundingBoxData;
            if (box == null)
            {
                return false;
            }
            UpdateTransformAndMatrix();
            float lx, ly;
            GlobalToLocal(x, y, out lx, out ly);
            return box.ContainsPoint(lx, ly);
        }

        /// <summary>
        /// How many times the segment A-B crosses the slot's box edge (0-2); the crossings in order go
        /// to intersectionPointA and B, their edge normal angles (radians, global) to normalRadians.x and y.
        /// </summary>
        public int IntersectsSegment(float xA, float yA, float xB, float yB, Point intersectionPointA, Point intersectionPointB, Point normalRadians)
        {
            BoundingBoxData box = boundingBoxData;
            if (box == null)
            {
                return 0;
            }
            UpdateTransformAndMatrix();
            float lxA, lyA, lxB, lyB, tIn, tOut, nIn, nOut;
            GlobalToLocal(xA, yA, out lxA, out lyA);
            GlobalToLocal(xB, yB, out lxB, out lyB);
            List<float> ts = new List<float>();
            List<float> normals = new List<float>();
            bool hit = box.IntersectsSegment(lxA, lyA, lxB, lyB, out tIn, out tOut, out nIn, out nOut);
            if (hit && tIn > 0f)
            {
                ts.Add(tIn);
                normals.Add(nIn);
            }
            if (hit && tOut < 1f)
            {
                ts.Add(tOut);
                normals.Add(nOut);
            }
            // The three result points are optional: a null one is skipped.
            Point[] points = { intersectionPointA, intersectionPointB };
            for (int i = 0; i < ts.Count; i++)
            {
                if (points[i] != null)
                {
                    LocalToGlobal(lxA + (lxB - lxA) * ts[i], lyA + (lyB - lyA) * ts[i], points[i]);
                }
                if (normalRadians == null)
                {
                    continue;
                }
                if (i == 0)
                {
                    normalRadians.x = normals[i] + rotation;
                }
                else
                {
                    normalRadians.y = normals[i] + rotation;
                }
            }
            return ts.Count;
        }
    }
}
