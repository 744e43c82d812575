/*
 * Holds the settings for a key import: a container name, whether an RSA key is also added to
 * legacy storage, and whether it goes to the user or the machine store. Every constructor chains
 * to the three-argument one. The defaults are no legacy copy and the user store, and the
 * parameterless constructor names the container with a new GUID string. GetImportFlags turns the
 * two choices into a bit mask.
 */
using System;

namespace Rebex.Security.Cryptography.Asymmetric
{
    // http://msdn.microsoft.com/en-us/library/windows/desktop/dd406820.aspx
    internal class CngImportKeyParameters
    {
        public CngImportKeyParameters() :
            this(Guid.NewGuid().ToString())
        {
        }

        public CngImportKeyParameters(string containerName) :
            this(containerName, false, CngStoreType.User)
        {
        }

        public CngImportKeyParameters(string containerName, CngStoreType keyStore) :
            this(containerName, false, keyStore)
        {
        }

        public CngImportKeyParameters(string containerName, bool alsoAddRsaToLegacyStorage, CngStoreType keyStore)
        {
            ContainerName = containerName;
            AddRsaKeyToLegacyStorage = alsoAddRsaToLegacyStorage;
            KeyStore = keyStore;
        }

        public string ContainerName { get; private set; }
        public bool AddRsaKeyToLegacyStorage { get; private set; }
        public CngStoreType KeyStore { get; private set; }
        public bool UsingMachineStore { get { return KeyStore == CngStoreType.Machine; } }

        // http://msdn.microsoft.com/en-us/library/windows/desktop/bb931354.aspx
        public uint GetImportFlags()
        {
            uint importFlags = 0x0;
            // Each option ORs in its own bit, so with both set the mask is 0x220, and with neither
            // it stays 0.
            importFlags = AddRsaKeyToLegacyStorage ? importFlags | 0x00000200 : importFlags;
            importFlags = KeyStore == CngStoreType.Machine ? importFlags | 0x00000020 : importFlags;

            return importFlags;
        }
    }
}
