// Stand-in for the Unity engine, not the engine: a rotation, kept only as its turn about z.
namespace UnityEngine {
	public struct Quaternion {
		internal float z;

		public static Quaternion Euler (Vector3 euler) {
			Quaternion rotation = new Quaternion ();
			rotation.z = euler.z;
			return rotation;
		}
	}
}
