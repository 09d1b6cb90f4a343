// Stand-in for Unity's physics: axis-aligned boxes that raise OnTriggerEnter and OnCollisionEnter when a pair starts to overlap.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = Vector3.one;

        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        bool overlaps(Collider other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            for (int i = 0; i < 3; i++)
                if (Mathf.Abs(a[i] - b[i]) >= (size[i] + other.size[i]) / 2) return false;
            return true;
        }

        internal static void step()
        {
            List<Collider> all = new List<Collider>();
            foreach (GameObject go in Host.sceneObjects())
                if (go.activeInHierarchy) all.AddRange(go.GetComponents<Collider>());
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    // Unlike Unity, which sends these messages only when at least one of the pair
                    // has a Rigidbody, any overlapping pair gets them here; the boxes also ignore
                    // rotation and scale.
                    if (a.gameObject == b.gameObject || !a.overlaps(b)) continue;
                    now.Add((a, b));
                    now.Add((b, a));
                    if (touching.Contains((a, b))) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        Host.message(a.gameObject, "OnTriggerEnter", b);
                        Host.message(b.gameObject, "OnTriggerEnter", a);
                    }
                    else
                    {
                        Host.message(a.gameObject, "OnCollisionEnter", new Collision(b));
                        Host.message(b.gameObject, "OnCollisionEnter", new Collision(a));
                    }
                }
            touching = now;
        }
    }

    /// <summary>
    /// Marks a physics body: a collision reports the body the other collider belongs to.
    /// </summary>
    public class Rigidbody : Component { }

    public class Collision
    {
        readonly Collider collider;

        internal Collision(Collider collider) { this.collider = collider; }

        public GameObject gameObject
        {
            get
            {
                for (Transform t = collider.transform; t != null; t = t.parent)
                    if (t.GetComponent<Rigidbody>() != null) return t.gameObject;
                return collider.gameObject;
            }
        }
    }
}
