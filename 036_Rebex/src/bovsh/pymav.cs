using System;
using Rebex.IO.Compression;

namespace bovsh
{
	/// <summary>
	/// Written from its callers (ZipArchive's password-needed event): the handler picks the action
	/// (rvekf) and, for UsePassword, the password to try (ophsg).
	/// </summary>
	public class pymav : EventArgs
	{
		private readonly ArchivePasswordReason reason;
		private readonly string itemPath;
		private readonly string targetPath;
		private readonly bool retry;

		public ArchivePasswordActions rvekf { get; set; }

		public string ophsg { get; set; }

		internal pymav(ArchivePasswordReason reason, string itemPath, string targetPath, bool retry)
		{
			this.reason = reason;
			this.itemPath = itemPath;
			this.targetPath = targetPath;
			this.retry = retry;
			rvekf = ArchivePasswordActions.UsePassword;
		}
	}
}
