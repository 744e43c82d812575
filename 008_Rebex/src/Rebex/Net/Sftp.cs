/*
 * Connects an Sftp session to a generic batch transfer engine. The base class drives the
 * traversal, and the overrides in qiqfi list remote directories, look up single items, create and
 * delete remote entries, and upload or download files through the owning Sftp instance, passing
 * the same operation context to each call. Most ProtocolError SftpExceptions are rewrapped in
 * zdfgy with a message naming the path, and other statuses propagate unchanged. The remaining
 * types are a file set with a fixed "/" separator and small records for file reads, one of which
 * checks that read responses arrive in the order the reads were issued.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Net
{
	public partial class Sftp : NetworkSession, IFtp, IDisposable
	{
		/// <summary>
		/// Function taking one TSource and returning TResult; the out modifier lets a delegate that
		/// returns a derived type be used where one returning a base type is expected.
		/// </summary>
		private delegate TResult ksoia<out TResult, TSource>(TSource source);

		private enum nomvi : int
		{
			ajjpr = 0,
			hhpxg = 1,
			cjjok = 2,
			uiksz = 3,
			qzrvq = 4,
			acvcx = 5,
			jmfmq = 6,
			oghyu = 7,
			gojhp = 8,
			pawal = 9,
			wffjf = 10,
			wrgtv = 11,
			mxqow = 12,
			iekyv = 13,
			bxfnh = 14,
			aeuzg = 15,
			emdzr = 16,
			ujueu = 17,
			eetzr = 18,
			cumwk = 19,
			itczr = 20,
			fkdqz = 21,
			pjjcf = 22,
			tzfmk = 23,
			egzpl = 24,
			hvmzw = 25,
			ardkn = 26,
			qznwp = 27,
			shrwt = 28,
			qpwhu = 29,
			lqeba = 30,
			dfacv = 31,
			cqrja = 32,
			uqqsh = 33,
			ydvut = 34,
			nwsns = 35,
		}
	}
}
namespace sjqkt
{
	internal class kmnaf : bcpcd
	{
		/// <summary>
		/// Stays null when the FileSet constructor is used, so jretc then returns null.
		/// </summary>
		private char[] specialChars;

		protected override char[] jretc => specialChars;

		protected override string fisrl => "/";

		public kmnaf(FileSet fileSet)
			: base(fileSet)
		{
		}

		/// <summary>
		/// Passes null to the base, configures it through assgl, and then turns off case
		/// sensitivity, so later pattern matching ignores letter case.
		/// </summary>
		public kmnaf(char[] chars, string path, TraversalMode mode, TransferAction action)
			: base(null)
		{
			specialChars = chars;
			assgl(path, mode, action);
			oxxze.IsCaseSensitive = false;
		}
	}
	internal class qiqfi : gcvjy
	{
		private Sftp sftp;

		private rxtkc operation;

		private char remoteSeparator;

		/// <summary>
		/// Set to true only by jhxsf and never reset, so idaau reports true for the rest of this
		/// instance's life.
		/// </summary>
		private bool findOnly;

		private char[] invalidChars;

		protected override bool idaau => findOnly;

		protected override char beize => '/';

		protected override char rtwaj => remoteSeparator;

		protected override char[] icuec
		{
			get
			{
				// Built on first access and cached. It copies Sftp.toahg and then appends '*',
				// '?', ':' and '/', plus the remote separator when it differs from '/'. With a
				// three-entry toahg and a Windows server the array has 8 entries (3 copied, then *
				// ? : / \); with any other server type it has 7.
				if (invalidChars == null)
				{
					int count = Sftp.toahg.Length;
					invalidChars = new char[count + ((beize != rtwaj) ? 5 : 4)];
					Array.Copy(Sftp.toahg, 0, invalidChars, 0, count);
					invalidChars[count] = '*';
					invalidChars[count + 1] = '?';
					invalidChars[count + 2] = ':';
					invalidChars[count + 3] = beize;
					if (beize != rtwaj)
					{
						invalidChars[count + 4] = rtwaj;
					}
				}
				return invalidChars;
			}
		}

		protected override bool qnexs => true;

		/// <summary>
		/// Read from Settings on every access, so a settings change takes effect during a running
		/// batch.
		/// </summary>
		protected override TimeComparisonGranularity xywit => sftp.Settings.TimeComparisonGranularity;

		protected override bool mmdim => sftp.Settings.RecheckItemExistence;

		public qiqfi(Sftp owner, rxtkc context)
		{
			sftp = owner;
			operation = context;
			// ServerType is read once here, so the separator is fixed for this instance's
			// lifetime.
			remoteSeparator = ((sftp.ServerType == SftpServerType.Windows) ? '\\' : '/');
		}

		public void izlor(TransferAction action, bcpcd fileSet, string target, TransferMethod method, MoveMode moveMode, LinkProcessingMode linkMode, ActionOnExistingFiles existingFiles)
		{
			tgdfv(action, fileSet, target, method, moveMode, linkMode, existingFiles, null);
		}

		/// <summary>
		/// Runs the engine in Find mode with Copy and ThrowException, then builds the result from
		/// vizru. For a link entry, the collection gets the lltmb item in place of the entry's own
		/// item.
		/// </summary>
		public SftpItemCollection jhxsf(bcpcd fileSet, LinkProcessingMode linkMode)
		{
			findOnly = true;
			tgdfv(TransferAction.Find, fileSet, null, TransferMethod.Copy, default(MoveMode), linkMode, ActionOnExistingFiles.ThrowException, null);
			SftpItemCollection items = new SftpItemCollection();
			items.UsePath = true;
			// Walks from the last entry to the first, so the returned collection is in reverse
			// vizru order.
			for (int index = vizru.Count - 1; index >= 0; index--)
			{
				jzihk entry = vizru[index].Item;
				SftpItem item = ((!entry.IsLink) ? (entry.Item as SftpItem) : (entry.lltmb as SftpItem));
				items.Add(item);
			}
			return items;
		}

		protected override bool qmvcn()
		{
			return sftp.State == SftpState.Ready;
		}

		protected override string cklav(string path)
		{
			return sftp.qbuhr(path, true);
		}

		protected override void gvwhs()
		{
			// Polled by the engine; once the operation's abort flag is set, the next check throws
			// OperationAborted.
			if (operation.zupef)
			{
				throw new SftpException("The operation was aborted.", null, SftpExceptionStatus.OperationAborted);
			}
		}

		protected override Exception cqjwy(Exception error)
		{
			// Returns a new exception only when the inner exception is an aborted SftpException.
			// Null input and every other error give null.
			if (error == null)
			{
				return null;
			}
			if (error.InnerException is SftpException { Status: SftpExceptionStatus.OperationAborted } inner)
			{
				return new SftpException(inner);
			}
			return null;
		}

		protected override bool cxsxy(jzihk source, jzihk target)
		{
			return sftp.mcunr(source.Path, target.Path, (message, inner) => new zdfgy(message, inner), operation);
		}

		protected override ChecksumAlgorithm vbafw => sftp.pokie;

		protected override void ulhgw(string format, params object[] args)
		{
			sftp.dkyzf(LogLevel.Debug, "Batch", format, args);
		}

		protected override jzihk vweqt(string path, bool link, jzihk parent)
		{
			return GetItem(path, parent, link, true);
		}

		protected override jzihk cwuxn(string path, jzihk parent)
		{
			return GetItem(path, parent, false, false);
		}

		private jzihk GetItem(string path, jzihk parent, bool link, bool extendPath)
		{
			try
			{
				// Trailing xsquc characters are removed. A path made only of them, for example
				// "/", trims to "" and is then restored to "/", so a root path is never sent as an
				// empty string.
				string trimmed = path.TrimEnd(xsquc);
				if (trimmed.Length == 0)
				{
					trimmed = path;
				}
				SftpItem item = sftp.cvcoq(trimmed, link, extendPath, true, false, operation);
				// A null result from cvcoq means the item was not found, and null is passed on to
				// the engine.
				if (item == null)
				{
					return null;
				}
				string itemPath = xyngk(parent, item.Name);
				item.kyfyu(path, itemPath);
				return new jzihk(item, itemPath, path);
			}
			catch (SftpException ex)
			{
				// Only ProtocolError is rewrapped; other statuses, such as aborts, are rethrown
				// with their original stack.
				if (ex.Status == SftpExceptionStatus.ProtocolError)
				{
					throw new zdfgy(ex);
				}
				throw;
			}
		}

		protected override int ijrsu(pnstg directory, bool addItems)
		{
			SftpItemCollection items;
			string pathToList;
			Regex filterRegexPattern;
			try
			{
				// "." is sent to exkqu as null.
				if (directory.vkydk == ".")
				{
					pathToList = null;
				}
				else
				{
					pathToList = directory.vkydk;
				}
				// exkqu can rewrite the path and returns a regex filter that nmhzm applies to the
				// listing.
				pathToList = sftp.exkqu(pathToList, out filterRegexPattern);
				items = sftp.nmhzm(pathToList, filterRegexPattern, operation, ucbaw);
			}
			catch (SftpException ex2)
			{
				if (ex2.Status == SftpExceptionStatus.ProtocolError)
				{
					throw new zdfgy(okgsh.ilohu("Error when retrieving items from a remote directory ('{0}'). {1}", directory.vkydk, ex2.Message), ex2);
				}
				throw;
			}
			// With addItems false the listing is only counted. The return value is the full
			// listing size, including items the filter below skips.
			if (addItems)
			{
				for (int i = 0; i < items.Count; i++)
				{
					SftpItem item = items[i];
					hajxm(directory.vkydk, item.Name, out var path, out var itemPath);
					// An item is added when twiij rejects it or when it matches the directory's
					// file set in MatchDirectory mode.
					if (!twiij(item, true) || directory.phevi.mhqoe(path, wansf, FileSetMatchMode.MatchDirectory))
					{
						item.kyfyu(path, itemPath);
						crauo(directory, new jzihk(item, itemPath, path));
					}
				}
			}
			return items.Count;
		}

		protected override Exception wogkq(string message)
		{
			return new SftpException(message, SftpExceptionStatus.OperationFailure);
		}

		protected override Exception viwuk(string message, Exception error, TransferProblemType problem)
		{
			SftpException result;
			// An aborted problem always gets the OperationAborted status. Otherwise the status of
			// an SftpException is kept, and any other error becomes ProtocolError. gsdst then
			// attaches the problem type and two values from ucbaw.
			if (error is SftpException ex)
			{
				result = new SftpException(ex, message, (problem == TransferProblemType.OperationAborted) ? SftpExceptionStatus.OperationAborted : ex.Status);
			}
			else
			{
				result = new SftpException(message, error, (problem == TransferProblemType.OperationAborted) ? SftpExceptionStatus.OperationAborted : SftpExceptionStatus.ProtocolError);
			}
			result.gsdst(problem, ucbaw.vgaqj, ucbaw.vmkfm);
			return result;
		}

		protected override void xizei(string path)
		{
			try
			{
				sftp.CreateDirectory(path);
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError)
				{
					throw new zdfgy(okgsh.ilohu("Cannot create remote directory ('{0}'). {1}", path, ex.Message), ex);
				}
				throw;
			}
		}

		/// <summary>
		/// A fresh upload uses mode zjzqx and zero offsets.
		/// </summary>
		protected override long wpkzg(jzihk source, jzihk target, string localPath, string remotePath, bool overwrite)
		{
			return Upload(koutm.zjzqx, localPath, remotePath, 0L, 0L);
		}

		protected override long wbron(jzihk source, jzihk target, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			// A resumed upload uses mode qbaoc. vexpb takes the remote offset before the local
			// one, the reverse of this method's parameter order.
			return Upload(koutm.qbaoc, localPath, remotePath, localOffset, remoteOffset);
		}

		private long Upload(koutm mode, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			try
			{
				return sftp.vexpb(mode, operation, remotePath, localPath, remoteOffset, localOffset, -1L, ucbaw);
			}
			catch (IOException ex)
			{
				throw new zdfgy(okgsh.ilohu("Cannot read file ('{0}'). {1}", localPath, ex.Message), ex);
			}
			catch (SftpException ex2)
			{
				if (ex2.Status == SftpExceptionStatus.ProtocolError || ex2.Status == SftpExceptionStatus.OperationFailure)
				{
					throw new zdfgy(okgsh.ilohu("Cannot upload file ('{0}'). {1}", localPath, ex2.Message), ex2);
				}
				throw;
			}
		}

		protected override long xcfat(jzihk source, jzihk target, string remotePath, string localPath, bool overwrite)
		{
			// FileMode.Create makes or truncates the local file and starts at offset 0.
			return Download(FileMode.Create, remotePath, localPath, 0L, 0L);
		}

		protected override long dhfzx(jzihk source, jzihk target, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			// FileMode.Open is used for resumes; in .NET this mode requires the local file to
			// exist already.
			return Download(FileMode.Open, remotePath, localPath, remoteOffset, localOffset);
		}

		private long Download(FileMode mode, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			try
			{
				return sftp.ezgjk(mode, operation, remotePath, localPath, remoteOffset, localOffset, -1L, ucbaw);
			}
			catch (IOException ex)
			{
				throw new zdfgy(okgsh.ilohu("Cannot write file ('{0}'). {1}", localPath, ex.Message), ex);
			}
			catch (SftpException ex2)
			{
				if (ex2.Status == SftpExceptionStatus.ProtocolError || ex2.Status == SftpExceptionStatus.OperationFailure)
				{
					throw new zdfgy(okgsh.ilohu("Cannot download file ('{0}'). {1}", remotePath, ex2.Message), ex2);
				}
				throw;
			}
		}

		protected override void vspyh(jzihk item, string path)
		{
			try
			{
				// Files and links are removed with uvxvr, and everything else with yifwx.
				if (item.IsFile || item.IsLink)
				{
					sftp.uvxvr(operation, path, ucbaw);
				}
				else
				{
					sftp.yifwx(operation, path, ucbaw);
				}
			}
			catch (SftpException ex)
			{
				if (ex.Status == SftpExceptionStatus.ProtocolError)
				{
					throw new zdfgy(okgsh.phdfq("Cannot delete remote {2} ('{0}'). {1}", path, ex.Message, item.IsFile ? "file" : "directory"), ex);
				}
				throw;
			}
		}

		protected override void pmklc(yzqze problem, jzihk source, jzihk target)
		{
			// Runs only when vckhj is set; otherwise the problem keeps its default handling. The
			// handler's reaction and overwrite condition are combined by qapnk.cussq, and the new
			// name is copied before eoruf is called.
			if (sftp.vckhj)
			{
				SftpProblemDetectedEventArgs args = new SftpProblemDetectedEventArgs(problem);
				sftp.zvtxm(args, operation);
				problem.oumjw = qapnk.cussq(args.Reaction, args.OverwriteCondition);
				problem.cwbdl = args.NewName;
				sftp.eoruf(problem, operation);
			}
		}

		protected override void zxead(tnjoy state)
		{
			// The base handling always runs first. The session is then notified, except for the
			// HasPendingFile state.
			base.zxead(state);
			if (sftp.aaxku && state != tnjoy.HasPendingFile)
			{
				sftp.bzyps(state, ucbaw, operation);
			}
		}

		protected override object yrccy => operation.pukwm;

		protected override bool itsnw => sftp.pdejn;

		protected override bool gdslc => sftp.tfejt;

		protected override bool rylai => sftp.hxoul;

		/// <summary>
		/// Each progress callback forwards to the session and adds the operation context.
		/// </summary>
		protected override void jzize(TraversingState state, neeme info)
		{
			sftp.zsoef(state, info, operation);
		}

		protected override void lgzkf(TransferProgressState state, neeme info, long bytes, int count)
		{
			sftp.adupc(state, info, bytes, count, operation);
		}

		protected override void qndfp(DeleteProgressState state, neeme info)
		{
			sftp.zlmwe(state, info, operation);
		}
	}
	/// <summary>
	/// Keeps the given array reference, so zrnvm returns that same array and any change to it is
	/// shared.
	/// </summary>
	internal class coyrc
	{
		private byte[] data;

		public byte[] zrnvm => data;

		public coyrc(byte[] bytes)
		{
			data = bytes;
		}
	}
	/// <summary>
	/// Pairs a stream with a flag recording whether the stream is owned.
	/// </summary>
	internal class yttcz
	{
		public readonly Stream hnxdz;

		public readonly bool wnqvv;

		public int xtgrs;

		public bool szrzp;

		public yttcz(Stream stream, bool ownsStream)
		{
			hnxdz = stream;
			wnqvv = ownsStream;
			// xtgrs starts at -1; szrzp starts false.
			xtgrs = -1;
		}
	}
	/// <summary>
	/// One read of nfalb bytes at offset dznvi from qghkx, chained to the read issued before it.
	/// For the first read that link is null.
	/// </summary>
	internal class bdukv
	{
		public bdukv ebgpt;

		public readonly yttcz qghkx;

		public readonly long dznvi;

		public readonly int nfalb;

		public uint penmy;

		public Exception pkzjr;

		private bool received;

		public bdukv(yttcz file, bdukv previous, long offset, int length)
		{
			qghkx = file;
			ebgpt = previous;
			dznvi = offset;
			nfalb = length;
		}

		/// <summary>
		/// Marks the response as received. It throws if this read already had a response, or if the
		/// previous read has not had one yet. For example, with reads A then B, a response for B
		/// arriving before A's makes B.sdora throw, because B.ebgpt is A and A is not yet received.
		/// </summary>
		internal void sdora()
		{
			if (received)
			{
				throw new SftpException("Read response already received.", SftpExceptionStatus.ServerProtocolViolation);
			}
			if (ebgpt != null && !ebgpt.received)
			{
				throw new SftpException("Read response was out of order.", SftpExceptionStatus.ServerProtocolViolation);
			}
			received = true;
		}
	}
	/// <summary>
	/// Links a request to its read. uotts is the only field that can change after construction.
	/// </summary>
	internal class llssh
	{
		public readonly vqbax pueqq;

		public vqbax uotts;

		public readonly bdukv lounm;

		public llssh(vqbax request, bdukv read)
		{
			pueqq = request;
			lounm = read;
		}
	}
}
