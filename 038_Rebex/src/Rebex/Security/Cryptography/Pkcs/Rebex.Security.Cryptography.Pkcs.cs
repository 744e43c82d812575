using System;
#if NETFRAMEWORK || NETCOREAPP
using System.Security.Cryptography.X509Certificates;
#endif
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using SubjectIdentifier = przdo.ovqij;
using CertificateStore = przdo.nlulb;

namespace Rebex.Security.Cryptography.Pkcs
{
    public enum CertificateIncludeOption : int
    {
        LeaveExisting = -1,
        None = 0,
        ExcludeRoot = 1,
        EndCertificateOnly = 2,
        WholeChain = 3,
    }

    [Flags]
    public enum CertificateRevocationListStatus : long
    {
        Valid = 0,
        TimeNotValid = 1,
        IssuerMismatch = 2,
        UnknownCriticalExtension = 4,
        WrongCrlUpdateTime = 8,
        WrongIssuerUsage = 16,
        SignatureNotValid = 32,
        Malformed = 64,
    }

    public interface ICertificateFinder
    {
        CertificateChain Find(SubjectIdentifier subjectIdentifier, CertificateStore additionalStore);
    }

    public enum RevocationCheckStatus : int
    {
        IssuerMismatch = 1,
        NotSuitable = 2,
        NotRevoked = 3,
        Revoked = 4,
    }

    public enum RevocationReason : int
    {
        Unspecified = 0,
        KeyCompromise = 1,
        CACompromise = 2,
        AffiliationChanged = 3,
        Superseded = 4,
        CessationOfOperation = 5,
        CertificateHold = 6,
        RemoveFromCrl = 8,
        PrivilegeWithdrawn = 9,
        AACompromise = 10,
    }

    [Flags]
    public enum SignatureOptions : long
    {
        DisableSignedAttributes = 1,
        DisableMicrosoftExtensions = 2,
        DisableSMimeCapabilities = 4,
        SkipCertificateUsageCheck = 8,
    }

    [Flags]
    public enum SignatureValidationStatus : long
    {
        CertificateNotValid = 1,
        CertificateNotAvailable = 2,
        UnsupportedDigestAlgorithm = 4,
        UnsupportedSignatureAlgorithm = 8,
        InvalidSignature = 16,
        InvalidKeyUsage = 32,
        ContentTypeMismatch = 64,
    }

    public enum SubjectIdentifierType : int
    {
        Unknown = 0,
        IssuerAndSerialNumber = 1,
        SubjectKeyIdentifier = 2,
        PublicKey = 4,
    }
}
