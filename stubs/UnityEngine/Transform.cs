// Stand-in for Unity's engine (UnityEngine): Transform, with world pose worked out from the local pose
// under parent, and Translate, Rotate and LookAt with Unity's meanings. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Vector3 localPos;
		internal Quaternion localRot = Quaternion.identity;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			// There is no scale here, so world position is the parent's position plus the rotated
			// local position, unlike Unity, where the parent's scale also stretches it.
			get { CheckAlive(); return parentTransform == null ? localPos : parentTransform.position + parentTransform.rotation * localPos; }
			set { CheckAlive(); localPos = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Vector3 localPosition { get { CheckAlive(); return localPos; } set { CheckAlive(); localPos = value; } }

		public Quaternion rotation
		{
			get { CheckAlive(); return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { CheckAlive(); localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		/// <summary>Moves in this transform's own axes, as Unity's default Space.Self.</summary>
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		public void Rotate(Vector3 eulerAngles) { CheckAlive(); localRot = localRot * Quaternion.Euler(eulerAngles); }

		public void LookAt(Transform target) { LookAt(target, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp) { rotation = Quaternion.LookRotation(target.position - position, worldUp); }
	}
}
