using UnityEngine;
using UnityEngine.UI;

namespace EasyMobile
{
    /// <summary>
    /// Common interface for GIF player implementations.
    /// </summary>
    public interface IClipPlayer
    {
        /// <summary>
        /// Which side follows the other comes from ClipPlayerScaleMode; Play defaults to no delay
        /// and looping.
        /// </summary>
        ClipPlayerScaleMode ScaleMode { set; get; }

        // Play the clip
        void Play(AnimatedClip clip, float startDelay = 0f, bool loop = true);

        // Pause the player
        void Pause();

        // Resume the paused player
        void Resume();

        // Stop the player
        void Stop();
    }
}
