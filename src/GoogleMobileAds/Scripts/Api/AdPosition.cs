namespace GoogleMobileAds.Api
{
    // Represents the position of an ad when shown as a banner.
    public enum AdPosition
    {
        #pragma warning disable 1591
        /// <summary>
        /// Values are explicit, so reordering members does not change them.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
        #pragma warning restore 1591
    }
}
