namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// What a package quantity control stands for.
    /// </summary>
    public enum PackageType
    {
        UnKnown,
        PackageGroup,
        PackageItem,
    }
}
