/*
 * Remembers which CSP key container a CspParameters object names, and deletes that container when
 * disposed or, if Dispose is never called, when finalized. The fields are copied out of the
 * parameters at construction, so later changes to that object do not change what gets deleted.
 * SetDeleteOnDispose(false) keeps the container.
 */
namespace Platform.Windows
{

    using System;
    using System.Security.Cryptography;

    [SupportedOSPlatform("windows")]
    internal class CspKeyContainerDeleter : IDisposable
    {
        private readonly int providerType;
        private readonly string providerName;
        private readonly string keyContainerName;
        private readonly int keyNumber;
        private readonly CspProviderFlags flags;
        private bool deleteOnDispose;

        public CspKeyContainerDeleter(CspParameters parameters)
        {
            providerType = parameters.ProviderType;
            providerName = parameters.ProviderName;
            keyContainerName = parameters.KeyContainerName;
            keyNumber = parameters.KeyNumber;
            flags = parameters.Flags;
            deleteOnDispose = true;
        }

        public void SetDeleteOnDispose(bool delete)
        {
            deleteOnDispose = delete;
        }

        ~CspKeyContainerDeleter()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // A new CspParameters is rebuilt from the stored fields, so Dispose and the finalizer
            // address the same container. Dispose suppresses finalization, so the finalizer does
            // not delete again afterwards.
            if (deleteOnDispose)
            {
                CspParameters cspParameters = new CspParameters();
                cspParameters.ProviderType = providerType;
                cspParameters.ProviderName = providerName;
                cspParameters.KeyContainerName = keyContainerName;
                cspParameters.KeyNumber = keyNumber;
                cspParameters.Flags = flags;
                CspKeyContainerHelper.DeleteKeyContainer(cspParameters, false);
            }
        }
    }
}
