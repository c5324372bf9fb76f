// A plain stand-in for the video-glitch camera effects (Ibuprogames.VideoGlitchesAsset): image
// effects need a renderer, so these components draw nothing.
using UnityEngine;

namespace Ibuprogames.VideoGlitchesAsset
{
    public class VideoGlitchOldTV : MonoBehaviour
    {
    }

    public class VideoGlitchBrokenCamera : MonoBehaviour
    {
    }
}
