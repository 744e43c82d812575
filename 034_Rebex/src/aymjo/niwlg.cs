/*
 * Adapts the multi-file operations inherited from gbprh to an Ftp client. mpaus and jmvvm start a
 * run through nwcoz. The overrides supply remote path rules, item lookup, directory listing,
 * upload, download, delete and directory creation, and they pass logging, problems and progress on
 * to the client. Remote paths are changed into paths relative to a cached server working directory
 * before each client call. Shared state is the cached working directory and the invalidated flag
 * that sqkku sets, which turns off the shortcut for that directory. FtpExceptions with
 * ProtocolError status are rethrown as doneq.
 */
using System;
using System.IO;
using Rebex;
using Rebex.IO;

using Rebex.Net;

namespace aymjo
{
	internal class niwlg : gbprh
	{
		/// <summary>
		/// Caps the lookups in hgqvb: the pre-increment test lets at most 9 link targets be
		/// followed after the first lookup, so a chain is cut after 10 lookups.
		/// </summary>
		private const int MaxLinkDepth = 10;

		private Ftp client;
		private object userState;

		/// <summary>
		/// Current remote directory (cached).
		/// </summary>
		private string currentDirectory;

		private bool useLegacyPaths;
		/// <summary>
		/// Once sqkku sets this, GetItemInfo stops answering lookups of the cached current
		/// directory locally and asks the server instead.
		/// </summary>
		private bool invalidated;

		/// <summary>
		/// Backslash when the client settings say so; otherwise '/', the same as usorm.
		/// </summary>
		private char alternateSeparator;

		/// <summary>
		/// Set only by jmvvm and reported through xbxhp.
		/// </summary>
		private bool isListing;

		public niwlg(Ftp ftp, object state)
			: base()
		{
			this.client = ftp;
			this.userState = state;
			// Settings are read once here, so later changes to client.Settings do not affect this
			// instance.
			this.useLegacyPaths = this.client.Settings.UseLegacyPaths;
			this.alternateSeparator = this.client.Settings.BackslashIsRemoteDirectorySeparator ? '\\' : '/';
		}

		public void mpaus(TransferAction action, zvfao source, string target, TransferMethod method, MoveMode moveMode, LinkProcessingMode linkMode, ActionOnExistingFiles existingFiles)
		{
			this.nwcoz(action, new vmwgb(source), target, method, moveMode, linkMode, existingFiles, null);
		}

		/// <summary>
		/// Runs a Listing action, then fills a path-aware collection from mwskm, walking it from
		/// the last entry to the first. For link entries the opmnr object is added instead of Item.
		/// </summary>
		public FtpItemCollection jmvvm(zvfao source, LinkProcessingMode linkMode)
		{
			this.isListing = true;
			this.nwcoz(TransferAction.Listing, new vmwgb(source), null, TransferMethod.Copy, MoveMode.All, linkMode, ActionOnExistingFiles.ThrowException, null);
			FtpItemCollection result = new FtpItemCollection();
			result.UsePath = true;
			for (int i = this.mwskm.Count - 1; i >= 0; i--) {
				herdb entry = this.mwskm[i].Item;
				FtpItem item = (entry.IsLink ? (object)entry.opmnr : entry.Item) as FtpItem;
				result.Add(item);
			}
			return result;
		}

		protected override void sqkku()
		{
			base.sqkku();
			this.invalidated = true;
		}

		/// <summary>
		/// Fetches the directory once through xqqkd and caches it. An empty result or one that does
		/// not start with a separator throws; otherwise trailing separators are trimmed, e.g.
		/// "/home/u/" is cached as "/home/u".
		/// </summary>
		private String GetCurrentDirectory()
		{
			if (this.currentDirectory == null) {
				this.currentDirectory = this.client.xqqkd();
				if (String.IsNullOrEmpty(this.currentDirectory)) {
					throw new FtpException("Unable to determine current directory.", FtpExceptionStatus.ServerProtocolViolation);
				}
				if (!this.IsAbsolute(this.currentDirectory)) {
					throw new FtpException("Server reports current directory as a relative path. Multi-file operations cannot be used with this server. Changing directory to an absolute path first could help to solve this problem.", FtpExceptionStatus.ServerProtocolViolation);
				}
				this.currentDirectory = this.TrimTrailingSeparators(this.currentDirectory);
			}
			return this.currentDirectory;
		}

		/// <summary>
		/// Reads only the first character, so the path must be non-empty; callers check this before
		/// calling.
		/// </summary>
		private bool IsAbsolute(String path)
		{
			return path[0] == this.usorm || path[0] == this.jvdjb;
		}

		/// <summary>
		/// A root written as "/" or "//" trims to an empty string and is restored to "/".
		/// </summary>
		private String TrimTrailingSeparators(String path)
		{
			path = path.TrimEnd(new char[] {
				this.usorm,
				this.jvdjb
			});
			if (path.Length == 0) {
				path = this.usorm.ToString();
			}
			return path;
		}

		protected override bool xbxhp {
			get {
				return this.isListing;
			}
		}

		protected override char usorm {
			get {
				return '/';
			}
		}

		protected override char jvdjb {
			get {
				return this.alternateSeparator;
			}
		}

		/// <summary>
		/// Static, so it is built on the first access and then shared: the characters from qgfoe
		/// plus '*', '?', ':' and '/'. jvdjb is appended only when it differs from '/', giving
		/// count+4 or count+5 entries.
		/// </summary>
		private static char[] invalidChars;
		protected override char[] yxzej {
			get {
				if (niwlg.invalidChars == null) {
					int count = Ftp.qgfoe.Length;
					niwlg.invalidChars = new char[count + (this.usorm != this.jvdjb ? 5 : 4)];
					Array.Copy(Ftp.qgfoe, 0, niwlg.invalidChars, 0, count);
					niwlg.invalidChars[count] = '*';
					niwlg.invalidChars[count + 1] = '?';
					niwlg.invalidChars[count + 2] = ':';
					niwlg.invalidChars[count + 3] = this.usorm;
					if (this.usorm != this.jvdjb) {
						niwlg.invalidChars[count + 4] = this.jvdjb;
					}
				}
				return niwlg.invalidChars;
			}
		}

		protected override bool ecqsz {
			get {
				return this.useLegacyPaths;
			}
		}

		protected override bool xugcr {
			get {
				return true;
			}
		}

		protected override TimeComparisonGranularity qfawb {
			get {
				return this.client.Settings.TimeComparisonGranularity;
			}
		}

		protected override ChecksumAlgorithm tseno {
			get {
				return this.client.npczw;
			}
		}

		protected override bool hpinu {
			get {
				return this.client.Settings.RecheckItemExistence;
			}
		}

		protected override bool nteup()
		{
			return this.client.jnyvv;
		}

		/// <summary>
		/// In legacy mode the path goes straight to saynp without using the working directory.
		/// Otherwise an empty path means the working directory, a path starting with one of eexxc
		/// goes through saynp, and any other path is combined with the working directory by ycjig.
		/// </summary>
		protected override string aarsf(String path)
		{
			if (this.ecqsz) {
				return mcfml.saynp(path, this.eexxc, true, true);
			}
			if (path.Length == 0) {
				return this.GetCurrentDirectory();
			}
			if (Array.IndexOf<char>(this.eexxc, path[0]) >= 0) {
				return mcfml.saynp(path, this.eexxc, true, false);
			}
			return mcfml.ycjig(path, this.GetCurrentDirectory(), this.eexxc, true, false);
		}

		/// <summary>
		/// "./a" becomes "a", and "./" becomes "." once the leftover separators are stripped. Any
		/// other path starting with '.', such as ".." or ".cfg", is neither rewritten nor compared
		/// with the working directory. The result always has its trailing separators trimmed.
		/// </summary>
		private String ToRelativePath(String path)
		{
			if (path.Length == 0) {
				return path;
			}
			if (path[0] == '.') {
				if (path.Length > 1 && (path[1] == this.usorm || path[1] == this.jvdjb)) {
					String rest = path.Remove(0, 2).TrimStart(new char[] {
						this.usorm,
						this.jvdjb
					});
					if (rest.Length == 0) {
						path = ".";
					} else {
						path = rest;
					}
				}
			} else {
				String current = this.GetCurrentDirectory();
				// Ordinal prefix match: with current "/home/u", "/home/u/a/b" becomes "a/b". A
				// path equal to the current folder is kept whole, since removing the prefix would
				// leave it empty. The prefix must end at a separator boundary, so "/home/user2"
				// does not match.
				if (path.StartsWith(current, StringComparison.Ordinal)
					&& (path.Length == current.Length
						|| path[current.Length] == this.usorm
						|| path[current.Length] == this.jvdjb
						|| current[current.Length - 1] == this.usorm
						|| current[current.Length - 1] == this.jvdjb)) {
					String relative = path.Remove(0, current.Length).TrimStart(new char[] {
						this.usorm,
						this.jvdjb
					});
					if (relative.Length != 0) {
						path = relative;
					}
				}
			}
			return this.TrimTrailingSeparators(path);
		}

		protected override void fsore()
		{
			this.client.qmury();
		}

		/// <summary>
		/// Returns a new exception only when the inner exception is an FtpException with
		/// OperationAborted status. In every other case, including a null error, it returns null.
		/// </summary>
		protected override Exception unrvw(Exception error)
		{
			if (error == null) {
				return null;
			}
			FtpException inner = error.InnerException as FtpException;
			if (inner != null && inner.Status == FtpExceptionStatus.OperationAborted) {
				return new FtpException(inner);
			}
			return null;
		}

		/// <summary>
		/// The client's ncxkz compares the two paths, using the supplied factory to build doneq
		/// errors.
		/// </summary>
		protected override bool bapvw(herdb first, herdb second)
		{
			return this.client.ncxkz(first.Path, second.Path, (message, inner) => new doneq(message, inner));
		}

		protected override void smjvu(String format, params object[] args)
		{
			this.client.bctxa(LogLevel.Info, "Batch", format, args);
		}

		/// <summary>
		/// An absolute target is returned as is. A relative target replaces the last segment of the
		/// link path: if '/' is in eexxc, link "/a/b/lnk" with target "c" gives "/a/b/c". A link
		/// path with no separator leaves the target unchanged.
		/// </summary>
		private String ResolveLinkTarget(String linkPath, String targetPath)
		{
			if (this.IsAbsolute(targetPath)) {
				return targetPath;
			}
			String trimmed = this.TrimTrailingSeparators(linkPath);
			int index = trimmed.LastIndexOfAny(this.eexxc);
			if (index < 0) {
				return targetPath;
			}
			return trimmed.Substring(0, index + 1) + targetPath;
		}

		/// <summary>
		/// Follows symbolic links hop by hop. Each hop is looked up under the original path and the
		/// first item's name, so the result keeps the caller's path and name. The loop stops on an
		/// empty target, on a link pointing to itself (compared with surrounding separators
		/// trimmed), or at the depth cap; in those cases the returned item may still be a link.
		/// </summary>
		protected override herdb hgqvb(String path, bool mustExist, herdb parent)
		{
			int depth = 0;
			String currentPath = path;
			herdb item = this.GetItemInfo(currentPath, path, null, parent, mustExist);
			while (item != null && item.IsLink && ++depth < MaxLinkDepth) {
				FtpItem ftpItem = (FtpItem)item.Item;
				if (String.IsNullOrEmpty(ftpItem.SymlinkPath)) {
					break;
				}
				String target = this.ResolveLinkTarget(currentPath, ftpItem.SymlinkPath);
				if (currentPath.Trim(this.eexxc).Equals(target.Trim(this.eexxc))) {
					break;
				}
				currentPath = target;
				item = this.GetItemInfo(currentPath, path, item.Name, parent, mustExist);
			}
			// Non-short-circuit &; the item, even null, is returned unless it is null while
			// mustExist is set.
			if (!(item == null & mustExist)) {
				return item;
			}
			throw new FtpException("Item not found or cannot parse response.", FtpExceptionStatus.ProtocolError);
		}

		protected override herdb dkuim(String path, herdb parent)
		{
			return this.GetItemInfo(path, path, null, parent, false);
		}

		/// <summary>
		/// Unless invalidated, the cached working directory is answered by herdb.iojeo without
		/// contacting the server. Other paths go to qicyk in relative form. The item name is the
		/// given name, or tocjc applied to the parent and the server's name. Only ProtocolError
		/// failures are turned into doneq; all other failures propagate.
		/// </summary>
		private herdb GetItemInfo(String path, String originalPath, String name, herdb parent, bool mustExist)
		{
			herdb result;
			try {
				String trimmed = this.TrimTrailingSeparators(path);
				if (!this.invalidated && trimmed.Equals(this.GetCurrentDirectory(), StringComparison.Ordinal)) {
					result = herdb.iojeo(path);
				} else {
					FtpItem ftpItem = this.client.qicyk(this.ToRelativePath(trimmed), mustExist);
					if (ftpItem == null) {
						if (mustExist) {
							throw new FtpException("Item not found or cannot parse response.", FtpExceptionStatus.ProtocolError);
						}
						result = null;
					} else {
						String itemName = name ?? this.tocjc(parent, ftpItem.Name);
						ftpItem.dgdct(originalPath, itemName);
						result = new herdb(ftpItem, itemName, originalPath);
					}
				}
			} catch (FtpException ex) {
				if (ex.Status != FtpExceptionStatus.ProtocolError) {
					throw;
				}
				throw new doneq(ex);
			}
			return result;
		}

		/// <summary>
		/// "." is listed in place. Any other directory is entered with kivke only when its
		/// converted path differs from the cached directory, listed, and then left again. changed
		/// marks the listing step, so a ProtocolError there returns to the cached directory before
		/// doneq is thrown.
		/// </summary>
		protected override int ejfyz(lyero directory, bool countOnly)
		{
			String current = this.GetCurrentDirectory();
			String target;
			bool changed = false;
			FtpItemCollection items;
			try {
				if (directory.dqhhz == ".") {
					items = this.client.aifju(null, smuws);
				} else {
					target = this.ToRelativePath(directory.dqhhz);
					bool needsChange = !target.Equals(current, StringComparison.Ordinal);
					if (needsChange) {
						this.client.kivke(target, true);
					}
					changed = true;
					items = this.client.aifju(null, smuws);
					changed = false;
					if (needsChange) {
						this.client.kivke(current, true);
					}
				}
			} catch (FtpException ex) {
				if (ex.Status != FtpExceptionStatus.ProtocolError) {
					throw;
				}
				if (changed) {
					this.client.kivke(current, true);
				}
				// Failures other than ProtocolError propagate without restoring the directory.
				throw new doneq(yvbhm.fpssw("Error when retrieving items from a remote directory ('{0}'). {1}", directory.dqhhz, ex.Message), ex);
			}
			// With countOnly nothing is queued, but the full server count is still returned.
			if (!countOnly) {
				for (int i = 0; i < items.Count; i++) {
					FtpItem ftpItem = items[i];
					String itemPath;
					String itemName;
					base.vfntn(directory.dqhhz, ftpItem.Name, out itemPath, out itemName);
					// An item is queued when nohyi rejects it or when nltyq fully matches its
					// path; the returned count includes items skipped here.
					if (!this.nohyi(ftpItem, true) || directory.nltyq.nxkzb(itemPath, sspfn, FileSetMatchMode.Full)) {
						ftpItem.dgdct(itemPath, itemName);
						base.wgvcx(directory, new herdb(ftpItem, itemName, itemPath));
						String kind = "Item of an unknown type";
						switch (ftpItem.Type) {
							case FtpItemType.File:
								kind = "File";
								break;
							case FtpItemType.Directory:
								kind = "Directory";
								break;
							case FtpItemType.Symlink:
								kind = "Link";
								break;
						}
						// Arguments are swapped against the format, giving e.g. " - File added for
						// processing ('/x/a.txt')."
						this.smjvu(" - {1} added for processing ('{0}').", new object[] {
							itemPath,
							kind
						});
					}
				}
			}
			return items.Count;
		}

		protected override Exception mjcwx(String message)
		{
			return new FtpException(message, FtpExceptionStatus.OperationFailure);
		}

		/// <summary>
		/// Cancel always gives OperationAborted. Otherwise an FtpException keeps its status and any
		/// other error becomes OperationFailure. ceteo then attaches the problem type and two
		/// values from smuws.
		/// </summary>
		protected override Exception jmddq(String message, Exception error, TransferProblemType problemType)
		{
			FtpException ftpError = error as FtpException;
			FtpException result;
			if (ftpError != null) {
				result = new FtpException(ftpError, message, (problemType == TransferProblemType.Cancel) ? FtpExceptionStatus.OperationAborted : ftpError.Status);
			} else {
				result = new FtpException(message, error, (problemType != TransferProblemType.Cancel) ? FtpExceptionStatus.OperationFailure : FtpExceptionStatus.OperationAborted);
			}
			result.ceteo(problemType, smuws.ssoka, smuws.xoklz);
			return result;
		}

		protected override void khaay(String path)
		{
			try {
				this.client.rawsq(this.ToRelativePath(path));
			} catch (FtpException ex) {
				if (ex.Status != FtpExceptionStatus.ProtocolError) {
					throw;
				}
				throw new doneq(yvbhm.fpssw("Cannot create remote directory ('{0}'). {1}", path, ex.Message), ex);
			}
		}

		/// <summary>
		/// Always starts from offset zero; overwrite is not passed on.
		/// </summary>
		protected override long qieqk(herdb source, herdb target, String sourcePath, String targetPath, bool overwrite)
		{
			return this.bbfzo(source, target, sourcePath, targetPath, 0L, 0L);
		}

		protected override long bbfzo(herdb source, herdb target, String sourcePath, String targetPath, long sourceOffset, long targetOffset)
		{
			long result;
			try {
				// The target is converted to relative form while the local source path is passed
				// unchanged; note that the offsets are given target-first.
				result = this.client.bmuqh(this.client.xptti(), this.ToRelativePath(targetPath), sourcePath, targetOffset, sourceOffset, -1L, smuws).snxui;
			} catch (IOException ex) {
				throw new doneq(yvbhm.fpssw("Cannot read file ('{0}'). {1}", sourcePath, ex.Message), ex);
			} catch (FtpException ex2) {
				// Only OperationFailure and ProtocolError become doneq; any other status, such as
				// an abort, propagates unchanged.
				if (ex2.Status != FtpExceptionStatus.OperationFailure && ex2.Status != FtpExceptionStatus.ProtocolError) {
					throw;
				}
				throw new doneq(yvbhm.fpssw("Cannot upload file ('{0}'). {1}", sourcePath, ex2.Message), ex2);
			}
			return result;
		}

		/// <summary>
		/// overwrite selects FileMode.Create instead of OpenOrCreate; resuming through zvrsl uses
		/// FileMode.Open with the given offsets.
		/// </summary>
		protected override long elwka(herdb source, herdb target, String sourcePath, String targetPath, bool overwrite)
		{
			return this.Download(overwrite ? FileMode.Create : FileMode.OpenOrCreate, sourcePath, targetPath, 0L, 0L);
		}

		protected override long zvrsl(herdb source, herdb target, String sourcePath, String targetPath, long sourceOffset, long targetOffset)
		{
			return this.Download(FileMode.Open, sourcePath, targetPath, sourceOffset, targetOffset);
		}

		private long Download(FileMode mode, String remotePath, String localPath, long sourceOffset, long targetOffset)
		{
			long result;
			try {
				// IOExceptions are reported against the local path, FTP failures against the
				// remote path.
				result = this.client.vgcqw(mode, this.ToRelativePath(remotePath), localPath, sourceOffset, targetOffset, smuws);
			} catch (IOException ex) {
				throw new doneq(yvbhm.fpssw("Cannot write file ('{0}'). {1}", localPath, ex.Message), ex);
			} catch (FtpException ex2) {
				if (ex2.Status != FtpExceptionStatus.OperationFailure && ex2.Status != FtpExceptionStatus.ProtocolError) {
					throw;
				}
				throw new doneq(yvbhm.fpssw("Cannot download file ('{0}'). {1}", remotePath, ex2.Message), ex2);
			}
			return result;
		}

		/// <summary>
		/// Files and links are removed with eufft and everything else with htghp, both through the
		/// relative path.
		/// </summary>
		protected override void czdmw(herdb item, String path)
		{
			try {
				if (item.IsFile || item.IsLink) {
					this.client.eufft(this.ToRelativePath(path), smuws);
				} else {
					this.client.htghp(this.ToRelativePath(path), smuws);
				}
			} catch (FtpException ex) {
				if (ex.Status != FtpExceptionStatus.ProtocolError) {
					throw;
				}
				throw new doneq(yvbhm.ezcuh("Cannot delete remote {2} ('{0}'). {1}", path, ex.Message, item.IsFile ? "file" : "directory"), ex);
			}
		}

		/// <summary>
		/// Runs only when rnbkw is set. The problem goes out as event args through irvhf, the
		/// handler's reaction, overwrite condition and new name are written back onto the problem,
		/// and cledh is called last. When rnbkw is false the problem is left unchanged.
		/// </summary>
		protected override void mnsjd(lguip problem, herdb source, herdb target)
		{
			if (this.client.rnbkw) {
				FtpProblemDetectedEventArgs args = new FtpProblemDetectedEventArgs(eptox.okqio(problem));
				this.client.irvhf(args);
				problem.vegqi = eptox.jnrvy(args.Reaction, args.OverwriteCondition);
				problem.gcuqr = args.NewName;
				this.client.cledh(problem);
			}
		}

		/// <summary>
		/// The base handling always runs first; the client is told only when obhvu is set and kind
		/// is not 20.
		/// </summary>
		protected override void xqnnq(nyonl kind)
		{
			base.xqnnq(kind);
			if (this.client.obhvu && kind != (nyonl)20) {
				this.client.xqicz(kind, smuws);
			}
		}

		protected override Object jqnrz {
			get {
				return this.userState;
			}
		}

		protected override bool mijtq {
			get {
				return this.client.guslf;
			}
		}

		protected override bool ydsbb {
			get {
				return this.client.ahypp;
			}
		}

		protected override bool hvxep {
			get {
				return this.client.tynik;
			}
		}

		/// <summary>
		/// Each of these three methods wraps the raw data in the matching event args and passes it
		/// to the client.
		/// </summary>
		protected override void hhpey(Object data)
		{
			this.client.shigo(new FtpTraversingEventArgs(data));
		}

		protected override void yhbgw(Object data)
		{
			this.client.oqvjo(new FtpTransferProgressChangedEventArgs(data));
		}

		protected override void kavbs(Object data)
		{
			this.client.jkrhc(new FtpDeleteProgressChangedEventArgs(data));
		}
	}
}
