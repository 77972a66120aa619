/*
 * Before each cull, replaces the camera's near clip plane with an oblique plane through the plane
 * transform's position, with its normal pointing world down.
 */
using System;
using UnityEngine;

[Serializable]
public class ObliqueNear : MonoBehaviour
{
	public Transform plane;

	public virtual Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
	{
		// Takes the clip-space corner picked by the signs of the plane's x and y back into camera
		// space, then scales the plane to match that corner.
		Vector4 corner = projection.inverse * new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1f, 1f);
		Vector4 scaledPlane = clipPlane * (2f / Vector4.Dot(clipPlane, corner));
		// Matrix4x4 single indices are column-major, so 2, 6, 10 and 14 form the third row.
		projection[2] = scaledPlane.x - projection[3];
		projection[6] = scaledPlane.y - projection[7];
		projection[10] = scaledPlane.z - projection[11];
		projection[14] = scaledPlane.w - projection[15];
		return projection;
	}

	public virtual void OnPreCull()
	{
		Matrix4x4 projection = camera.projectionMatrix;
		Matrix4x4 worldToCameraMatrix = camera.worldToCameraMatrix;
		Vector3 position = worldToCameraMatrix.MultiplyPoint(plane.position);
		Vector3 normal = worldToCameraMatrix.MultiplyVector(-Vector3.up);
		normal.Normalize();
		Vector4 clipPlane = normal;
		// The w term makes the plane pass through the transformed position.
		clipPlane.w = -Vector3.Dot(normal, position);
		camera.projectionMatrix = CalculateObliqueMatrix(projection, clipPlane);
	}
}
