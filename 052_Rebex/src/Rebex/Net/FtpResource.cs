/*
 * Looks up message text by key in the FtpMessages resources of the assembly that holds Ftp. The
 * ResourceManager is created on first use, under a lock. When no text is found, the key itself is
 * returned instead of null.
 */
namespace Rebex.Net
{
    using System.Resources;
    /// <summary>Provides localized message strings.</summary>
    internal class FtpResource
    {
        /// <summary>
        /// Created lazily by the first GetString call, and only read or created while _lock is
        /// held.
        /// </summary>
        private static ResourceManager _res = null;
        private static object _lock = new object();

        private static void InitResourceManager()
        {
            _res = new ResourceManager( "Rebex.Net.FtpMessages", typeof( Ftp ).Assembly );
        }

        /// <summary>
        /// The text of a key, or null when the assembly holds no such table (then the key itself stands for it).
        /// </summary>
        private static string GetResourceString( string key )
        {
            try
            {
                return _res.GetString( key, null );
            }
            catch ( MissingManifestResourceException )
            {
                return null;
            }
        }

        public static string GetString( string key )
        {
            string str;
            lock ( _lock )
            {
                if ( _res == null )
                    InitResourceManager();

                str = GetResourceString( key );
            }

            if ( str == null )
                return key;

            return str;
        }

        public static string GetString( string key, params object[] values )
        {
            string str;
            lock ( _lock )
            {
                if ( _res == null )
                    InitResourceManager();

                str = GetResourceString( key );
            }

            if ( str == null )
                return key;

            // Only text found in the resources is formatted; a missing key comes back as the key
            // itself, with the values not applied.
            return string.Format( str, values );
        }
    }
}
