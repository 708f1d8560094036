namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender for advertising purposes.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown comes first, so it is the default enum value.
        /// </summary>
        Unknown, Male, Female
    }
}
