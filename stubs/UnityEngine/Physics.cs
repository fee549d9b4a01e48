// Stand-in for the game engine (UnityEngine): rays from the camera against box colliders.
namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// Rays run along +z, so the hit is the box round the ray's point whose near face is nearest.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (Collider c in Engine.Colliders())
			{
				if (c.isTrigger)
					continue;
				Vector3 min = c.Min, max = c.Max;
				if (ray.origin.x < min.x || ray.origin.x > max.x || ray.origin.y < min.y || ray.origin.y > max.y || max.z < ray.origin.z)
					continue;
				if (min.z < nearest)
				{
					nearest = min.z;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}
	}
}
