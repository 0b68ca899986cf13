// Stand-in for the Calvoria photo mode asset: entering moves the camera it sits on (to a view when given), exiting puts it back and switches the component off.
using UnityEngine;

namespace Calvoria
{
    public class CalvoriaPhotoMode : MonoBehaviour
    {
        private Vector3 savedPosition;
        private Quaternion savedRotation;
        private bool inPhotoMode;

        public void EnterPhotoMode(bool isComingFromReplay)
        {
            SavePose();
        }

        public void EnterPhotoModeForView(Transform viewPosition)
        {
            SavePose();
            transform.position = viewPosition.position;
            transform.rotation = viewPosition.rotation;
        }

        public void ExitPhotoMode()
        {
            if (inPhotoMode)
            {
                transform.position = savedPosition;
                transform.rotation = savedRotation;
                inPhotoMode = false;
            }
            enabled = false;
        }

        private void SavePose()
        {
            if (!inPhotoMode)
            {
                savedPosition = transform.position;
                savedRotation = transform.rotation;
                inPhotoMode = true;
            }
        }
    }
}
