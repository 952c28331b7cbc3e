// Stand-in for the Unity engine, which is not on this machine: the components that the scripts and
// the scenes use. There is no sound, rendering, animation or navigation mesh here.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AudioSource : Component
    {
        public int timesPlayed;
        public void Play() => timesPlayed++;
        internal override string Show() => ", played " + timesPlayed;
    }

    public class Animator : Component
    {
        public string lastTrigger;
        public void SetTrigger(string name) => lastTrigger = name;
        internal override string Show() => ", trigger " + lastTrigger;
    }

    public class Camera : Component
    {
        // Unity's default field of view, over a fixed screen.
        const float fieldOfView = 60, width = 1920, height = 1080;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        /// <summary>A perspective projection: the point at z units from the camera under the screen point.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float halfHeight = position.z * (float)Math.Tan(fieldOfView * Math.PI / 360);
            var local = new Vector3((position.x / width * 2 - 1) * halfHeight * width / height, (position.y / height * 2 - 1) * halfHeight, position.z);
            return transform.position + transform.rotation * local;
        }
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Mesh : Object
    {
        Vector3[] points = new Vector3[0];

        public Vector3[] vertices
        {
            get => (Vector3[])points.Clone();
            set => points = (Vector3[])value.Clone();
        }

        /// <summary>Nothing is lit here, so there are no normals to work out.</summary>
        public void RecalculateNormals()
        {
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
        internal override string Show() => ", heights " + string.Join(" ", mesh.vertices.Select(v => v.y.ToString("F2", System.Globalization.CultureInfo.InvariantCulture)));
    }
}

namespace UnityEngine.AI
{
    /// <summary>With no navigation mesh, the agent goes straight to its destination and stops within its stopping distance of it.</summary>
    public class NavMeshAgent : Component
    {
        // Unity's default speed.
        const float speed = 3.5f;
        Vector3? target;
        public float stoppingDistance;

        public Vector3 destination
        {
            get => target ?? transform.position;
            set => target = value;
        }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }

        internal void Move()
        {
            if (target != null && Vector3.Distance(transform.position, target.Value) > stoppingDistance) transform.position = Vector3.MoveTowards(transform.position, target.Value, speed * Time.deltaTime);
        }
    }
}
