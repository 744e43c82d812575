/*
 * Holds the certificate validation settings as a mutable set of boolean flags and two
 * CertificateCheckMode values. Each property only reads or writes its backing field, with no
 * validation or dependency between settings. The internal constructor sets the non-default
 * starting values. Any field it does not assign keeps the language default of false.
 */
using CertificateCheckMode = gejbz.CertificateCheckMode;
namespace Rebex.Security.Certificates
{
    internal class CertificateOptions
    {
        private bool ignoreTimeValidity;
        private bool checkKeyUsage;
        private bool checkBasicConstraints;
        private bool allowUnknownAuthority;
        private CertificateCheckMode revocationMode;
        private CertificateCheckMode chainMode;
        /// <summary>
        /// Exposed only through the internal IsInternal property, so code outside the assembly can
        /// neither read nor set it. The constructor leaves it false.
        /// </summary>
        private bool isInternal;
        public bool IgnoreTimeValidity
        {
            get
            {
                return ignoreTimeValidity;
            }
            set
            {
                ignoreTimeValidity = value;
            }
        }
        public bool CheckKeyUsage
        {
            get
            {
                return checkKeyUsage;
            }
            set
            {
                checkKeyUsage = value;
            }
        }
        public bool CheckBasicConstraints
        {
            get
            {
                return checkBasicConstraints;
            }
            set
            {
                checkBasicConstraints = value;
            }
        }
        public bool AllowUnknownAuthority
        {
            get
            {
                return allowUnknownAuthority;
            }
            set
            {
                allowUnknownAuthority = value;
            }
        }
        public CertificateCheckMode RevocationMode
        {
            get
            {
                return revocationMode;
            }
            set
            {
                revocationMode = value;
            }
        }
        public CertificateCheckMode ChainMode
        {
            get
            {
                return chainMode;
            }
            set
            {
                chainMode = value;
            }
        }
        internal bool IsInternal
        {
            get
            {
                return isInternal;
            }
            set
            {
                isInternal = value;
            }
        }
        /// <summary>
        /// Only code inside the assembly can create instances. IgnoreTimeValidity,
        /// AllowUnknownAuthority and IsInternal are not assigned here, so each starts false until a
        /// caller changes it.
        /// </summary>
        internal CertificateOptions()
        {
            CheckKeyUsage = true;
            CheckBasicConstraints = true;
            // The two modes start at opposite ends, Full for RevocationMode and None for
            // ChainMode. A caller that wants different checking has to set both explicitly.
            RevocationMode = CertificateCheckMode.Full;
            ChainMode = CertificateCheckMode.None;
        }
    }
}
