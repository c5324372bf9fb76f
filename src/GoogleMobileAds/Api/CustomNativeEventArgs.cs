using System;

namespace GoogleMobileAds.Api
{
    // Used to send custom native ads returned from rewarded video ad response.
    public class CustomNativeEventArgs : EventArgs
    {
        /// <summary>
        /// Null until the code raising the event assigns it.
        /// </summary>
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
