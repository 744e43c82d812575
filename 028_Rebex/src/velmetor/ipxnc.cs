/*
 * Wraps an inner file system so that each operation a server session performs through it is
 * permission-checked through the server and logged with its outcome. The constructor builds an
 * elgai over the inner file system and root path. Each igmzx method enters the session scope from
 * prbib, calls CheckPermission, delegates to that elgai and logs success or failure in a finally
 * block. Opened directories are wrapped in AuditedDirectory, which filters hidden entries and
 * counts what it returns. AuditedFile and AuditedAsyncFile count bytes moved and report downloads
 * and uploads to the server when closed. The rest declares the enums and interfaces for the
 * logging context, sessions, output and command handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rebex;
using Rebex.IO;

using Rebex.Net.Servers;

namespace velmetor
{
	internal class ipxnc : xxzvb
	{
		private readonly FileServer server;
		private readonly ServerSession session;
		private readonly elgai fileSystem;
		private readonly FileServerUser user;
		private readonly ezvmp context;
		private readonly bool showHiddenItems;
		private readonly FileSystemOperation getInfoOperation;

		public ipxnc(FileServer server, ServerSession session, igmzx innerFileSystem, string rootPath, FileServerUser user, ezvmp context)
		{
			this.server = server;
			this.session = session;
			this.user = user;
			this.context = context;
			// Both settings are read once here, so later changes to server.Settings do not affect
			// an existing instance.
			showHiddenItems = server.Settings.ShowHiddenItems;
			// Item-info requests are authorized as List instead of GetInfo when the setting is on,
			// so a user who cannot list also cannot query item info.
			getInfoOperation = (server.Settings.GetItemInfoRequiresListPermission ? FileSystemOperation.List : FileSystemOperation.GetInfo);
			// The elgai is created inside the session scope that prbib returns, the same scope
			// every operation below enters and disposes around its work.
			using (this.session.prbib())
			{
				fileSystem = new elgai(rootPath, innerFileSystem);
			}
		}

		internal static string dnail(bool success)
		{
			if (!success)
			{
				return "failure";
			}
			return "success";
		}

		/// <summary>
		/// Resolves the path with prhjh and asks server.eptpb whether the operation is allowed. Any
		/// exception from the lookup or the callback is logged and counted as a denial, so a
		/// failing handler never grants access. A denial throws FilesystemException with
		/// NoPermission.
		/// </summary>
		private void CheckPermission(string path, FileSystemOperation operation, FileServerAction action)
		{
			bool allowed;
			try
			{
				gsqvo item = fileSystem.prhjh(path);
				allowed = server.eptpb(session, user, item, operation, action);
			}
			catch (Exception exception)
			{
				context.zjpfa(LogLevel.Error, "Error inside custom event handler: {0}.", exception);
				allowed = false;
			}
			if (!allowed)
			{
				throw new FilesystemException(FilesystemExceptionStatus.NoPermission);
			}
		}

		/// <summary>
		/// Exceptions from the lookup or the server callback are logged and swallowed, so a failed
		/// notification never makes a close fail.
		/// </summary>
		private void NotifyDownloaded(string path, long bytes, bool completed)
		{
			try
			{
				gsqvo item = fileSystem.prhjh(path);
				server.rahyx(session, user, item, bytes, completed);
			}
			catch (Exception exception)
			{
				context.zjpfa(LogLevel.Error, "Error inside custom event handler: {0}.", exception);
			}
		}

		private void NotifyUploaded(string path, long bytes, bool completed)
		{
			try
			{
				gsqvo item = fileSystem.prhjh(path);
				server.ybasl(session, user, item, bytes, completed);
			}
			catch (Exception exception)
			{
				context.zjpfa(LogLevel.Error, "Error inside custom event handler: {0}.", exception);
			}
		}

		/// <summary>
		/// Maps open mode and access to the permission flags to check. For example, access mwrmd
		/// with mode jovca gives Read|Write|Create and newFile true. An access value outside the
		/// three cases leaves the access part at 0. newFile is true for oynob, jovca and kpzpk,
		/// false for ujako, and null for cetfl or any other mode.
		/// </summary>
		private static void GetOpenOperation(yoxvp mode, eeqog access, out FileSystemOperation operation, out bool? newFile)
		{
			operation = (FileSystemOperation)0;
			switch (access)
			{
				case eeqog.onwdr:
					operation = FileSystemOperation.Read;
					break;
				case eeqog.tatwp:
					operation = FileSystemOperation.Write;
					break;
				case eeqog.mwrmd:
					operation = (FileSystemOperation.Read | FileSystemOperation.Write);
					break;
			}
			newFile = null;
			switch (mode)
			{
				case yoxvp.oynob:
					operation |= FileSystemOperation.Create;
					newFile = true;
					break;
				case yoxvp.jovca:
					operation |= (FileSystemOperation.Write | FileSystemOperation.Create);
					newFile = true;
					break;
				case yoxvp.ujako:
					newFile = false;
					break;
				case yoxvp.cetfl:
					operation |= FileSystemOperation.Create;
					break;
				case yoxvp.kpzpk:
					operation |= FileSystemOperation.Write;
					newFile = true;
					break;
			}
		}

		/// <summary>
		/// success is set only after both the permission check and the open return, so the finally
		/// block logs "failure" on a denial or an exception and "success" on the normal return.
		/// </summary>
		argwz igmzx.vwfku(string path, string pattern)
		{
			bool success;
			using (session.prbib())
			{
				success = false;
				try
				{
					CheckPermission(path, FileSystemOperation.List, FileServerAction.OpenDirectory);
					argwz directory = fileSystem.vwfku(path, pattern);
					success = true;
					return new AuditedDirectory(this, directory, path);
				}
				finally
				{
					context.szdrx(LogLevel.Info, "Opening directory '{0}': {1}.", path, dnail(success));
				}
			}
		}

		void igmzx.movqr(string path)
		{
			bool success;
			using (session.prbib())
			{
				success = false;
				try
				{
					CheckPermission(path, FileSystemOperation.Create, FileServerAction.CreateDirectory);
					fileSystem.movqr(path);
					success = true;
				}
				finally
				{
					context.szdrx(LogLevel.Info, "Creating directory '{0}': {1}.", path, dnail(success));
				}
			}
		}

		void igmzx.ggpnw(string path)
		{
			bool success;
			using (session.prbib())
			{
				success = false;
				try
				{
					CheckPermission(path, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);
					fileSystem.ggpnw(path);
					success = true;
				}
				finally
				{
					context.szdrx(LogLevel.Info, "Removing directory '{0}': {1}.", path, dnail(success));
				}
			}
		}

		void igmzx.urwzd(string path)
		{
			bool success;
			using (session.prbib())
			{
				success = false;
				try
				{
					CheckPermission(path, FileSystemOperation.Delete, FileServerAction.DeleteFile);
					fileSystem.urwzd(path);
					success = true;
				}
				finally
				{
					context.szdrx(LogLevel.Info, "Deleting file '{0}': {1}.", path, dnail(success));
				}
			}
		}

		/// <summary>
		/// A null result from the inner call is returned to the caller rather than thrown.
		/// </summary>
		jsqys igmzx.jqqdd(string path)
		{
			jsqys info;
			bool success;
			using (session.prbib())
			{
				info = null;
				success = false;
				try
				{
					CheckPermission(path, getInfoOperation, FileServerAction.GetItemInfo);
					info = fileSystem.jqqdd(path);
					success = true;
					return info;
				}
				finally
				{
					// Gives three outcomes: success with a null info logs "not found", success
					// with an item logs "success", and any exception logs "failure".
					string result = ((!success || info != null) ? dnail(success) : "not found");
					context.szdrx(LogLevel.Info, "Getting item info on '{0}': {1}.", path, result);
				}
			}
		}

		void igmzx.zcxva(string path, jsqys info)
		{
			bool success;
			using (session.prbib())
			{
				success = false;
				try
				{
					CheckPermission(path, FileSystemOperation.Write, FileServerAction.SetItemInfo);
					fileSystem.zcxva(path, info);
					success = true;
				}
				finally
				{
					context.szdrx(LogLevel.Info, "Setting item info on '{0}': {1}.", path, dnail(success));
				}
			}
		}

		void igmzx.fjote(string sourcePath, string targetPath)
		{
			bool success;
			using (session.prbib())
			{
				success = false;
				try
				{
					// The target is checked for Write|Create before the source is checked for
					// Read, so when both would be refused the target's denial is the one thrown.
					CheckPermission(targetPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
					CheckPermission(sourcePath, FileSystemOperation.Read, FileServerAction.OpenFile);
					fileSystem.fjote(sourcePath, targetPath);
					success = true;
				}
				finally
				{
					context.dvxnj(LogLevel.Info, "Copying '{0}' to '{1}': {2}.", sourcePath, targetPath, dnail(success));
				}
			}
		}

		void igmzx.pvktc(string oldPath, string newPath)
		{
			bool success;
			jsqys info;
			using (session.prbib())
			{
				success = false;
				try
				{
					// Permission checks for a rename run only when server.pihwc is true; otherwise
					// the rename goes straight to fileSystem. The type lookup on oldPath is not
					// permission-checked, and a missing item (null info) is treated as a file.
					if (server.pihwc)
					{
						info = fileSystem.jqqdd(oldPath);
						if (info != null && info.iiwvb == ItemType.Directory)
						{
							CheckPermission(newPath, FileSystemOperation.Create, FileServerAction.CreateDirectory);
							CheckPermission(oldPath, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);
						}
						else
						{
							CheckPermission(newPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
							CheckPermission(oldPath, FileSystemOperation.Read | FileSystemOperation.Delete, FileServerAction.DeleteFile);
						}
					}
					fileSystem.pvktc(oldPath, newPath);
					success = true;
				}
				finally
				{
					context.dvxnj(LogLevel.Info, "Renaming '{0}' to '{1}': {2}.", oldPath, newPath, dnail(success));
				}
			}
		}

		/// <summary>
		/// Passes straight through, with no session scope, permission check or logging.
		/// </summary>
		jhwqq igmzx.ybtby()
		{
			return fileSystem.ybtby();
		}

		private IDisposable EnterSession()
		{
			return session.prbib();
		}

		private void Log(LogLevel level, string format, params object[] args)
		{
			context.zsywe(level, format, args);
		}

		/// <summary>
		/// Wraps a synchronous file so reads, writes and seeks run inside the session scope while
		/// bytes are counted. bytesRead stays null until the first read, so a file that was never
		/// read reports no download. One read, even of zero bytes, makes it report.
		/// </summary>
		private class AuditedFile : ythwx, sumon
		{
			private ipxnc owner;
			private readonly ythwx inner;
			private readonly string path;
			private long bytesWritten;
			private long? bytesRead;
			private readonly bool reportUpload;

			public AuditedFile(ipxnc owner, ythwx inner, string path, bool reportUpload)
			{
				this.owner = owner;
				this.inner = inner;
				this.path = path;
				this.reportUpload = reportUpload;
			}

			public int mhyjq(byte[] buffer, int offset, int count)
			{
				int result;
				using (owner.EnterSession())
				{
					count = inner.mhyjq(buffer, offset, count);
					// The first read turns null into its count. For example, reads returning 100
					// and then 0 leave bytesRead at 100.
					bytesRead = bytesRead.GetValueOrDefault() + count;
					result = count;
				}
				return result;
			}

			public void xxydh(byte[] buffer, int offset, int count)
			{
				using (owner.EnterSession())
				{
					inner.xxydh(buffer, offset, count);
					bytesWritten += count;
				}
			}

			public long gjkxn(pyyfg origin, long offset)
			{
				long result;
				using (owner.EnterSession())
				{
					result = inner.gjkxn(origin, offset);
				}
				return result;
			}

			public void dpdqg(jsqys info)
			{
				bool success;
				using (owner.EnterSession())
				{
					success = false;
					try
					{
						((sumon)inner).dpdqg(info);
						success = true;
					}
					finally
					{
						owner.Log(LogLevel.Info, "Setting item info on '{0}': {1}.", path, dnail(success));
					}
				}
			}

			/// <summary>
			/// Closes the inner file inside the session scope and logs the result. If the close
			/// throws, the exception propagates after logging and no notification is sent.
			/// Otherwise notifications go out after the scope is left, with completed set to
			/// !aborted.
			/// </summary>
			public void lwdyx(bool aborted)
			{
				bool success = false;
				try
				{
					using (owner.EnterSession())
					{
						((sumon)inner).lwdyx(aborted);
					}
					success = true;
				}
				finally
				{
					owner.Log(LogLevel.Info, "Closing file '{0}': {1}.", path, dnail(success));
				}
				if (bytesRead.HasValue)
				{
					owner.NotifyDownloaded(path, bytesRead.Value, !aborted);
				}
				// An upload is reported when reportUpload is set or anything was written, so a
				// file opened with reportUpload reports even a 0-byte upload.
				if (reportUpload || bytesWritten > 0)
				{
					owner.NotifyUploaded(path, bytesWritten, !aborted);
				}
			}

			/// <summary>
			/// Passes through without entering the session scope.
			/// </summary>
			public void rtmsn()
			{
				inner.rtmsn();
			}
		}

		/// <summary>
		/// Async counterpart of AuditedFile. Its reads, writes and seeks are not wrapped in the
		/// session scope, but the download and upload notifications after close are.
		/// </summary>
		private class AuditedAsyncFile : afiow, jntcd
		{
			private ipxnc owner;
			private readonly afiow inner;
			private readonly string path;
			private long bytesWritten;
			private long? bytesRead;
			private readonly bool reportUpload;

			public AuditedAsyncFile(ipxnc owner, afiow inner, string path, bool reportUpload)
			{
				this.owner = owner;
				this.inner = inner;
				this.path = path;
				this.reportUpload = reportUpload;
			}

			long afiow.sakpg(pyyfg origin, long offset)
			{
				return inner.sakpg(origin, offset);
			}

			public async adzci<int> emdcu(byte[] buffer, int offset, int count)
			{
				count = await ywxpg.itrch<int>(inner.emdcu(buffer, offset, count), false);
				bytesRead = bytesRead.GetValueOrDefault() + count;
				return count;
			}

			public async sqorl gymdt(byte[] buffer, int offset, int count)
			{
				await ywxpg.wpume(inner.gymdt(buffer, offset, count), false);
				// Counted only after the inner write completes, so a write that faults adds
				// nothing to bytesWritten.
				bytesWritten += count;
			}

			public void dhgjq(jsqys info)
			{
				bool success = false;
				try
				{
					((jntcd)inner).dhgjq(info);
					success = true;
				}
				finally
				{
					owner.Log(LogLevel.Info, "Setting item info on '{0}': {1}.", path, dnail(success));
				}
			}

			/// <summary>
			/// As in the sync version, a failing inner close is logged and rethrown before any
			/// notification is sent.
			/// </summary>
			public async sqorl ldthq(bool aborted)
			{
				bool success = false;
				try
				{
					await ywxpg.wpume(((jntcd)inner).ldthq(aborted), false);
					success = true;
				}
				finally
				{
					owner.Log(LogLevel.Info, "Closing file '{0}': {1}.", path, dnail(success));
				}
				if (bytesRead.HasValue)
				{
					using (owner.EnterSession())
					{
						owner.NotifyDownloaded(path, bytesRead.Value, !aborted);
					}
				}
				// Negation of the sync condition: nothing was written and reportUpload is off, so
				// no upload is reported.
				if (!reportUpload && bytesWritten <= 0)
				{
					return;
				}
				using (owner.EnterSession())
				{
					owner.NotifyUploaded(path, bytesWritten, !aborted);
				}
			}

			public sqorl yolea()
			{
				return inner.yolea();
			}
		}

		/// <summary>
		/// Wraps a directory listing to hide hidden entries when the server setting says so, and to
		/// log the count of entries returned on close.
		/// </summary>
		private class AuditedDirectory : argwz, sumon
		{
			private readonly ipxnc owner;
			private readonly argwz inner;
			private readonly string path;
			private int itemCount;

			public AuditedDirectory(ipxnc owner, argwz inner, string path)
			{
				this.owner = owner;
				this.inner = inner;
				this.path = path;
			}

			public void dpdqg(jsqys info)
			{
				bool success;
				using (owner.EnterSession())
				{
					success = false;
					try
					{
						((sumon)inner).dpdqg(info);
						success = true;
					}
					finally
					{
						owner.Log(LogLevel.Info, "Setting item info on '{0}': {1}.", path, dnail(success));
					}
				}
			}

			/// <summary>
			/// Pulls entries from the inner listing until one passes the hidden filter or the
			/// listing ends with null. Skipped entries do not count toward itemCount.
			/// </summary>
			public jsqys jnhpx()
			{
				bool showHidden = owner.showHiddenItems;
				using (owner.EnterSession())
				{
					jsqys item;
					while (true)
					{
						item = inner.jnhpx();
						if (item == null)
						{
							return null;
						}
						// For example, with showHidden false an entry whose attributes include
						// Hidden is skipped and the loop fetches the next one.
						if (showHidden || ((item.rjdsv & ItemAttributes.Hidden) == 0))
						{
							break;
						}
					}
					itemCount++;
					return item;
				}
			}

			public void lwdyx(bool aborted)
			{
				bool success = false;
				try
				{
					using (owner.EnterSession())
					{
						((sumon)inner).lwdyx(aborted);
					}
					success = true;
				}
				finally
				{
					// Picks the plural from the count: 1 logs "1 item enumerated", while 0 or 3
					// log "items".
					owner.Log(LogLevel.Info, "Closing directory '{0}': {1} ({2} item{3} enumerated).", path, dnail(success), itemCount, ((itemCount == 1) ? "" : "s"));
				}
			}
		}
	}

	/// <summary>
	/// Values run from 1 to 23, then 101 to 105, then 200 and 201. Each member without an explicit
	/// value is one above the member before it.
	/// </summary>
	internal enum brkfv
	{
		bkcrd = 1,
		jeswp,
		csmzh,
		xtoln,
		wmppo,
		emzro,
		sphoe,
		ntkbh,
		cgiuk,
		kjxci,
		lkudx,
		kbzop,
		aprbd,
		lnxbp,
		fqsqk,
		guyum,
		lrhrp,
		npbue,
		sqshz,
		oubqx,
		qqnym,
		nfwol,
		qcyed,
		kjxjd = 101,
		wquel,
		mkact,
		uhbql,
		ueugk,
		sgclv = 200,
		lhgnw
	}

	/// <summary>
	/// A single factory method that takes a session, a command and its arguments and returns a
	/// gdnbe.
	/// </summary>
	internal interface eyrlw
	{
		gdnbe hhndx(pdrpc session, string command, jbwut arguments);
	}

	/// <summary>
	/// ipxnc logs through zjpfa, szdrx, dvxnj and zsywe, which differ only in how many format
	/// arguments they take. ailgv returns the value for a thcai option, or the given default.
	/// </summary>
	internal interface ezvmp
	{
		T ailgv<T>(thcai option, T defaultValue);

		int deimx
		{
			get;
		}

		int evzkp
		{
			get;
		}

		int ycvqq
		{
			get;
		}

		int izmhs
		{
			get;
		}

		int yvoln
		{
			get;
		}

		int cvdpf
		{
			get;
		}

		bool smzsn
		{
			get;
		}

		LogLevel fbpbk
		{
			get;
		}

		xxzvb imyvr();

		string kebpf();

		object ibzcc
		{
			get;
		}

		string irgxw
		{
			get;
		}

		string igaex
		{
			get;
		}

		bool ntmkm(pdrpc session, mwckn output, string command, jbwut arguments, out int exitCode, out gdnbe handler);

		System.Text.Encoding gzcin();

		void mkpny(dfnqo kind, Exception error);

		bool gilwo(LogLevel level);

		void zxdng(LogLevel level, string message);

		void zjpfa(LogLevel level, string format, object arg0);

		void szdrx(LogLevel level, string format, object arg0, object arg1);

		void dvxnj(LogLevel level, string format, object arg0, object arg1, object arg2);

		void zsywe(LogLevel level, string format, params object[] args);
	}

	/// <summary>
	/// Byte-backed enum with values 1 through 5.
	/// </summary>
	internal enum frjnd : byte
	{
		xohbf = 1,
		wgahm,
		wjscz,
		bkioj,
		sghsj
	}

	internal interface gdnbe
	{
		void sjipe();

		sqorl xnpew(fleid token = default(fleid));

		void iozph();

		void ggtlf();

		adzci<int> zhvqe { get; }
	}

	/// <summary>
	/// sqose and lhkjf share the value 8, so they compare equal. unowl is the top bit of the uint.
	/// zyvuq (0x1BD) has the bits of flxol, viwzr, sqose, vculi, tlmbf, ojoih and napar set.
	/// </summary>
	internal enum hwlug : uint
	{
		flxol = 1u,
		ccxrb = 2u,
		viwzr = 4u,
		sqose = 8u,
		lhkjf = 8u,
		vculi = 16u,
		tlmbf = 32u,
		sfwrp = 64u,
		ojoih = 128u,
		napar = 256u,
		xtseg = 512u,
		unowl = 2147483648u,
		zyvuq = 0x1BDu
	}

	/// <summary>
	/// The six dictionaries have no initializers here, so each is null until assigned.
	/// </summary>
	internal class lepsk
	{
		internal static Dictionary<string, int> gtbds;

		internal static Dictionary<string, int> kmovj;

		internal static Dictionary<string, int> wrrod;

		internal static Dictionary<string, int> zzgev;

		internal static Dictionary<string, int> fpwcr;

		internal static Dictionary<string, int> dnxfq;
	}

	/// <summary>
	/// alwsv and neqwe share the value 9, so they compare equal.
	/// </summary>
	internal enum mnmxl : uint
	{
		xpiqj = 0u,
		uxfkm = 1u,
		gzjms = 2u,
		lciyu = 3u,
		svjev = 4u,
		zvegc = 5u,
		pbzsg = 6u,
		igdwa = 7u,
		krkmp = 8u,
		alwsv = 9u,
		neqwe = 9u,
		ywtig = 10u,
		rqvaq = 11u,
		ssoak = 12u,
		axlrd = 13u,
		xltcw = 14u
	}

	/// <summary>
	/// Output target of the type passed to ezvmp.ntmkm.
	/// </summary>
	internal interface mwckn
	{
		void zditg(string format, params object[] args);

		void xnohj(string format, params object[] args);

		void jsszo(object value);

		void coruy(object value);

		void raoal();
	}

	/// <summary>
	/// The type passed to eyrlw.hhndx and ezvmp.ntmkm. kltxb is the only settable property. ecoan
	/// exposes an igmzx, the same interface ipxnc implements.
	/// </summary>
	internal interface pdrpc
	{
		string romtc
		{
			get;
		}

		string knnbp
		{
			get;
		}

		System.Text.Encoding pnozy
		{
			get;
		}

		igmzx ecoan
		{
			get;
		}

		string kltxb
		{
			get;
			set;
		}

		IDictionary<string, string> jqymj
		{
			get;
		}

		bool vxwyz
		{
			get;
		}

		xzbnz uaptt
		{
			get;
		}

		int qppml(gdnbe handler);

		adzci<int> yejjt(gdnbe handler, fleid token = default(fleid));

		bool uoljg(string name);

		bool yshqw
		{
			get;
		}

		Stream nneoj();

		Stream vcqxd();

		Stream xobwn();

		void fgxep(Exception error);

		void jukrp(LogLevel level, string message);
	}

	/// <summary>
	/// gwsiv (0x7F) is all seven single-bit members combined: 1+2+4+8+16+32+64 = 127.
	/// </summary>
	[Flags]
	internal enum repov : uint
	{
		dvtgf = 1u,
		wvpwf = 2u,
		dqpmh = 4u,
		rcsxg = 8u,
		aazvr = 0x10u,
		ipqac = 0x20u,
		wvmwe = 0x40u,
		gwsiv = 0x7F
	}

	/// <summary>
	/// Constants that alias two AuthenticationMethods values.
	/// </summary>
	internal static class snfpi
	{
		public const AuthenticationMethods wbxqx = AuthenticationMethods.Password;

		public const AuthenticationMethods tpcli = AuthenticationMethods.PublicKey;
	}

	/// <summary>
	/// The keys that ezvmp.ailgv accepts, numbered from 1 to 7.
	/// </summary>
	internal enum thcai
	{
		ppclw = 1,
		lvddj,
		pperc,
		cnkzv,
		hkara,
		banco,
		pbmzs
	}

	/// <summary>
	/// Extends igmzx with jdkqx, which opens an afiow from a path and the same yoxvp mode and eeqog
	/// access types that GetOpenOperation maps to permissions.
	/// </summary>
	internal interface xxzvb : igmzx
	{
		afiow jdkqx(string path, yoxvp mode, eeqog access);
	}
}
