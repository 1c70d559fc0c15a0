/*
 * An abstract MonoBehaviour base in the cameras namespace, declaring no members.
 */
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
    public abstract class AbstractTargetFollower : MonoBehaviour
    {
    }
}
