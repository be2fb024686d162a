// Stand-in for the Unity engine, not the engine: a 3D vector.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Only vector times number exists here; Unity also has number times vector.
		/// </summary>
		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = (float)Math.Sqrt (dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistanceDelta || distance == 0) {
				return target;
			}
			float part = maxDistanceDelta / distance;
			return new Vector3 (current.x + dx * part, current.y + dy * part, current.z + dz * part);
		}
	}
}
