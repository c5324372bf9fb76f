using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Class to keep track of a reward's type and amount.
    /// </summary>
    public class Reward : EventArgs
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type of the reward.</value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        /// <value>The amount of the reward.</value>
        public double Amount { get; set; }
    }
}
