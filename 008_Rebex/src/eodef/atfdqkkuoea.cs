/*
 * Runs SCP and SFTP batch transfers by filling in the hooks of the ouqjf base class, whose fgvnt
 * method walks the items and calls back into these subclasses. tlkun supports only uploads over an
 * SCP channel. It opens and closes remote directories one level at a time, and a stack tracks
 * which levels are still open. ayugb is a file set built from a path or mask, using the given
 * remote separators and case-insensitive matching. smfpt uses an Sftp client for upload, download,
 * find, delete and checksum comparison, and wraps ProtocolError failures in avgxs with a message
 * naming the path.
 */
namespace eodef {
	using System;
	using System.IO;
	using System.Text.RegularExpressions;
	using Rebex;
	using Rebex.IO;
	using Rebex.Net;
	
	class tlkun : ouqjf {
		private readonly Scp scp;
		private readonly kbyha channel;
		/// <summary>
		/// Holds the parent path saved before each BeginDirectory is sent; each Pop in
		/// LeaveDirectory matches one EndDirectory on the channel.
		/// </summary>
		private readonly System.Collections.Generic.Stack<string> directoryStack;
		private yvuuv context;
		
		/// <summary>
		/// Remote path of the directory open on the channel, always ending in "/", so entering "a"
		/// from "/" gives "/a/".
		/// </summary>
		private string currentDirectory;
		private string remoteBaseDirectory;
		
		public tlkun(Scp scp, kbyha channel, yvuuv context) {
			this.scp = scp;
			this.channel = channel;
			this.context = context;
			
			directoryStack = new System.Collections.Generic.Stack<string>();
			currentDirectory = "/";
		}
		
		/// <summary>
		/// The base walk runs with "/" as its target root; remoteBaseDirectory is kept here and
		/// joined only where maazy builds paths for reported or sent names.
		/// </summary>
		public void jgoms(string localItem, string remoteBaseDirectory) {
			this.remoteBaseDirectory = remoteBaseDirectory;

			// When the ucmph.dwbdg check on the local item passes and the workaround setting is
			// on, an extra "." level is opened first; it is pushed like any other level, so the
			// closing loop ends it too.
			if (ucmph.dwbdg(localItem) && scp.Settings.EnablePutFilesRemotePathWorkaround) {
				// save original directory and create a subdirectory in it
				directoryStack.Push(currentDirectory);
				EnterDirectory(".");
			}

			fgvnt(TransferAction.Put, new mbxbo(new yqwxw(localItem)), "/", TransferMethod.Copy, MoveMode.Never, LinkProcessingMode.Copy, ActionOnExistingFiles.ActionNotSpecified, null);
			
			// go to the original directory
			while (directoryStack.Count > 0) {
				LeaveDirectory();
			}
		}
		
		protected override string svvvd(string path) {
			return tvmcc.mquhy(path, ezydn, true, true);
		}
		
		/// <summary>
		/// Returns null for every path, so the base walk never gets an existing target item from
		/// this class.
		/// </summary>
		protected override helri iwmvs(string path, helri parent) {
			return null;
		}
		
		/// <summary>
		/// EndDirectory is sent before the Pop; Stack.Pop throws InvalidOperationException if
		/// nothing was pushed.
		/// </summary>
		private void LeaveDirectory() {
			SendEndDirectory();
			currentDirectory = directoryStack.Pop();
		}
		
		private void EnterDirectory(string name) {
			// Sends BeginDirectory with mode "0755", size 0 and the name, then blocks for the
			// reply; any nonzero status byte becomes a protocol error, so each message is
			// acknowledged before the next one is sent.
			channel.ucfgw(new gvlqr(dsslu.BeginDirectory, "0755", 0L, name));
			var response = channel.dgyai();
			if ((byte) response.artrc != 0)
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
		}
		
		private void SendEndDirectory() {
			channel.ucfgw(new gvlqr(dsslu.EndDirectory));
			var response = channel.dgyai();
			if ((byte) response.artrc != 0)
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
		}
		
		/// <summary>
		/// Closes open levels until path begins with currentDirectory, then opens dirName under it.
		/// Example: with currentDirectory "/a/b/" and path "/a/c", one LeaveDirectory restores
		/// "/a/", which matches; "/a/" is pushed, currentDirectory becomes "/a/c/" and
		/// BeginDirectory "c" is sent. Because currentDirectory ends in "/", "/a/bc" does not count
		/// as being inside "/a/b/".
		/// </summary>
		protected override void hztph(string path) {
			string dirName = Path.GetFileName(path);

			while (!path.StartsWith(currentDirectory, StringComparison.Ordinal))
				LeaveDirectory();

			// save the original directory and create a new subdirectory in it
			directoryStack.Push(currentDirectory);

			currentDirectory = currentDirectory + dirName + "/";

			EnterDirectory(dirName);
		}
		
		/// <summary>
		/// Sends one file: the local stream's Length is sent as the size and the target's file name
		/// as the entry name. The stream is disposed once channel.imxlm returns, and its long
		/// result is passed back.
		/// </summary>
		protected override long kvfbz(helri sourceItem, helri targetItem, string sourcePath, string targetPath, bool flag) {
			string fileName = Path.GetFileName(targetPath);

			using (Stream fileStream = ucmph.fzypp(sourcePath)) {
				return channel.imxlm(sourcePath, maazy(remoteBaseDirectory, targetPath, false), fileName, fileStream, fileStream.Length);
			}
		}
		
		protected override bool xtyxi { get { return false; } }
		protected override bool bwvvm { get { return false; } }
		protected override char uqmda { get { return '/'; } }
		protected override char lcxuo { get { return '/'; } }
		/// <summary>
		/// A single shared empty array, so no character in a name is treated as invalid.
		/// </summary>
		private readonly char[] noInvalidChars = new char[0];
		protected override char[] qpoby { get { return noInvalidChars; } }
		protected override bool nzoja() { return true; }
		protected override object hpqfd { get { return null; } }
		protected override bool uklnt { get { return false; } }
		protected override bool wrmab { get { return false; } }
		protected override bool xetya { get { return false; } }
		/// <summary>
		/// The three state hooks are not supported for SCP and throw whenever they are called.
		/// </summary>
		protected override void mfhvf(object state) { throw new NotSupportedException(); }
		protected override void afkij(object state) { throw new NotSupportedException(); }
		protected override void hkqqy(object state) { throw new NotSupportedException(); }
		
		/// <summary>
		/// The base handler runs first. The five listed operations are reported through scp.qsobr
		/// as Uploading, but only while scp.ddkjb is false; other operations are not reported. A
		/// missing LastWriteTime is sent as DateTime.MinValue.
		/// </summary>
		protected override void yptxv(zmgea operation) {
			base.yptxv(operation);
			if (!scp.ddkjb) {
				var transferOperation = (ScpBatchTransferOperation) operation;
				
				switch (transferOperation) {
					case ScpBatchTransferOperation.FileProcessingStarted:
					case ScpBatchTransferOperation.FileTransferStarting:
					case ScpBatchTransferOperation.FileTransferred:
					case ScpBatchTransferOperation.DirectoryProcessingStarted:
					case ScpBatchTransferOperation.DirectoryCreated:
						scp.qsobr(ScpTransferState.Uploading, transferOperation, maazy(remoteBaseDirectory, beeup.xvglj, false), beeup.fpfbr, beeup.Item.Length, beeup.Item.LastWriteTime.HasValue ? beeup.Item.LastWriteTime.Value : DateTime.MinValue, beeup.bbriy, beeup.fgtkk, beeup.popoo, context);
						break;
				}
			}
		}
		
		protected override void fydvc(tefpn problem, helri sourceItem, helri targetItem) {}
		
		protected override void folsg() {}
		/// <summary>
		/// Every failure becomes an ScpException with status OperationFailure; issfw passes on only
		/// the message.
		/// </summary>
		protected override Exception ogzbq(Exception exception) { return new ScpException(exception.Message, exception, ScpExceptionStatus.OperationFailure); }
		protected override Exception fnwcs(string message) { return new ScpException(message, ScpExceptionStatus.OperationFailure); }
		protected override Exception issfw(string message, Exception innerException, TransferProblemType problemType) { return new ScpException(message, ScpExceptionStatus.OperationFailure); }
		/// <summary>
		/// The remaining copy, download, delete, lookup and listing hooks throw
		/// NotSupportedException, so uploading new files through kvfbz is the only transfer path.
		/// </summary>
		protected override long kdfhq(helri sourceItem, helri targetItem, string sourcePath, string targetPath, long sourceOffset, long targetOffset) { throw new NotSupportedException(); }
		protected override long ddupk(helri sourceItem, helri targetItem, string sourcePath, string targetPath, bool flag) { throw new NotSupportedException(); }
		protected override long uakcj(helri sourceItem, helri targetItem, string sourcePath, string targetPath, long sourceOffset, long targetOffset) { throw new NotSupportedException(); }
		protected override void dpluo(helri item, string path) { throw new NotSupportedException(); }
		protected override helri drdpq(string path, bool flag, helri parent) { throw new NotSupportedException(); }
		protected override int yhrpo(altwy directory, bool enumerate) { throw new NotSupportedException(); }
	}
	
	class ayugb : oldhc {
		private char[] remoteSeparators;
		
		public ayugb(FileSet set) : base(set) {
		}
		
		/// <summary>
		/// The separators are stored before ocnze runs, because alsyc returns this field and it
		/// would still be null before this line; the first constructor never sets it.
		/// </summary>
		public ayugb(char[] remoteDirectorySeparators, string pathOrMask, TraversalMode traversalMode, TransferAction action, bool fromOldApi) : base(fromOldApi) {
			remoteSeparators = remoteDirectorySeparators;

			ocnze(pathOrMask, traversalMode, action);

			poscs.IsCaseSensitive = false;
		}

		protected override char[] alsyc { get { return remoteSeparators; } }
		protected override string lmgun { get { return @"/"; } }
	}
	
	class smfpt : ouqjf {
		private Sftp client;
		private yvuuv context;
		
		/// <summary>
		/// Backslash for servers reported as Windows and "/" for all others; used as lcxuo and
		/// added to the invalid characters when it differs from "/".
		/// </summary>
		private char remoteSeparator;
		/// <summary>
		/// Set only by nvsea and never cleared, so once this instance has run a find, jxqsq reports
		/// find mode for any later call on it too.
		/// </summary>
		private bool findOnly;
		private char[] invalidChars;
		/// <summary>
		/// Set once no checksum could be obtained; komkg then returns CRC32 for the rest of this
		/// instance's life.
		/// </summary>
		private bool checksumUnavailable;
		
		public smfpt(Sftp sftp, yvuuv context) {
			client = sftp;
			this.context = context;

			remoteSeparator = client.ServerType == SftpServerType.Windows ? '\\' : '/';
		}
		
		public void tpgwr(TransferAction action, oldhc fileSet, string targetPath, TransferMethod method, MoveMode moveMode, LinkProcessingMode linkProcessingMode, ActionOnExistingFiles actionOnExistingFiles) {
			fgvnt(action, new mbxbo(fileSet), targetPath, method, moveMode, linkProcessingMode, actionOnExistingFiles, null);
		}
		
		/// <summary>
		/// Runs a Find walk with no target, then copies the results from mqiyo in reverse order. A
		/// link contributes its uxlvq item rather than the link itself, cast with "as SftpItem".
		/// </summary>
		public SftpItemCollection nvsea(oldhc fileSet, LinkProcessingMode linkProcessingMode) {
			this.findOnly = true;
			
			fgvnt(TransferAction.Find, new mbxbo(fileSet), null, TransferMethod.Copy, MoveMode.Never, linkProcessingMode, ActionOnExistingFiles.ActionNotSpecified, null);
			SftpItemCollection items = new SftpItemCollection();
			items.UsePath = true;
			for (int i = mqiyo.Count - 1; i >= 0; i--) {
				var found = mqiyo[i].Item;
				var item = (found.IsLink ? found.uxlvq : found.Item) as SftpItem;
				items.Add(item);
			}
			
			return items;
		}
		
		protected override bool jxqsq { get { return findOnly; } }
		protected override char uqmda { get { return '/'; } }
		protected override char lcxuo { get { return remoteSeparator; } }
		
		/// <summary>
		/// Built once on first use: the Sftp.uugvq characters, then '*', '?', ':', '/', and the
		/// remote separator only if it differs. Example: with uugvq of length n, a Windows server
		/// gives n+5 entries ending in '\\', and any other server gives n+4.
		/// </summary>
		protected override char[] qpoby {
			get {
				if (invalidChars == null) {
					int prefixCharCount = Sftp.uugvq.Length;
					invalidChars = new char[prefixCharCount + (uqmda != lcxuo ? 5 : 4)];
					Array.Copy(Sftp.uugvq, 0, invalidChars, 0, prefixCharCount);
					invalidChars[prefixCharCount] = '*';
					invalidChars[prefixCharCount + 1] = '?';
					invalidChars[prefixCharCount + 2] = ':';
					invalidChars[prefixCharCount + 3] = uqmda;
					if (uqmda != lcxuo)
						invalidChars[prefixCharCount + 4] = lcxuo;
				}

				return invalidChars;
			}
		}
		
		protected override bool bwvvm { get { return true; } }
		
		protected override TimeComparisonGranularity jtpkl { get { return client.Settings.TimeComparisonGranularity; } }
		protected override bool fqieq { get { return client.Settings.RecheckItemExistence; } }
		protected override bool nzoja() { return client.State == SftpState.Ready; }
		
		protected override string svvvd(string path) {
			return client.huocc(path, true);
		}
		
		protected override void folsg() {
			if (context.ppgtz)
				throw new SftpException("The operation was aborted.", null, SftpExceptionStatus.OperationAborted);
		}
		
		/// <summary>
		/// Returns a new SftpException only when the inner exception is an SftpException with
		/// status OperationAborted; every other input, null included, gives null.
		/// </summary>
		protected override Exception ogzbq(Exception exception) {
			if (exception == null)
				return null;
			var sftpException = exception.InnerException as SftpException;
			if (sftpException != null && sftpException.Status == SftpExceptionStatus.OperationAborted)
				return new SftpException(sftpException);
			return null;
		}

		/// <summary>
		/// Asks the server for the preferred algorithm's checksum unless that algorithm is CRC32.
		/// If that yields nothing, it asks again with the ghusm.srumz() list. When a value arrives,
		/// the local file is hashed with the same algorithm and the two string forms are compared.
		/// If nothing arrives, checksumUnavailable is set and the remote side is blamed.
		/// FileNotFoundException and SftpException are wrapped in avgxs, with "local" if the
		/// failure came after the remote checksum was obtained; other exceptions pass through
		/// unwrapped.
		/// </summary>
		protected override bool kiuch(helri localItem, helri remoteItem) {
			bool localChecksumClaimed = false;
			Exception exception = null;
			try {
				var checksumAlgorithm = this.komkg;
				Checksum? remoteChecksum = null;
				if (checksumAlgorithm != ChecksumAlgorithm.CRC32) {
					string algorithmName = ghusm.mgwef(checksumAlgorithm);
					remoteChecksum = client.qygrs(new vpleo(remoteItem.Path), new[] { algorithmName }, 0L, 0L, 0, false, context);
				}

				// A Checksum is treated as missing when it has no value or its string form is
				// null.
				if ((remoteChecksum.HasValue ? (string)remoteChecksum.Value : null) == null)
					remoteChecksum = client.qygrs(new vpleo(remoteItem.Path), ghusm.srumz(), 0L, 0L, 0, false, context);

				if ((remoteChecksum.HasValue ? (string)remoteChecksum.Value : null) != null) {
					localChecksumClaimed = true;
					Checksum localChecksum = LocalItem.GetChecksum(localItem.Path, remoteChecksum.Value.Algorithm);
					return (string)localChecksum == (string)remoteChecksum.Value;
				}

				// neither checksumAlgorithm can be calculated locally nor remotely
				checksumUnavailable = true;
			} catch (FileNotFoundException ex) {
				exception = ex;
			} catch (SftpException ex) {
				exception = ex;
			}
			string scope = localChecksumClaimed ? "local" : "remote";
			string path = localChecksumClaimed ? localItem.Path : remoteItem.Path;
			throw new avgxs(xqldh.tzqmh("Cannot calculate checksum of {0} file ('{1}').", new object[] { scope, path }), exception);
		}

		protected override ChecksumAlgorithm komkg { get { return checksumUnavailable ? ChecksumAlgorithm.CRC32 : client.Settings.PreferredChecksumAlgorithm; } }
		protected override void edjal(string format, params object[] args) { client.msrfc(LogLevel.Verbose, "Batch", format, args); }
		
		protected override helri drdpq(string path, bool flag, helri parent) { return GetItem(path, parent, flag, true); }
		protected override helri iwmvs(string path, helri parent) { return GetItem(path, parent, false, false); }

		/// <summary>
		/// Trailing separators are trimmed before the lookup, but a path made only of separators
		/// such as "/" would trim to "", so the original is kept then. A null item from luwvw is
		/// returned as null; otherwise the item gets its full path and a relative path built from
		/// parent by hciyh.
		/// </summary>
		private helri GetItem(string path, helri parent, bool flag, bool mustExist) {
			try {
				string trimmedPath = path.TrimEnd(ezydn);
				if (trimmedPath.Length == 0)
					trimmedPath = path;

				var item = client.luwvw(trimmedPath, flag, mustExist, true, false, context);
				if (item == null)
					return null;

				string relativePath = hciyh(parent, item.Name);
				item.shglb(path, relativePath);

				return new helri(item, relativePath, path);
			} catch (SftpException ex) {
				if (ex.Status == SftpExceptionStatus.ProtocolError)
					throw new avgxs(ex);
				throw;
			}
		}
		
		/// <summary>
		/// "." is sent to sdild as null, and sdild returns the path to list plus a mask for lhoaf.
		/// When enumerate is set, an item is added if juvok rejects it or the set matches its full
		/// path for directory traversal. The count returned is that of the whole listing, whether
		/// or not items were added.
		/// </summary>
		protected override int yhrpo(altwy directory, bool enumerate) {
			SftpItemCollection list;
			string path;
			Regex mask;
			try {
				// "." cannot be listed directly
				string requestedPath = (directory.zhtuy != ".") ? directory.zhtuy : null;
				path = client.sdild(requestedPath, out mask);

				// obtain resource list
				list = client.lhoaf(path, mask, context, beeup);
			} catch (SftpException ex) {
				if (ex.Status == SftpExceptionStatus.ProtocolError) {
					string message = xqldh.tzqmh("Error when retrieving items from a remote directory ('{0}'). {1}", new object[] { directory.zhtuy, ex.Message });
					throw new avgxs(message, ex);
				}
				throw;
			}

			// populate file set (enumerate)
			if (enumerate) {
				for (int i = 0; i < list.Count; i++) {
					var item = list[i];

					string fullPath, relativePath;
					base.kzzhf(directory.zhtuy, item.Name, out fullPath, out relativePath);
					if (!base.juvok(item, true) || directory.wyqhz.ctsjg(fullPath, civad, FileSetMatchMode.TraverseDirectories)) {
						item.shglb(fullPath, relativePath);
						base.gguem(directory, new helri(item, relativePath, fullPath));
					}
				}
			}

			return list.Count;
		}
		
		protected override Exception fnwcs(string message) {
			return new SftpException(message, SftpExceptionStatus.OperationFailure);
		}

		/// <summary>
		/// The status is OperationAborted for a user abort; otherwise it is the inner
		/// SftpException's status, or OperationFailure when there is none. tmsms records the
		/// problem type and the current beeup paths on the result.
		/// </summary>
		protected override Exception issfw(string message, Exception innerException, TransferProblemType problemType) {
			var sftpInnerException = innerException as SftpException;
			SftpException sftpException;
			if (sftpInnerException != null)
				sftpException = new SftpException(sftpInnerException, message, problemType == TransferProblemType.OperationAbortedByUser ? SftpExceptionStatus.OperationAborted : sftpInnerException.Status);
			else
				sftpException = new SftpException(message, innerException, problemType == TransferProblemType.OperationAbortedByUser ? SftpExceptionStatus.OperationAborted : SftpExceptionStatus.OperationFailure);
			sftpException.tmsms(problemType, beeup.xvglj, beeup.fpfbr);
			return sftpException;
		}
		
		protected override void hztph(string path) {
			try {
				client.CreateDirectory(path);
			} catch (SftpException e) {
				if (e.Status == SftpExceptionStatus.ProtocolError)
					throw new avgxs(xqldh.tzqmh("Cannot create remote directory ('{0}'). {1}", new object[] { path, e.Message }), e);

				throw;
			}
		}

		/// <summary>
		/// A new upload uses litzs.sxuia with both offsets 0; the resuming kdfhq uses litzs.fhgms
		/// with the offsets it receives.
		/// </summary>
		protected override long kvfbz(helri sourceItem, helri targetItem, string sourcePath, string targetPath, bool flag) { return Upload(litzs.sxuia, sourcePath, targetPath, 0L, 0L); }
		protected override long kdfhq(helri sourceItem, helri targetItem, string sourcePath, string targetPath, long sourceOffset, long targetOffset) { return Upload(litzs.fhgms, sourcePath, targetPath, sourceOffset, targetOffset); }

		/// <summary>
		/// ztwph takes the target before the source and the target offset before the source offset.
		/// An IOException is reported as a local read failure; SftpException with ProtocolError or
		/// OperationFailure is wrapped, and any other status is rethrown unchanged.
		/// </summary>
		private long Upload(litzs mode, string sourcePath, string targetPath, long sourceOffset, long targetOffset) {
			try {
				return client.ztwph(mode, context, targetPath, sourcePath, targetOffset, sourceOffset, -1, beeup);
			} catch (IOException ex) {
				throw new avgxs(xqldh.tzqmh("Cannot read file ('{0}'). {1}", new object[] { sourcePath, ex.Message }), ex);
			} catch (SftpException ex) {
				if (ex.Status == SftpExceptionStatus.ProtocolError || ex.Status == SftpExceptionStatus.OperationFailure)
					throw new avgxs(xqldh.tzqmh("Cannot upload file ('{0}'). {1}", new object[] { sourcePath, ex.Message }), ex);

				throw;
			}
		}

		/// <summary>
		/// FileMode.Create truncates an existing local file for a fresh download; the resuming
		/// uakcj uses OpenOrCreate, which keeps existing data.
		/// </summary>
		protected override long ddupk(helri sourceItem, helri targetItem, string sourcePath, string targetPath, bool flag) { return Download(FileMode.Create, sourcePath, targetPath, 0L, 0L); }
		protected override long uakcj(helri sourceItem, helri targetItem, string sourcePath, string targetPath, long sourceOffset, long targetOffset) { return Download(FileMode.OpenOrCreate, sourcePath, targetPath, sourceOffset, targetOffset); }

		
		private long Download(FileMode mode, string sourcePath, string targetPath, long sourceOffset, long targetOffset) {
			try {
				return client.comho(mode, context, sourcePath, targetPath, sourceOffset, targetOffset, -1, beeup);
			} catch (IOException ex) {
				throw new avgxs(xqldh.tzqmh("Cannot write file ('{0}'). {1}", new object[] { targetPath, ex.Message }), ex);
			} catch (SftpException ex) {
				if (ex.Status == SftpExceptionStatus.ProtocolError || ex.Status == SftpExceptionStatus.OperationFailure)
					throw new avgxs(xqldh.tzqmh("Cannot download file ('{0}'). {1}", new object[] { sourcePath, ex.Message }), ex);

				throw;
			}
		}

		/// <summary>
		/// Files and links are removed with nzhpe and everything else with wfqxc; only
		/// ProtocolError is wrapped.
		/// </summary>
		protected override void dpluo(helri item, string path) {
			try {
				if (item.IsFile || item.IsLink)
					client.nzhpe(context, path, beeup);
				else
					client.wfqxc(context, path, beeup);

			} catch (SftpException ex) {
				if (ex.Status == SftpExceptionStatus.ProtocolError)
					throw new avgxs(xqldh.tzqmh("Cannot delete remote {2} ('{0}'). {1}", new object[] { path, ex.Message, item.IsFile ? "file" : "directory" }), ex);

				throw;
			}
		}

		/// <summary>
		/// Runs only when client.apwgt is set. The problem is converted to a dictionary and raised
		/// as an event; the handler's reaction, overwrite condition and new name are copied back
		/// into problem before ccxbi is called.
		/// </summary>
		protected override void fydvc(tefpn problem, helri sourceItem, helri targetItem) {
			if (client.apwgt) {
				var args = new SftpProblemDetectedEventArgs((System.Collections.Generic.Dictionary<int, object>)uygqh.ngmmb(problem));
				client.scctx(args, context);
				problem.ufgvs = uygqh.mmfek(args.Reaction, args.OverwriteCondition);
				problem.nnqmf = args.NewName;
				client.ccxbi(problem, context);
			}
		}
		
		protected override void yptxv(zmgea operation) {
			base.yptxv(operation);
			// The base handler always runs; PushingFile is never forwarded to the client.
			if (client.gwndu && operation != zmgea.PushingFile)
				client.scdon(operation, beeup, context);
		}

		protected override object hpqfd { get { return context.qjzek; } }
		protected override bool uklnt { get { return client.ckcqg; } }
		protected override bool wrmab { get { return client.pypmd; } }
		protected override bool xetya { get { return client.sxoio; } }
		protected override void mfhvf(object state) { client.cnkij(state, context); }
		protected override void afkij(object state) { client.ffpxf(state, context); }
		protected override void hkqqy(object state) { client.edeqa(state, context); }
	}
}
