using System;

namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// Attribute used to flag a <see cref="Vector4"/> parameter as a trackball control. The
    /// control will still output a <see cref="Vector4"/> but will use a special drawer to display
    /// a trackball.
    /// </summary>
    public sealed class TrackballAttribute : PropertyAttribute
    {
        /// <summary>
        /// The path to the method that changes each component of the trackball.
        /// </summary>
        public readonly string method;

        /// <param name="method">The path to the method that changes each component of the trackball</param>
        public TrackballAttribute(string method)
        {
            // Kept as a string because attribute arguments must be compile-time constants, so
            // renaming the target method also needs this string updated; nothing here checks that
            // it exists.
            this.method = method;
        }
    }

    /// <summary>
    /// Attribute used to group 4 trackball drawers together on the same line. This attribute is
    /// meant to be used on the first control of the group.
    /// </summary>
    /// <example>
    /// <code>
    /// [TrackballGroup]
    /// [Trackball("GetLiftValue")]
    /// public Vector4 lift = new Vector4(1f, 1f, 1f, 0f);
    ///
    /// [Trackball("GetGammaValue")]
    /// public Vector4 gamma = new Vector4(1f, 1f, 1f, 0f);
    ///
    /// [Trackball("GetGainValue")]
    /// public Vector4 gain = new Vector4(1f, 1f, 1f, 0f);
    ///
    /// [Trackball("GetMasterValue")]
    /// public Vector4 masterLevel = new Vector4(1f, 1f, 1f, 0f);
    /// </code>
    /// </example>
    public sealed class TrackballGroupAttribute : PropertyAttribute {}
}
