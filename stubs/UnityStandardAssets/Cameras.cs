// Stand-in for Standard Assets' camera rigs: the base of the game's PivotBasedCameraRig and the AutoCam rig.
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
    public abstract class AbstractTargetFollower : MonoBehaviour
    {
    }

    public class AutoCam : PivotBasedCameraRig
    {
    }
}
