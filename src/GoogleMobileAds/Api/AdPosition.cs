namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The position of banner ads.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Screen anchor for a banner; corner values combine two edges.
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
