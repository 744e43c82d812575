using System;

[assembly: CLSCompliant(true)]
[assembly: AssemblyMetadata.AssemblyInfo("Rebex FileTransfer for .NET")]
