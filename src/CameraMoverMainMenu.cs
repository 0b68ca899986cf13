/*
 * Moves a main-menu camera between a saved start pose and targets for the car chooser, career and
 * rally-complete views. It uses LeanTween tweens set to ignore time scale, so they still advance
 * when Time.timeScale is zero. Init captures the start pose and field of view once, and zooming
 * animates the field of view between that captured value and 13. Targets come from the setters and
 * must be assigned before the matching move, because the move methods read their positions
 * directly. Resetting also toggles dioramas through GameEntryPoint's panel manager.
 */
using UnityEngine;

public class CameraMoverMainMenu : MonoBehaviour
{
    private Vector3 StartingPosition;

    private Quaternion StartingRotation;

    public Transform RallyCompleteTransform;

    public Transform CarUnlockedTransform;

    public Transform CareerTransform;

    private Transform CarCameraTargetTransform;

    private Transform RallyCompleteCameraTarget;

    /// <summary>
    /// Field of view that ZoomIn ends at; ZoomOut returns to InitialZoomLevel instead.
    /// </summary>
    private float CarChoooserZoomLevel = 13f;

    private float InitialZoomLevel;

    private Camera TheCamera;

    /// <summary>
    /// Guards against a second Init: ZoomIn may run Init before Start does, and Start then keeps
    /// that earlier capture.
    /// </summary>
    private bool HasInitialized;

    private void Start()
    {
        if (!this.HasInitialized)
        {
            this.Init();
        }
    }

    private void Init()
    {
        this.HasInitialized = true;
        this.TheCamera = base.GetComponent<Camera>();
        this.StartingPosition = base.transform.position;
        this.StartingRotation = base.transform.rotation;
        this.InitialZoomLevel = this.TheCamera.fieldOfView;
    }

    public void SetCarCameraTarget(Transform t)
    {
        this.CarCameraTargetTransform = t;
    }

    public void SetRallyCompleteCameraTarget(Transform t)
    {
        this.RallyCompleteCameraTarget = t;
    }

    public void ZoomIn()
    {
        if (this.TheCamera == null)
        {
            this.Init();
        }
        // Snaps back to the captured field of view first, so every zoom-in plays the full range
        // from the initial value to 13 over one second.
        this.TheCamera.fieldOfView = this.InitialZoomLevel;
        // The camera is on this GameObject, so cancelling here also stops any running move or
        // rotate tweens, not just a field-of-view tween.
        if (LeanTween.isTweening(this.TheCamera.gameObject))
        {
            LeanTween.cancel(this.TheCamera.gameObject);
        }
        LeanTween.value(this.TheCamera.gameObject, this.TheCamera.fieldOfView, this.CarChoooserZoomLevel, 1f).setEaseInOutQuad().setIgnoreTimeScale(true).setOnUpdate(delegate(float flt)
        {
            this.TheCamera.fieldOfView = flt;
        });
        this.LerpCameraToCarPosition(this.CarCameraTargetTransform);
    }

    public void ZoomOut(bool showDiorama)
    {
        // Starts from the current field of view, so a zoom-out that interrupts a zoom-in eases
        // back without a jump. TheCamera must already be set by Start or ZoomIn.
        float currentZoom = this.TheCamera.fieldOfView;
        if (LeanTween.isTweening(this.TheCamera.gameObject))
        {
            LeanTween.cancel(this.TheCamera.gameObject);
        }
        LeanTween.value(this.TheCamera.gameObject, currentZoom, this.InitialZoomLevel, 1f).setEaseInOutQuad().setIgnoreTimeScale(true).setOnUpdate(delegate(float flt)
        {
            this.TheCamera.fieldOfView = flt;
        });
        this.ResetToStartPosition(showDiorama, 0.5f);
    }

    public void MoveCameraToCarChooserPosition()
    {
        this.LerpCameraToCarPosition(null);
    }

    public void MoveCameraToCareerPosition()
    {
        // Position and rotation use different durations, one second and half a second, and nothing
        // cancels tweens already running on this object.
        LeanTween.move(base.gameObject, this.CareerTransform, 1f).setEaseOutQuint().setIgnoreTimeScale(true);
        LeanTween.rotate(base.gameObject, this.StartingRotation.eulerAngles, 0.5f).setEaseOutQuint().setIgnoreTimeScale(true);
    }

    public void MoveCameraToRallyCompletePosition()
    {
        this.LerpCameraToRallyCompleteCar();
    }

    public void ResetToStartPosition(bool showDiorama, float animationTime = 0.5f)
    {
        print("ResetToStartPosition");
        // Position eases in while rotation eases out, both over animationTime.
        LeanTween.move(base.gameObject, this.StartingPosition, animationTime).setEaseInCubic().setIgnoreTimeScale(true);
        LeanTween.rotate(base.gameObject, this.StartingRotation.eulerAngles, animationTime).setEaseOutQuint().setIgnoreTimeScale(true);
        if (showDiorama)
        {
            GameEntryPoint.PanelManager.DioramaManager.EnableDefaultDiorama();
            return;
        }
        GameEntryPoint.PanelManager.DioramaManager.DisableAllDioramas();
    }

    public void LerpCameraToCarPosition(Transform CarPosition)
    {
        Vector3 position = this.CarCameraTargetTransform.position;
        LeanTween.move(base.gameObject, position, 0.5f).setEaseOutQuint().setIgnoreTimeScale(true);
        LeanTween.rotate(base.gameObject, this.CarCameraTargetTransform.rotation.eulerAngles, 0.5f).setEaseOutQuint().setIgnoreTimeScale(true);
    }

    public void LerpCameraToRallyCompleteCar()
    {
        Vector3 position = this.RallyCompleteCameraTarget.position;
        LeanTween.move(base.gameObject, position, 0.5f).setEaseOutQuint().setIgnoreTimeScale(true);
        LeanTween.rotate(base.gameObject, this.RallyCompleteCameraTarget.rotation.eulerAngles, 0.5f).setEaseOutQuint().setIgnoreTimeScale(true);
    }
}
