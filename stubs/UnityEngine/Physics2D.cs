// Stands in for the Unity engine's 2D physics (Rigidbody2D, Collider2D, CircleCollider2D, BoxCollider2D).
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Changes only through scripts: no gravity or drag is applied, unlike a default dynamic
        /// Rigidbody2D in Unity.
        /// </summary>
        public Vector2 velocity;

        public Vector2 position => transform.position;
    }

    public abstract class Collider2D : Component
    {
        internal Vector2 Center => transform.position;

        internal abstract Vector2 ClosestPoint(Vector2 point);

        internal bool Overlaps(Collider2D other)
        {
            if (this is CircleCollider2D circle) return circle.Reaches(other.ClosestPoint(Center));
            if (other is CircleCollider2D otherCircle) return otherCircle.Reaches(ClosestPoint(other.Center));
            // Two boxes never overlap in this stub; Unity detects box against box.
            return false;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        float Radius => radius * System.Math.Max(System.Math.Abs(transform.localScale.x), System.Math.Abs(transform.localScale.y));

        internal bool Reaches(Vector2 point)
        {
            float dx = point.x - Center.x, dy = point.y - Center.y;
            return dx * dx + dy * dy <= Radius * Radius;
        }

        internal override Vector2 ClosestPoint(Vector2 point)
        {
            float dx = point.x - Center.x, dy = point.y - Center.y;
            var distance = (float)System.Math.Sqrt(dx * dx + dy * dy);
            if (distance <= Radius) return point;
            return new Vector2(Center.x + dx * Radius / distance, Center.y + dy * Radius / distance);
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        internal override Vector2 ClosestPoint(Vector2 point)
        {
            var scale = transform.localScale;
            var radians = transform.eulerAngles.z * Mathf.PI / 180;
            float cos = Mathf.Cos(radians), sin = Mathf.Sin(radians);
            float dx = point.x - Center.x, dy = point.y - Center.y;
            float localX = dx * cos + dy * sin, localY = -dx * sin + dy * cos;
            float halfX = System.Math.Abs(size.x * scale.x) / 2, halfY = System.Math.Abs(size.y * scale.y) / 2;
            float midX = offset.x * scale.x, midY = offset.y * scale.y;
            localX = System.Math.Clamp(localX, midX - halfX, midX + halfX);
            localY = System.Math.Clamp(localY, midY - halfY, midY + halfY);
            return new Vector2(Center.x + localX * cos - localY * sin, Center.y + localX * sin + localY * cos);
        }
    }
}
