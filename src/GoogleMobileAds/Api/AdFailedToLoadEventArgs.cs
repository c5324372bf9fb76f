using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Provides the reason why an ad request was unsuccessful.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
// Workaround for https://github.com/googleads/googleads-mobile-unity/issues/219
#pragma warning disable 0414
        /// <summary>
        /// A message that contains more information about the reason why an ad request
        /// was unsuccessful.
        /// </summary>
        public string Message { get; set; }
#pragma warning restore 0414
    }
}
