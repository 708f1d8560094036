namespace GoogleMobileAds.Api
{
    using UnityEngine;

    /// The native ad type.
    public enum NativeAdType
    {
        /// <summary>
        /// This is the only member, so it is also the default value.
        /// </summary>
        CustomTemplate
    }
}
