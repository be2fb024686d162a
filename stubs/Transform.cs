// Stand-in for the Unity engine, not the engine: position, a turn about z, parent and children.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component, IEnumerable {
		public Vector3 position;
		public Quaternion localRotation;
		private Transform parentTransform;
		private List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		/// <summary>
		/// Uses this object's own turn only; Unity's up and right are in world space, so parents'
		/// turns count too.
		/// </summary>
		public Vector3 up {
			get { return turn (-Math.Sin (angle ()), Math.Cos (angle ())); }
		}

		public Vector3 right {
			get { return turn (Math.Cos (angle ()), Math.Sin (angle ())); }
		}

		private double angle () {
			return localRotation.z * Math.PI / 180;
		}

		private static Vector3 turn (double x, double y) {
			return new Vector3 ((float)x, (float)y, 0);
		}

		public Transform FindChild (string name) {
			return children.Find (child => child.name == name);
		}

		public IEnumerator GetEnumerator () {
			return children.ToArray ().GetEnumerator ();
		}
	}
}
