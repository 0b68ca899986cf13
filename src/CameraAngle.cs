/*
 * Holds the settings for one camera placement: the distance, the height, the starting pitch and
 * which of four preset slots it fills.
 */
using UnityEngine;

public class CameraAngle {
	public enum CameraAngles { CAMERA1, CAMERA2, CAMERA3, CAMERA4 }

	public float distance;
	public float height;
	public float initialPitchAngle;
	public CameraAngles cameraType;

	public CameraAngle(float distance, float height, float initialPitchAngle, CameraAngles cameraType) {
		this.distance = distance;
		this.height = height;
		this.initialPitchAngle = initialPitchAngle;
		this.cameraType = cameraType;
	}
}
