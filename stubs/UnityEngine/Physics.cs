// Stand-in for the Unity engine (not Unity): the camera and 2D boxes, with no drawing and no real
// physics; only the members that the game's scripts, the example and the tests call.
using System;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Orthographic, size 6.4 on the 720 x 1280 screen: a world unit is 100 pixels.</summary>
    public class Camera : Component
    {
        public float orthographicSize = 6.4f;
        public float aspect = 9f / 16f;

        /// <summary>The active camera of the object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                GameObject o = Engine.objects.FirstOrDefault(g => g.tag == "MainCamera" && g.activeInHierarchy);
                return o == null ? null : o.GetComponent<Camera>();
            }
        }

        float unit { get { return Screen.height / (2 * orthographicSize); } }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) / unit, c.y + (p.y - Screen.height / 2f) / unit, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) * unit + Screen.width / 2f, (p.y - c.y) * unit + Screen.height / 2f, p.z - c.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 p)
        {
            return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
        }
    }

    public class Collider2D : Component
    {
    }

    /// <summary>A box of size around the transform's position.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Contains(Vector2 p)
        {
            Vector3 c = transform.position;
            return Math.Abs(p.x - c.x) <= size.x / 2 && Math.Abs(p.y - c.y) <= size.y / 2;
        }

        internal bool Overlaps(BoxCollider2D o)
        {
            Vector3 a = transform.position, b = o.transform.position;
            return Math.Abs(a.x - b.x) < (size.x + o.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + o.size.y) / 2;
        }
    }

    public static class Physics2D
    {
        /// <summary>The active box at the point in the mask's layers; where boxes overlap, the one created last.</summary>
        public static Collider2D OverlapPoint(Vector2 point, int layerMask = -1)
        {
            return Engine.Live<BoxCollider2D>().LastOrDefault(b => (layerMask & (1 << b.gameObject.layer)) != 0 && b.Contains(point));
        }
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }
}
