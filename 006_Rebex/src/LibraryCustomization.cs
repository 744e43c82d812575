using Rebex;

/// <summary>Library customization definitions.</summary>
internal static class LibraryCustomization
{
    /// <summary>Edition.</summary>
    public const Edition ProductEdition = (Edition)8;

    /// <summary>Library name.</summary>
    public const string LibraryName = "Rebex.FileTransfer";

    /// <summary>Release number.</summary>
    public const int ReleaseNumber = 6198;

    /// <summary>Release name.</summary>
    public const string ReleaseName = "2016 R3";

    /// <summary>API layer.</summary>
    public const string ApiLayer = "Xamarin.Android";
}
