using UnityEngine;

namespace Velnotia
{
	/// <summary>
	/// A cubic Bezier curve on four points given in this object's local space.
	/// </summary>
	public class BezierCurve : MonoBehaviour
	{
		public Vector3[] points = new Vector3[4];

		/// <summary>
		/// The curve's point at t, from the first point at 0 to the last at 1, in world space.
		/// </summary>
		public Vector3 GetPoint (float t)
		{
			t = Mathf.Clamp01 (t);
			float u = 1f - t;
			Vector3 local = u * u * u * points [0] + 3f * u * u * t * points [1] + 3f * u * t * t * points [2] + t * t * t * points [3];
			return transform.TransformPoint (local);
		}
	}
}
