namespace GoogleMobileAds.Api
{
    // Represents the gender of the user.
    public enum Gender
    {
        #pragma warning disable 1591        
        /// <summary>
        /// Unknown is zero, the default for an unset Gender.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2,
        #pragma warning restore 1591        
    }
}
