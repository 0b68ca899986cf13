// Stand-in for Cinemachine (virtual cameras and the brain): cameras keep their targets, priority and lens.
using UnityEngine;

namespace Cinemachine
{
    public struct LensSettings
    {
        public float FieldOfView;
    }

    public abstract class CinemachineVirtualCameraBase : MonoBehaviour
    {
        public Transform LookAt { get; set; }
        public Transform Follow { get; set; }
        public int Priority { get; set; } = 10;
    }

    public class CinemachineVirtualCamera : CinemachineVirtualCameraBase
    {
        public LensSettings m_Lens = new LensSettings { FieldOfView = 40f };
    }

    public class CinemachineClearShot : CinemachineVirtualCameraBase
    {
    }

    public class CinemachineSmoothPath : MonoBehaviour
    {
    }

    public class CinemachineBrain : MonoBehaviour
    {
    }
}
