/*
 * Holds flags for what a virtual file system provider supports, and no code outside the class can
 * change them. Each setter returns this same instance when the value is unchanged, and otherwise
 * returns a new copy with that one flag changed.
 */
namespace Rebex.IO.FileSystem.Internal
{
    internal class VfsProviderCapabilities
    {
        public VfsProviderCapabilities(bool supportsMountCommand)
        {
            SupportsMountCommand = supportsMountCommand;
            // Backslashes in node names are allowed by default, and SetSupportsBackslashInNodeName
            // is the method that returns an instance with this turned off.
            SupportsBackslashInNodeName = true;
        }

        public bool SupportsMountCommand { get; private set; }

        public bool SupportsBackslashInNodeName { get; private set; }

        public VfsProviderCapabilities SetSupportMountCommand(bool supportsMountCommand)
        {
            return SupportsMountCommand == supportsMountCommand
                ? this
                : new VfsProviderCapabilities(supportsMountCommand)
                      {
                          SupportsBackslashInNodeName = SupportsBackslashInNodeName
                      };
        }

        /// <summary>
        /// The copy keeps the current mount flag, so the two setters can be chained without either
        /// one losing the other's value.
        /// </summary>
        public VfsProviderCapabilities SetSupportsBackslashInNodeName(bool supportsBackslashInNodeName)
        {
            return SupportsBackslashInNodeName == supportsBackslashInNodeName
                ? this
                : new VfsProviderCapabilities(supportsMountCommand: SupportsMountCommand)
                      {
                          SupportsBackslashInNodeName = supportsBackslashInNodeName
                      };
        }
    }
}
