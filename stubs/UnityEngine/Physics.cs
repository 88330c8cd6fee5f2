// Stand-in of the Unity engine (stubs/): colliders, Physics.OverlapSphere, CharacterController and a flat Terrain.
using System;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Answers overlap queries by measuring the distance from each collider to the query point. It
    /// moves character controllers straight to their target and only lifts them onto a flat ground
    /// height. Unlike Unity, a box is tested as an axis-aligned box that ignores rotation, a
    /// CharacterController passes through other colliders, and the ground is the active terrain's
    /// y, or zero, with no heightmap.
    /// </summary>
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        // distance from a world point to the collider (0 inside)
        internal virtual float DistanceTo(Vector3 point) => Vector3.Distance(transform.position, point);

        internal Vector3 WorldScale => transform.lossyScale;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        // the axis-aligned box of center/size scaled by the lossy scale
        void Box(out Vector3 min, out Vector3 max)
        {
            Vector3 s = WorldScale, c = transform.TransformPoint(center);
            Vector3 half = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) * 0.5f;
            min = c - half;
            max = c + half;
        }

        internal override float DistanceTo(Vector3 p)
        {
            Box(out Vector3 min, out Vector3 max);
            var closest = new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z));
            return Vector3.Distance(p, closest);
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        float WorldRadius
        {
            get
            {
                Vector3 s = WorldScale;
                return radius * Mathf.Max(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
            }
        }

        internal override float DistanceTo(Vector3 p) =>
            Math.Max(0f, Vector3.Distance(transform.TransformPoint(center), p) - WorldRadius);
    }

    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }

        // moves, then keeps the object on the ground (the active terrain, which is flat, else y = 0)
        public void Move(Vector3 motion)
        {
            Vector3 from = transform.position, to = from + motion;
            Terrain terrain = Terrain.activeTerrain;
            float ground = terrain ? terrain.transform.position.y : 0f;
            // isGrounded is true only when the move ends at or below that height, not because of a
            // collision as in Unity.
            isGrounded = to.y <= ground;
            if (isGrounded)
            {
                to.y = ground;
            }
            transform.position = to;
            velocity = Time.deltaTime > 0f ? (to - from) / Time.deltaTime : Vector3.zero;
        }
    }

    public static class Physics
    {
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = -1) => EngineHost.objects
            .Where(g => (layerMask & (1 << g.layer)) != 0 && g.activeInHierarchy).SelectMany(g => g.components).OfType<Collider>()
            .Where(c => c.enabled && c.DistanceTo(position) <= radius).ToArray();
    }

    public class Terrain : Behaviour
    {
        static Terrain last;

        // the last enabled terrain; null once it is destroyed
        public static Terrain activeTerrain => last ? last : null;
        public TerrainData terrainData { get; set; } = new TerrainData();

        internal override void Message(string method) => last = method == "OnEnable" ? this : last;
    }

    public class TerrainData : Object
    {
        float[,,] maps = new float[0, 0, 0];

        public Vector3 size { get; set; } = new Vector3(1000, 600, 1000);
        public int alphamapWidth => alphamapResolution;
        public int alphamapHeight => alphamapResolution;
        public int alphamapLayers { get; set; }
        public int alphamapResolution { get; set; }

        // the stored maps [y, x, layer], (re)allocated when the resolution or the layer count changed
        float[,,] Maps()
        {
            if (maps.GetLength(0) != alphamapResolution || maps.GetLength(2) != alphamapLayers)
            {
                maps = new float[alphamapResolution, alphamapResolution, alphamapLayers];
            }
            return maps;
        }

        public float[,,] GetAlphamaps(int x, int y, int width, int height)
        {
            // as in the engine, a region outside the map throws
            if (x < 0 || y < 0 || x + width > alphamapResolution || y + height > alphamapResolution)
            {
                throw new ArgumentException("alphamap region out of range");
            }
            float[,,] src = Maps(), result = new float[height, width, alphamapLayers];
            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    for (int l = 0; l < alphamapLayers; l++)
                    {
                        result[j, i, l] = src[y + j, x + i, l];
                    }
                }
            }
            return result;
        }

        public void SetAlphamaps(int x, int y, float[,,] map)
        {
            alphamapLayers = Math.Max(alphamapLayers, map.GetLength(2));
            float[,,] dst = Maps();
            for (int j = Math.Max(0, -y); j < map.GetLength(0) && y + j < alphamapResolution; j++)
            {
                for (int i = Math.Max(0, -x); i < map.GetLength(1) && x + i < alphamapResolution; i++)
                {
                    for (int l = 0; l < map.GetLength(2); l++)
                    {
                        dst[y + j, x + i, l] = map[j, i, l];
                    }
                }
            }
        }
    }
}
