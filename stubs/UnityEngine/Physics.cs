// Plain stand-in for the Unity engine, not the engine: only the members that src/ and the start call.
namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Collider : Component
    {
    }

    // A ball centred on its object's position.
    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public static class Physics
    {
        // Finds the nearest collider that the ray enters within maxDistance, among objects active
        // in the hierarchy. A ray that starts inside a collider does not hit it.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            direction = direction * (1 / (float)System.Math.Sqrt(Vector3.Dot(direction, direction)));
            float nearest = maxDistance;
            foreach (GameObject o in Engine.objects)
            {
                SphereCollider sphere = o.GetComponent<SphereCollider>();
                if (sphere == null || !o.activeInHierarchy)
                {
                    continue;
                }
                Vector3 toCentre = o.transform.position - origin;
                float along = Vector3.Dot(toCentre, direction);
                float apart = Vector3.Dot(toCentre, toCentre) - along * along;
                float radius = sphere.radius * sphere.radius;
                if (apart > radius)
                {
                    continue;
                }
                float distance = along - (float)System.Math.Sqrt(radius - apart);
                if (distance >= 0 && distance <= nearest)
                {
                    nearest = distance;
                    hitInfo.collider = sphere;
                }
            }
            return hitInfo.collider != null;
        }
    }

    // An orthographic camera: a screen point is an offset in world units from the camera's centre.
    public class Camera : Behaviour
    {
        // The first camera tagged MainCamera that is active in the hierarchy.
        public static Camera main
        {
            get
            {
                GameObject found = Engine.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null);
                return found == null ? null : found.GetComponent<Camera>();
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position + transform.rotation * new Vector3(position.x, position.y, 0), transform.forward);
        }
    }
}
