using UnityEngine;

namespace UnityStandardAssets.Cameras
{
    public abstract class PivotBasedCameraRig : AbstractTargetFollower
    {
        protected Transform m_Cam;                  // the transform of the camera
        protected Transform m_Pivot;                // the point at which the camera pivots around
        protected Vector3 m_LastTargetPosition;


        protected virtual void Awake()
        {
            // Needs a Camera on this object or a child; its parent becomes the pivot, so the
            // camera must be nested under the pivot.
            m_Cam = GetComponentInChildren<Camera>().transform;
            m_Pivot = m_Cam.parent;

        }
    }
}
