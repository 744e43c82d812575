// Written from their callers (the module factories, such as tvxml/fbijh.cs, which create them for
// FileServerProtocol.Sftp, Scp and Shell, and the SSH host QZA, which starts them by subsystem name;
// "shell" also serves exec requests): no file declares them. Each hands the subsystem context to
// the session of the PX line: LFM (SFTP) or EFM (shell, SCP).
using Rebex.IO;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Servers.Core
{
	public class SftpModule : SshSubsystemModule
	{
		public SftpModule() : base("SFTP", "sftp", FileServerProtocol.Sftp)
		{
		}

		internal override BZA CreateSubsystem(CZA info, out string errorMessage)
		{
			SPA fileSystem = ((HZA)info).C();
			if (fileSystem == null)
			{
				errorMessage = "The user has no file system.";
				return null;
			}
			errorMessage = null;
			return new LFM(info, fileSystem);
		}
	}

	public class ShellModule : SshSubsystemModule
	{
		public ShellModule() : base("Shell", "shell", FileServerProtocol.Shell)
		{
		}

		internal override BZA CreateSubsystem(CZA info, out string errorMessage)
		{
			errorMessage = null;
			// The user's Default shell: the full shell (Scp, every command) for a user with a root
			// folder, else Empty, as FileServerUser.EffectiveShellType maps it.
			return new EFM(info, ((ServerUser)((HZA)info).J).VirtualRoot != null ? ShellType.Scp : ShellType.Empty);
		}
	}

	public class ScpModule : SshSubsystemModule
	{
		public ScpModule() : base("SCP", "shell", FileServerProtocol.Scp)
		{
		}

		internal override BZA CreateSubsystem(CZA info, out string errorMessage)
		{
			errorMessage = null;
			return new EFM(info, ShellType.Scp);
		}
	}
}
