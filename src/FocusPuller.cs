/*
 * Each LateUpdate sets the post-processing depth-of-field focus distance to the camera-to-player
 * distance plus _offset; Start fetches that setting from the profile, targets the player and runs
 * one update at once.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public sealed class FocusPuller : MonoBehaviour
{
    public Camera _camera;
    public Transform _target;
    public float _offset;
    private DepthOfField _dof;
    public PostProcessProfile profile;

    void Start()
    {
        profile.TryGetSettings(out _dof);

        _target = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
        LateUpdate();
    }

    void LateUpdate()
    {
        if (_camera == null || _target == null)
            return;

        _dof.focusDistance.value = (_camera.transform.position - _target.position).magnitude + _offset;
    }
}
