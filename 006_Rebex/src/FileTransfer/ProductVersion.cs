using egcan;
using ecbob;

namespace FileTransfer
{
    /// <summary>
    /// Provides the product version information.
    /// </summary>
    static internal class ProductVersion
    {
		/// <summary>
        /// Gets the product version information.
        /// </summary>
        public static wggff GetVersionInfo()
        {
            // Every call builds a new instance from fixed values; the number 9083 matches the
            // third part of the version text.
            var info = new wggff(
	            tvqhn.FileTransfer, 
	            "FileTransfer", 
	            9083, "7.0.9083",
	            ".NET 5.0",
	            rhhgu.Release
	        );
	        return info;
		}
    }
}
