using System;

namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// Attribute used to specify a minimum value for a variable.
    /// </summary>
    /// <example>
    /// <code>
    /// // Limits this float between 0.25 and 4 to keep positive
    /// // and prevent sign flipping bugs
    /// [Min(0.25f)]
    /// public float gamma;
    /// </code>
    /// </example>
    public sealed class MinAttribute : PropertyAttribute
    {
        /// <summary>
        /// Only a lower bound is kept; the attribute itself clamps nothing, so whatever reads min
        /// must apply it.
        /// </summary>
        readonly public float min;

        /// <param name="min">Minimum value</param>
        public MinAttribute(float min)
        {
            this.min = min;
        }
    }
}
