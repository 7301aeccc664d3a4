// Stand-in for the Unity engine: colliders, wheels, rigid bodies, the raycast and the camera's ray.
// No physics is simulated: what the physics would supply (a wheel's rpm and ground contact) the
// host sets, and the forces given to a rigid body are kept for the host to read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        // How far along the ray (direction of length 1) it enters the box, or -1 when it misses
        // or starts inside.
        internal float Entry(Vector3 origin, Vector3 direction)
        {
            var start = transform.InverseTransformPoint(origin);
            var step = transform.InverseTransformPoint(origin + direction) - start;
            float[] from = { start.x, start.y, start.z }, along = { step.x, step.y, step.z };
            float[] low = { center.x - size.x / 2, center.y - size.y / 2, center.z - size.z / 2 };
            float[] high = { center.x + size.x / 2, center.y + size.y / 2, center.z + size.z / 2 };
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (var axis = 0; axis < 3; axis++)
            {
                if (along[axis] == 0)
                {
                    if (from[axis] < low[axis] || from[axis] > high[axis])
                    {
                        return -1;
                    }
                    continue;
                }
                var a = (low[axis] - from[axis]) / along[axis];
                var b = (high[axis] - from[axis]) / along[axis];
                near = Math.Max(near, Math.Min(a, b));
                far = Math.Min(far, Math.Max(a, b));
            }
            return near <= far && near >= 0 ? near : -1;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public static class Physics
    {
        // The nearest box collider of an active object that the ray enters within maxDistance.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            direction = direction * (1 / direction.magnitude);
            var nearest = maxDistance;
            foreach (var box in PlayerLoop.objects.Where(o => o.active).SelectMany(o => o.components.OfType<BoxCollider>()))
            {
                var distance = box.Entry(origin, direction);
                if (distance >= 0 && distance <= nearest)
                {
                    nearest = distance;
                    hitInfo = new RaycastHit { point = origin + direction * distance, collider = box };
                }
            }
            return hitInfo.collider != null;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);
    }

    public struct WheelFrictionCurve
    {
        public float stiffness, asymptoteValue, asymptoteSlip;
    }

    public struct WheelHit
    {
        public Vector3 point;
        public float sidewaysSlip;
    }

    public class WheelCollider : Collider
    {
        public Vector3 center;
        public float radius, suspensionDistance, steerAngle, motorTorque, brakeTorque;
        public WheelFrictionCurve sidewaysFriction, forwardFriction;

        // Host side, as the physics would supply them: the wheel's rpm and its contact with the
        // ground, none while it is in the air.
        public float rpm;
        public WheelHit? groundHit;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = groundHit ?? default;
            return groundHit.HasValue;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity, centerOfMass;
        public float drag;

        // Host side: each force given, with where it was given, in order.
        public readonly List<(Vector3 force, Vector3 position)> forces = new List<(Vector3 force, Vector3 position)>();

        public void AddForceAtPosition(Vector3 force, Vector3 position)
        {
            forces.Add((force, position));
        }
    }

    // A plain orthographic camera.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => PlayerLoop.objects.Where(o => o.active && o.tag == "MainCamera").Select(o => o.Get<Camera>()).FirstOrDefault(c => c != null);

        // Starts at the camera, moved along its right and up by the point's offset from the
        // screen's centre, and runs along its forward.
        public Ray ScreenPointToRay(Vector3 position)
        {
            var unitsPerPixel = orthographicSize / (Screen.height / 2f);
            var origin = transform.position
                + transform.right * ((position.x - Screen.width / 2f) * unitsPerPixel)
                + transform.up * ((position.y - Screen.height / 2f) * unitsPerPixel);
            return new Ray(origin, transform.forward);
        }
    }
}
