/// <summary>
/// Represents a static class that contains methods for providing product identification and other version information.
/// </summary>
/// <summary xml:lang="cs-CZ">
/// Reprezentuje statickou třídu, která obsahuje metody pro poskytování identifikace produktu a jiných informací o verzi.
/// </summary>
internal static class ProductVersionInfo
{
    /// <summary>
    /// Gets identification and other version information for Rebex.Common product.
    /// </summary>
    /// <returns>Product identification and other version information.</returns>
    /// <returns xml:lang="cs-CZ">Identifikace produktu a jiné informace o verzi.</returns>
    public static bravanix.ooiyh GetProductInfo()
    {
        // The build number 7906 is repeated in both version strings, so a new build must change
        // all three literals together or the reported versions will disagree with each other.
        return new bravanix.ooiyh(bravanix.hxbme.jcxct, "cmn", 7906, "6.0.7906", "5.0.7906.0", bravanix.lmaji.ttxhf);
    }
}
