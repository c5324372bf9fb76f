using System.Collections.Generic;

namespace GoogleMobileAds.Api.Mediation
{
    /// <summary>
    /// Additional parameters included in the ad request.
    /// </summary>
    public abstract class MediationExtras
    {
        /// <summary>
        /// Extras starts as an empty map, so subclasses and callers can add pairs without a null
        /// check. Subclasses may still replace it through the protected setter.
        /// </summary>
        public MediationExtras()
        {
            this.Extras = new Dictionary<string, string>();
        }

        /// <summary>
        /// Gets the android class name that will be converted into the native android class
        /// by the wrapper.
        /// </summary>
        /// <value>The name of the Android class.</value>
        public abstract string AndroidMediationExtraBuilderClassName { get; }

        /// <summary>
        /// Gets the ios class name that will be converted into the native ios class by
        /// the wrapper.
        /// </summary>
        /// <value>The name of the ios class.</value>
        public abstract string IOSMediationExtraBuilderClassName { get; }

        /// <summary>
        /// Gets the mediation extra.
        /// </summary>
        /// <value>A map of key value mediation extra pairs.</value>
        public Dictionary<string, string> Extras { get; protected set; }
    }
}
