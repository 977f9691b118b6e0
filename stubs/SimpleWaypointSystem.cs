// Stand-in for the asset store's waypoint package (SWS.splineMove): it keeps whether the move is
// paused; nothing moves along a spline.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public bool paused;

        public void Resume() => paused = false;

        // A timed pause (seconds above 0) is not kept: the scripts only pause until Resume.
        public void Pause(float seconds) => paused = true;
    }
}
