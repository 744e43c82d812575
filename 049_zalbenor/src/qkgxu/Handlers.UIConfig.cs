/*
 * Converts a UI customization into UIDetails, using the default for each value that is null.
 */
namespace qkgxu;

using Rebex.DorviFen.Common.Data;
using Rebex.DorviFen.WA.Shared;

public static partial class Handlers {

    public static class UIConfig {

        /// Build UI details from the customization, falling back to defaults for missing values.
        public static UIDetails ToDetails(UICustomization customization) {
            // Each field falls back on its own. A customization that sets only TitleShort keeps
            // that title and takes the other three values from UIDetails.Default.
            string titleLong = customization.TitleLong ?? UIDetails.Default.titleLong;
            string titleShort = customization.TitleShort ?? UIDetails.Default.titleShort;
            string logoUrl = customization.LogoUrl ?? UIDetails.Default.logoUrl;
            string logoAltText = customization.LogoAltText ?? UIDetails.Default.logoAltText;
            return new UIDetails(titleLong, titleShort, logoUrl, logoAltText);
        }
    }
}
