/*
 * Implements XJ by forwarding every call to a wrapped SSO, after each path argument has gone
 * through ConvertPath. ConvertPath applies YT.MN with a root path read once in the constructor
 * from the node returned by the provider's GH(). Non-path arguments pass through unchanged, and
 * for two-path calls both paths are converted before the single forwarded call. EN takes no path
 * and is forwarded directly.
 */
namespace Rebex.IO.FileSystem.Internal
{
	using System;
	using Rebex.IO.FileSystem;

	internal class RootedFileSystemAdapter : XJ
	{
		private readonly SSO inner;
		private readonly NJ rootPath;

		public RootedFileSystemAdapter(SSO original)
		{
			if (original == null)
			{
				throw new ArgumentNullException("originalFsToVfsAdapter");
			}

			this.inner = original;
			// The root is read here once and stored, so every later conversion uses this value.
			this.rootPath = ((NT)((SN)this.inner.VfsProvider).GH()).XX;
		}

		public RJ AN(string searchPattern, string searchOption)
		{
			string converted = this.ConvertPath(searchPattern);
			return this.inner.AN(converted, searchOption);
		}

		public JJ VN(string fileName, UJ access, BJ mode)
		{
			string converted = this.ConvertPath(fileName);
			return this.inner.VN(converted, access, mode);
		}

		public void KN(string directoryName)
		{
			string converted = this.ConvertPath(directoryName);
			this.inner.KN(converted);
		}

		public void RN(string fileName)
		{
			string converted = this.ConvertPath(fileName);
			this.inner.RN(converted);
		}

		public void HN(string linkName)
		{
			string converted = this.ConvertPath(linkName);
			this.inner.HN(converted);
		}

		public FJ UN(string name)
		{
			var converted = this.ConvertPath(name);
			return this.inner.UN(converted);
		}

		public void BN(string name, FJ info)
		{
			var converted = this.ConvertPath(name);
			this.inner.BN(converted, info);
		}

		public void GN(string directory, string file)
		{
			var cd = this.ConvertPath(directory);
			var cf = this.ConvertPath(file);

			this.inner.GN(cd, cf);
		}

		public void PN(string source, string target)
		{
			var cs = this.ConvertPath(source);
			var ct = this.ConvertPath(target);

			this.inner.PN(cs, ct);
		}

		public YJ EN()
		{
			return this.inner.EN();
		}

		/// <summary>
		/// Only the UN value of the YT.MN result is passed on as the converted path.
		/// </summary>
		private string ConvertPath(string original)
		{
			return YT.MN(original, this.rootPath).UN;
		}
	}
}
