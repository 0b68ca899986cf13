/*
 * Drives a chase camera that trails a target transform at a preset distance and height, with
 * damped yaw and height, a speed-driven field of view and pitch, and right-stick orbiting. A
 * hidden yawPointer transform follows the target's heading on its own damped path; when stick
 * input is released, the camera swings back toward that pointer's yaw instead of jumping to the
 * target's heading. OnEnable creates the pointer, Start loads the saved preset, and Update moves
 * both transforms. LateUpdate then raycasts against terrain and eases the distance used on the
 * following Update. SetToWantedPositionImmediate places both transforms with no damping.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CarCameras : MonoBehaviour {
   [HideInInspector]
   public Transform target;
   /// <summary>
   /// Degrees added to the target's yaw to get the wanted camera yaw; 0 keeps the camera directly
   /// behind.
   /// </summary>
   public float yawAngle;
   public float currentPitchAngle;
   private const float MAX_PITCH_MULTIPLIER = 0.75f;

   public float distance = 10;
   public float height = 2.5f;
   public float initialPitchAngle = -2.5f;
   /// <summary>
   /// Only the starting value; Update overwrites rotationDamping from settings every frame.
   /// </summary>
   private float initialRotationDamping = 1.1f;
   public float heightDamping = 2;
   public float yawResetSpeed = 10;

   private float rotationDamping;

   [HideInInspector]
   public bool dampFixedCamera,
               mouseOrbitFixedCamera;

   [HideInInspector]
   public float smoothTimeFOV = 0.75f;
   [HideInInspector]
   public float smoothTimeTilt = 0.75f;

   private float MinFOV;
   private float MaxFOV;
   private float CurrentFOV;
   private const float MAX_FOV_MULTIPLIER = 1.3f;

   private float velocityFOV;
   private float velocityTilt;

   private float currentYawRotationAngle;
   private float wantedYawRotationAngle;
   private float currentYawPointerRotationAngle;
   /// <summary>
   /// currentHeight and currentYawPointerHeight track the camera's and the pointer's Y separately,
   /// so each can be damped toward wantedHeight on its own.
   /// </summary>
   public float currentHeight;
   public float currentYawPointerHeight;
   private float wantedHeight;

   private CarDynamics cardynamics;

   [HideInInspector]
   public Transform myTransform;

   [HideInInspector]
   public Transform mtarget;

   private Quaternion rotation;

   [Range(0.5f, 1f)]
   public float raycastHeightReductionOffset = 0.9f;
   [Range(0.1f, 1f)]
   public float raycastDistanceReductionOffset = 0.9f;
   [Range(0.1f, 30f)]
   public float raycastHeightOffset = 8f;

   public CameraAngle CurrentCameraAngle;
   private List<CameraAngle> CameraAnglesList;

   // Yaw worker
   private Transform yawPointer;
   /// <summary>
   /// Snap-back ends only when the dot product of the camera's and the pointer's forward vectors
   /// exceeds this value.
   /// </summary>
   private float yawResetMaxDot = 1f;
   private bool isSnappingBack;
   private bool didHaveInputLastFrame;

   void Start() {
       myTransform = transform;
       mtarget = target;

       if (mtarget) {
           cardynamics = mtarget.GetComponent<CarDynamics>();
       }


       rotationDamping = initialRotationDamping;

       CameraAnglesList = new List<CameraAngle>();
       CameraAnglesList.Add(new CameraAngle(44f, 45f, -37f, CameraAngle.CameraAngles.CAMERA1));
       CameraAnglesList.Add(new CameraAngle(28f, 48f, -36f, CameraAngle.CameraAngles.CAMERA2));
       CameraAnglesList.Add(new CameraAngle(44f, 35f, -25.6f, CameraAngle.CameraAngles.CAMERA3));
       CameraAnglesList.Add(new CameraAngle(34f, 48f, -40f, CameraAngle.CameraAngles.CAMERA4));

       SetCameraFromSave(false);
   }

   /// <summary>
   /// OnEnable runs before Start, so the pointer exists before any Update reads it; the null check
   /// keeps a re-enable from creating a second pointer.
   /// </summary>
   void OnEnable() {
      // Initialize the work objects that get used in Update
      if (yawPointer == null) {
         GameObject yawObject = new GameObject();
         yawObject.name = "Camera_YawPointer";
         yawPointer = yawObject.transform;
         // Sharing the camera's parent puts the pointer's positions and angles in the same space
         // as the camera's.
         yawPointer.parent = transform.parent;
      }
   }

   private void UpdateFOVAndPitch() {
      MinFOV = SettingsManager.GetCameraFOV();
      // For example, a FOV setting of 60 gives a MaxFOV of 78.
      MaxFOV = MinFOV * MAX_FOV_MULTIPLIER;
      // InverseLerp maps speed to 0..1: 20 m/s or less gives 0, 35 m/s or more gives 1, and 27.5
      // m/s gives 0.5.
      float NormalisedSpeed = Mathf.InverseLerp(20f, 35f, GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity.magnitude);
      float TargetFOV = MathUtilities.returnFloatInRange01(NormalisedSpeed, MinFOV, MaxFOV);
      // Starts from the camera's actual FOV, so changes made elsewhere are smoothed out rather
      // than overwritten in one frame.
      CurrentFOV = Mathf.SmoothDamp(GameEntryPoint.PanelManager.mainCamera.fieldOfView, TargetFOV, ref velocityFOV, smoothTimeFOV);
      GameEntryPoint.PanelManager.mainCamera.fieldOfView = CurrentFOV;

      // The pitch range runs from initialPitchAngle to 75% of it, so with -2.5 the target tilt
      // moves toward -1.875 as speed rises.
      float TargetTilt = MathUtilities.returnFloatInRange01(NormalisedSpeed, initialPitchAngle, (initialPitchAngle * MAX_PITCH_MULTIPLIER));
      currentPitchAngle = Mathf.SmoothDamp(currentPitchAngle, TargetTilt, ref velocityTilt, smoothTimeTilt);
   }

   void Update() {
      // Outside these three event states the camera is not moved; the else branch only re-fetches
      // the player as the target.
      if ((bool)target &&
         (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY || GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.IN_PRE_STAGE_SCREEN || GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.WAITING_TO_BEGIN)) {
         if (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Morning ||
             GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Afternoon ||
             GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Sunset) {
            GameEntryPoint.PanelManager.mainCamera.farClipPlane = 1500;
         } else {
            GameEntryPoint.PanelManager.mainCamera.farClipPlane = 600;
         }

         UpdateSwitchCamera();
         UpdateFOVAndPitch();
         // The rotation damping setting is passed to returnFloatInRangePercentage with 0.7 and 4.5
         // as bounds.
         rotationDamping = MathUtilities.returnFloatInRangePercentage(SettingsManager.GetRotationDamping(), 0.7f, 4.5f);

         float HorizontalInput = Rewired.ReInput.players.GetPlayer(0).GetAxis(22);
         float VerticalInput = Rewired.ReInput.players.GetPlayer(0).GetAxis(63);
         
         // Calculate the current rotation angles
         wantedYawRotationAngle = target.eulerAngles.y + yawAngle;
         currentYawRotationAngle = myTransform.eulerAngles.y;
         currentYawPointerRotationAngle = yawPointer.eulerAngles.y;

         // Calculate the current height
         wantedHeight = target.position.y + height;
         currentHeight = myTransform.position.y;
         currentYawPointerHeight = yawPointer.position.y;

         // Damp the rotation around the y-axis
         if (GameEntryPoint.EventManager.playerManager.playerRigidBody.angularVelocity.magnitude > 2.8f) {
            float RotationMultiplier = Mathf.Clamp01(3.5f - GameEntryPoint.EventManager.playerManager.playerRigidBody.angularVelocity.magnitude);
            currentYawPointerRotationAngle = Mathf.LerpAngle(currentYawPointerRotationAngle, wantedYawRotationAngle, RotationMultiplier * rotationDamping * Time.unscaledDeltaTime);
         } else {
            // LerpAngle clamps its factor to 0..1 and takes the shorter way around 360. With a
            // damping of 2 at 60 fps it closes about 3.3% of the gap each frame. Unscaled time
            // keeps the camera moving when Time.timeScale changes.
            currentYawPointerRotationAngle = Mathf.LerpAngle(currentYawPointerRotationAngle, wantedYawRotationAngle, rotationDamping * Time.unscaledDeltaTime);
         }

         // Or damp it a second time
         if (GameEntryPoint.EventManager.playerManager.playerRigidBody.angularVelocity.magnitude > 2.8f) {
            float RotationMultiplier = Mathf.Clamp01(3.5f - GameEntryPoint.EventManager.playerManager.playerRigidBody.angularVelocity.magnitude);
            currentYawRotationAngle = Mathf.LerpAngle(currentYawRotationAngle, wantedYawRotationAngle, RotationMultiplier * rotationDamping * Time.unscaledDeltaTime);
         } else if (HorizontalInput == 0 && VerticalInput == 0) {
            if (didHaveInputLastFrame || isSnappingBack) {
               isSnappingBack = true;
               currentYawRotationAngle = Mathf.LerpAngle(currentYawRotationAngle, currentYawPointerRotationAngle, yawResetSpeed * Time.unscaledDeltaTime);
            } else {
               currentYawRotationAngle = Mathf.LerpAngle(currentYawRotationAngle, wantedYawRotationAngle, rotationDamping * Time.unscaledDeltaTime);
            }
         } else {
            // The stick angle is added to the target's heading: HorizontalInput 0 and
            // VerticalInput 1 give an offset of 0 (behind), VerticalInput -1 gives 180 (in front),
            // and HorizontalInput 1 gives 90, which puts the camera on the target's left.
            var stickRotation = target.eulerAngles.y + ((Mathf.Atan2(VerticalInput * -1f, HorizontalInput)) * Mathf.Rad2Deg) + 90;
            currentYawRotationAngle = Mathf.LerpAngle(currentYawRotationAngle, stickRotation, 12f * Time.unscaledDeltaTime);
         }
         
         // damp the height
         currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.unscaledDeltaTime);
         currentYawPointerHeight = Mathf.Lerp(currentYawPointerHeight, wantedHeight, heightDamping * Time.unscaledDeltaTime);
         
         // Convert the angle into a rotation
         Quaternion currentRotation = Quaternion.Euler(0, currentYawRotationAngle, 0);
         Quaternion currentPointerRotation = Quaternion.Euler(0, currentYawPointerRotationAngle, 0);

         // Set the position of the camera on the x-z plane to:
         // distance meters behind the target
         myTransform.position = target.position;
         // Stepping back along the rotated forward vector sets X and Z only; the next block
         // replaces Y with the damped height.
         myTransform.position -= currentRotation * Vector3.forward * distance;
         yawPointer.position = target.position;
         yawPointer.position -= currentPointerRotation * Vector3.forward * distance;
         
         // Set the height of the camera
         myTransform.position = new Vector3(myTransform.position.x, currentHeight, myTransform.position.z);
         yawPointer.position = new Vector3(yawPointer.position.x, currentYawPointerHeight, yawPointer.position.z);

         // Always look at the target
         myTransform.LookAt(new Vector3(target.position.x,
                                        target.position.y + height + currentPitchAngle,
                                        target.position.z));
         // Both transforms aim at the same point, so their forward vectors differ only by yaw.
         // This keeps the dot-product test below a pure yaw comparison.
         yawPointer.LookAt(new Vector3(target.position.x,
                                        target.position.y + height + currentPitchAngle,
                                        target.position.z));

         // If currently snapping back, check for whether we should stop guiding the camera:
         // If the view is within a certain dot product threshold
         if (isSnappingBack &&
            Vector3.Dot(myTransform.forward, yawPointer.forward) > yawResetMaxDot) {
               isSnappingBack = false;
         }

         // Recorded last, so the next frame can tell that input has just been released and start a
         // snap-back.
         didHaveInputLastFrame = HorizontalInput != 0 || VerticalInput != 0;
      } else {
         target = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
      }
   }

   // Called after all calculations are made.
   // This helps to eliminate jitter, since the target's motion has already been applied.
   void LateUpdate () {
      // Convert the angle into a rotation
      Quaternion currentRotation = Quaternion.Euler(0, currentYawRotationAngle, 0);
      // Calculate the position using the rotation and various distances
      Vector3 pos = (target.position - currentRotation * Vector3.forward * distance + new Vector3(0,raycastHeightOffset,0));

      Vector3 start = target.position;
      Vector3 end = pos;

      Vector3 realPos = end - start;

      RaycastHit hit;

      // The ray length comes from the preset distance, not the current one, so it stays the same
      // while distance is pulled in.
      if (Physics.Raycast(start, realPos, out hit, CurrentCameraAngle.distance * raycastDistanceReductionOffset, LayerMask.GetMask("Terrain"))) {
         // A terrain hit eases distance toward the hit distance; with no hit it eases back to the
         // preset. It uses scaled Time.deltaTime, unlike Update, and takes effect on the next
         // Update.
         distance = Mathf.Lerp(distance, Vector3.Distance(target.position, hit.point) * 1f, Time.deltaTime);
      } else {
         distance = Mathf.Lerp(distance, CurrentCameraAngle.distance, Time.deltaTime);
      }
   }

   /// <summary>
   /// Skips all damping: it sets the yaw, height, pitch and FOV at once, and leaves the camera and
   /// the pointer on the same pose. As a result, a later Update starts with no lag and no
   /// snap-back.
   /// </summary>
   public void SetToWantedPositionImmediate() {
      if (!target) {
         target = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
      }

      wantedYawRotationAngle = target.eulerAngles.y + yawAngle;
      currentYawRotationAngle = wantedYawRotationAngle;

      Quaternion currentRotation = Quaternion.Euler(0, currentYawRotationAngle, 0);

      // Pitch and FOV go back to their base values, the ones UpdateFOVAndPitch uses at low speed.
      currentPitchAngle = initialPitchAngle;
      CurrentFOV = SettingsManager.GetCameraFOV();
      GameEntryPoint.PanelManager.mainCamera.fieldOfView = CurrentFOV;

      // Set the position of the camera on the x-z plane to:
      // distance meters behind the target
      myTransform.position = target.position;
      myTransform.position -= currentRotation * Vector3.forward * distance;

      // Set the height of the camera
      wantedHeight = target.position.y + height;
      myTransform.position = new Vector3(myTransform.position.x, wantedHeight, myTransform.position.z);

      // Always look at the target
      myTransform.LookAt(new Vector3(target.position.x,
                                       target.position.y + height + initialPitchAngle,
                                       target.position.z));


      currentYawPointerRotationAngle = wantedYawRotationAngle;

      Quaternion currentPointerRotation = Quaternion.Euler(0, currentYawPointerRotationAngle, 0);

      // Set the position of the camera on the x-z plane to:
      // distance meters behind the target
      yawPointer.position = target.position;
      yawPointer.position -= currentPointerRotation * Vector3.forward * distance;

      // Set the height of the camera
      yawPointer.position = new Vector3(yawPointer.position.x, wantedHeight, yawPointer.position.z);

      // Always look at the target
      yawPointer.LookAt(new Vector3(target.position.x,
                                       target.position.y + height + initialPitchAngle,
                                       target.position.z));
   }

   private void UpdateSwitchCamera() {
      // Button 61 cycles to the next preset; the choice is saved, so it persists across sessions.
      if (Rewired.ReInput.players.GetPlayer(0).GetButtonDown(61)) {
         SetCameraFromSave(true);
      }
   }

   /// <summary>
   /// Start calls this with false to apply the saved preset, and UpdateSwitchCamera calls it with
   /// true to advance one preset. The presets cycle in list order and wrap from the fourth back to
   /// the first, then the saved index is written back.
   /// </summary>
   private void SetCameraFromSave(bool incrementCamera) {
      int SavedCameraIndex = SaveGame.GetInt(SaveConstants.SETTINGS_CAMERA_PRESET, SettingsDefaultValues.CAMERA_PRESET);

      if (incrementCamera) {
         SavedCameraIndex++;
         if (SavedCameraIndex >= CameraAnglesList.Count) {
            SavedCameraIndex = 0;
         }
         SaveGame.SetInt(SaveConstants.SETTINGS_CAMERA_PRESET, SavedCameraIndex);
      }
      
      CurrentCameraAngle = CameraAnglesList[SavedCameraIndex];
      
      // Copying the preset into the live fields resets any terrain shortening of distance at once.
      // LateUpdate then eases it again from this value.
      distance = CurrentCameraAngle.distance;
      height = CurrentCameraAngle.height;
      initialPitchAngle = CurrentCameraAngle.initialPitchAngle;
   }
}
