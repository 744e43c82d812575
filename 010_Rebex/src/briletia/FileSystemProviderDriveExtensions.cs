/*
 * Gives an ialfa provider's drive-level objects. GetDriveInfo returns a zyald, and
 * GetRootDirectoryInfo reads qislu from that same zyald. Both go through GetDriveInfoCore and
 * differ only in the message it throws.
 */
using briletia.ekyba;
using briletia.sbetk;
using System;
using k = global::k;

namespace briletia
{
    public static class FileSystemProviderDriveExtensions
    {
        // exception messages
        private const string DriveInfoMissingMessage = "Associated VDriveInfo object for the provided " +
                                          "'fileSystemProvider' does not exist." +
                                          " Did you forget to set the property" +
                                          " FileSystemProviderSettings.EnableRegistrationAsDrive to true?";

        private const string RootDirectoryMissingMessage = "Root VDirectoryInfo object for the provided " +
                                          "'fileSystemProvider' does not exist." +
                                          " Did you forget to set the property" +
                                          " FileSystemProviderSettings.EnableRegistrationAsDrive to true?";
        public static zyald GetDriveInfo(this ialfa fileSystemProvider)
        {
            return GetDriveInfoCore(fileSystemProvider, k.z(19646));
        }

        public static kedoq GetRootDirectoryInfo(this ialfa fileSystemProvider)
        {
            return GetDriveInfoCore(fileSystemProvider, k.z(19827)).qislu;
        }
        
        private static zyald GetDriveInfoCore(ialfa fileSystemProvider, string missingMessage)
        {
            if (fileSystemProvider == default)
            {
                throw new System.ArgumentNullException(k.z(16934));
            }

            // The eymyp component is looked up by type on the provider, and its emtty and hhtbk()
            // supply both the check and the result.
            var mounter = fileSystemProvider.voryu<eymyp>();
            // A default result from erjxv.bfwmr is treated as missing, and the caller's message is
            // thrown, so each public method reports its own case.
            if (erjxv.bfwmr(mounter.emtty) == default)
            {
                throw new System.InvalidOperationException(missingMessage);
            }

            // Each call builds a new zyald from the string form of qyrsn.
            return new zyald(mounter.hhtbk().qyrsn.ToString());
        }

    }
}
