namespace TalteNor.Helpers
{
    /// <summary>
    /// Enums that files take in with `using static TalteNor.Helpers.Enums`.
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// The named font sizes that FontHelper.GetLegacyNamedFont maps to point sizes.
        /// </summary>
        public enum LegacyNamedFont
        {
            Default,
            Micro,
            Small,
            Medium,
            Large,
            Body,
            Header,
            Title,
            Subtitle,
            Caption
        }
    }
}
