using UnityEngine;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defined positions for banner ads to appear on screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top is the first member, so a default AdPosition value is Top.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
