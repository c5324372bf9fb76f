using System;

namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// Attribute used to flag <see cref="PostProcessingModel"/> properties that should use a
    /// specific setter or getter from a <see cref="PropertyDrawer"/>. This irons out some
    /// unwanted behaviours and helps solve issues when a <see cref="value"/> type is different
    /// from what's stored internally in a model object.
    /// </summary>
    public sealed class GetSetAttribute : PropertyAttribute
    {
        /// <summary>
        /// The name of the given property.
        /// </summary>
        public readonly string name;

        /// <summary>
        /// Whether this value has been dirtied or not.
        /// </summary>
        public bool dirty;

        /// <param name="name">The name of the property in the serialized structure</param>
        public GetSetAttribute(string name)
        {
            // Must match the serialized field name exactly; it is the only link between the
            // attribute and the stored value the drawer reads or writes.
            this.name = name;
        }
    }
}
