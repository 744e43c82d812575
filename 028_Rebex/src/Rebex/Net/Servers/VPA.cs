// Written from its caller (the shell session EFM, which takes it when the host gives no file
// system): no file declares VPA. A file system with nothing in it: the root alone, and every
// change refused.
using System;
using Rebex.IO;

namespace Rebex.Net.Servers
{
	internal class VPA : SPA
	{
		private static NPA Denied()
		{
			return new NPA(QPA.M, "Access denied.");
		}

		/// <summary>
		/// The root can be listed, and has no items.
		/// </summary>
		BPA MPA.O(string path, string filter)
		{
			if (path != "/")
				throw Denied();
			return new BPA();
		}

		BPA MPA.C(string path, StorageMode mode, HPA access)
		{
			throw Denied();
		}

		void MPA.T(BPA handle)
		{
		}

		void SPA.T(BPA handle, bool notify)
		{
		}

		JPA MPA.J(BPA handle)
		{
			return null;
		}

		int MPA.Q(BPA handle, byte[] buffer, int offset, int count)
		{
			throw Denied();
		}

		void MPA.N(BPA handle, byte[] buffer, int offset, int count)
		{
			throw Denied();
		}

		long MPA.Z(BPA handle, StorageSeekOrigin origin, long offset)
		{
			throw Denied();
		}

		void MPA.DD(string path)
		{
			throw Denied();
		}

		void MPA.FD(string path)
		{
			throw Denied();
		}

		void MPA.AD(string path)
		{
			throw Denied();
		}

		/// <summary>
		/// Only the root exists, as an empty directory.
		/// </summary>
		JPA MPA.MD(string path)
		{
			if (path != "/")
				return null;
			return new JPA(CPA.Directory, null, "/", 0, null, null, null);
		}

		void MPA.SD(BPA handle, JPA info)
		{
			throw Denied();
		}

		void MPA.SD(string path, JPA info)
		{
			throw Denied();
		}

		void MPA.VD(string path, string newPath)
		{
			throw Denied();
		}

		PPA MPA.RD()
		{
			return new PPA('/', '/', new char[] { '\0', '/' });
		}

		string MPA.UD(string path)
		{
			return path;
		}

		string MPA.XD(string path, string name)
		{
			if (name.StartsWith("/", StringComparison.Ordinal))
				return name;
			return path.TrimEnd('/') + "/" + name;
		}
	}
}
