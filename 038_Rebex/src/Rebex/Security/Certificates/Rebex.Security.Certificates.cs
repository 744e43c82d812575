using System;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
#if NETFRAMEWORK || NETCOREAPP
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
#endif

namespace Rebex.Security.Certificates {
    public enum CertificateChainEngine : int {
        CurrentUser = 0,
        LocalMachine = 1,
        [Obsolete("CertificateChainEngine.Native has been deprecated. Use Rebex.Common.Native assembly instead.", false)]
        Native = 2,
        Auto = -1,
    }

    [Flags]
    public enum CertificateFindOptions : long {
        None = 0,
        HasPrivateKey = 1,
        IsTimeValid = 2,
        ClientAuthentication = 4,
        ServerAuthentication = 8,
        IncludeSubordinateAuthorities = 16,
    }

    [Flags]
    public enum CertificateFindType : long {
        SubjectKeyIdentifier = 0,
    }

    public enum CertificateFormat : int {
        Der = 1,
        Base64Der = 2,
        Pfx = 3,
    }

    public enum CertificateStoreLocation : int {
        None = 0,
        CurrentUser = 65536,
        LocalMachine = 131072,
        CurrentService = 262144,
        Services = 327680,
        Users = 393216,
        CurrentUserGroupPolicy = 458752,
        LocalMachineGroupPolicy = 524288,
        LocalMachineEnterprise = 589824,
    }

    public enum CertificateStoreName : int {
        None = 0,
        AddressBook = 1,
        AuthRoot = 2,
        CertificateAuthority = 3,
        Disallowed = 4,
        My = 5,
        Root = 6,
        TrustedPeople = 7,
        TrustedPublisher = 8,
        WebHosting = 9,
    }

    public enum CertificateStoreOpenFlags : int {
        ReadOnly = 0,
        ReadWrite = 1,
    }

    [Flags]
    public enum KeySetOptions : int {
        Exportable = 1,
        UserProtected = 2,
        MachineKeySet = 32,
        UserKeySet = 4096,
        PersistKeySet = 32768,
        AlwaysCng = 512,
        PreferCng = 256,
    }

    [Flags]
    public enum KeyUses : int {
        DigitalSignature = 128,
        NonRepudiation = 64,
        KeyEncipherment = 32,
        DataEncipherment = 16,
        KeyAgreement = 8,
        KeyCertSign = 4,
        CrlSign = 2,
        EncipherOnly = 1,
        DecipherOnly = 32768,
    }

    [Flags]
    public enum RevocationCheckModes : int {
        Ocsp = 1,
        Crl = 2,
    }

    public enum SignatureHashAlgorithm : int
    {
        Unsupported = -1,
        MD5 = 0,
        SHA1 = 1,
        MD5SHA1 = 2,
        SHA256 = 4,
        SHA384 = 5,
        SHA512 = 6,
        MD4 = 7,
        SHA224 = 8,
    }
}
