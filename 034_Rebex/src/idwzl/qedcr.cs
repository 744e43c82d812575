/*
 * Carries out FTP batch operations for the base engine hvecm by turning its abstract steps into
 * calls on one Ftp session. These steps cover item lookup, directory listing, directory creation,
 * upload, download, delete and progress or problem events. Remote paths are made relative to the
 * server's working directory, which is read once through ftp.agkbt, checked to be absolute and
 * cached. FtpException failures with ProtocolError status are rewrapped as eohoe with a message
 * naming the path, while other statuses are rethrown. brimy reuses the same traversal for plain
 * listings by setting listingOnly before calling mrmrk and then collecting the gathered entries.
 */
using System;
using System.IO;
using System.Diagnostics;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace idwzl
{
	internal class qedcr : hvecm
	{
		private Ftp ftp;
		
		private object syncObject;
		
		/// <summary>
		/// Server working directory, fetched lazily by GetCurrentDirectory and kept with trailing
		/// separators removed.
		/// </summary>
		private String currentDirectory;
		
		private bool useLegacyPaths;

		/// <summary>
		/// Set by ksdvk; once it is set, FindItem stops answering lookups of the working directory
		/// from the cache and queries the server.
		/// </summary>
		private bool directoryInvalidated;

		/// <summary> Character used as path separator for remote paths. </summary>
		private char alternateSeparator;
		
		/// <summary>
		/// Reported through hphnx; only brimy sets it.
		/// </summary>
		private bool listingOnly = false;

		/// <summary>
		/// Maximum number of links followed when resolving an item.
		/// </summary>
		private const int MaxLinkHops = 10;

		public qedcr(Ftp session, object syncRoot)
		{
			ftp = session;
	       	syncObject  = syncRoot;
	       	// Settings are copied here, so later changes to ftp.Settings for legacy paths or
	       	// backslash separators do not reach this instance.
	       	useLegacyPaths = ftp.Settings.UseLegacyPaths;
	        alternateSeparator = ftp.Settings.BackslashIsRemoteDirectorySeparator ? '\\' : '/';
		}
		
		//internal accessor to method
		public void vrkrp(TransferAction ftpRequest, fiqaw ftpFileSet, string localPath, TransferMethod oppositeServerAction, MoveMode ftpMoveMode, LinkProcessingMode ftpLinkHandling, ActionOnExistingFiles actionOnExisting) {
			base.mrmrk(ftpRequest, ftpFileSet, localPath, oppositeServerAction, ftpMoveMode, ftpLinkHandling, actionOnExisting, null);
		}
		
		
		/// <summary>
		/// Lists items from remote directory.
		/// </summary>
		/// <param name="fileSet">Files to process determined by FileSet</param>
		/// <param name="ftpLinkHandling">How to handle the processing of links.</param>
		public FtpItemCollection brimy(fiqaw fileSet, LinkProcessingMode ftpLinkHandling) {
			
			// Must be set before mrmrk runs so that hphnx reports a listing during the traversal.
			listingOnly = true;

			this.mrmrk(TransferAction.List, fileSet, null, TransferMethod.Copy, MoveMode.NoMove, ftpLinkHandling, ActionOnExistingFiles.ThrowException, null);
			
			FtpItemCollection ftpItemCollection = new FtpItemCollection();
			ftpItemCollection.UsePath = true;
			
			// Walks the collected entries from last to first; for links the entry's lircw is added
			// instead of its Item.
			for (int i = zavmy.Count - 1; i >= 0; i--) {
				tbuhz entry = zavmy[i].Item;
				FtpItem item = ((entry.IsLink) ? entry.lircw : entry.Item) as FtpItem;
				ftpItemCollection.Add(item);
			}
			
			return ftpItemCollection;
		}

		/// <summary>
		/// Marks current working directory on remote server to be updated before next usage.
		/// </summary>
		protected override void ksdvk() {
			base.ksdvk();
			// Only flags the cache as stale; currentDirectory keeps its value, and FindItem checks
			// this flag.
			directoryInvalidated = true;
		}

		/// <summary>
		/// Gets current remote path.
		/// </summary>
		private String GetCurrentDirectory()
		{
			if (currentDirectory == null)
			{
				currentDirectory = ftp.agkbt();

				// An empty reply or a relative path would make every later path translation
				// unreliable, so both are rejected as protocol violations.
				if (String.IsNullOrEmpty(currentDirectory))
					throw new FtpException("Unable to determine current directory.", FtpExceptionStatus.ServerProtocolViolation);

				if (!IsAbsolute(currentDirectory))
					throw new FtpException(
					    "Server reports current directory as a relative path. Multi-file operations cannot be " +
					    "used with this server. Changing directory to an absolute path first could help to solve this problem.",
					    FtpExceptionStatus.ServerProtocolViolation);

				currentDirectory = TrimEndSeparators(currentDirectory);
			}

			return currentDirectory;
		}

		private bool IsAbsolute(string path)
		{
			// Callers pass non-empty paths; the first character is tested against both separators.
			return path[0] == ckqpe || path[0] == izaou;
		}

		private string TrimEndSeparators(string path)
		{
            // Removes every trailing separator; a path made only of separators, such as '///',
            // becomes '/'.
            path = path.TrimEnd(ckqpe, izaou);

			if (path.Length == 0)
				path = ckqpe.ToString();

			return path;
		}

		/// <summary>
		/// Gets a value indicating whether a remote listing is being performed.
		/// </summary>
		protected override bool hphnx {
			get{return listingOnly;}
		}

		/// <summary>
		/// Directory separator used in remote paths.
		/// </summary>
		protected override char ckqpe {
			get{return '/';}
		}

		/// <summary>
		/// Alternative directory separator used in remote paths.
		/// </summary>
		protected override char izaou {
			get{return alternateSeparator;}
		}

		private static char[] invalidChars;

		/// <summary>
		/// Invalid characters for Ftp Server.
		/// </summary>
		protected override char[] cwkdx {
			get {
				// Built once and shared by all instances. It holds the session's twksr characters
				// followed by '*', '?', ':', '/' and, when it differs, the alternate separator, so
				// its size is the twksr length plus four or five.
				if (invalidChars == null) {
					int _len = Ftp.twksr.Length;
					invalidChars = new char[_len + ((ckqpe != izaou) ? 5 : 4)];
					Array.Copy(Ftp.twksr, 0, invalidChars, 0, _len);
					invalidChars[_len] = '*';
                    invalidChars[_len + 1] = '?';
                    invalidChars[_len + 2] = ':';
                    invalidChars[_len + 3] = ckqpe;

					if (ckqpe != izaou) {
                        invalidChars[_len + 4] = izaou;
					}
				}

				return invalidChars;
			}
		}

		/// <summary>
		/// Gets a value indicating whether legacy path handling is used.
		/// </summary>
		protected override bool watdx {
			get{return useLegacyPaths;}
		}

		/// <summary>
		/// Gets information about links support on remote server.
		/// </summary>
		/// <returns>Information if server can provide link target.</returns>
		protected override bool dquab {
			get{return true;}
		}

		protected override TimeComparisonGranularity sdgcw {
			get{return ftp.Settings.TimeComparisonGranularity;}
		}

		protected override Rebex.IO.ChecksumAlgorithm cbuyw {
			get{return ftp.rpyzl;}
		}

		protected override bool ssvwp {
			get{return ftp.Settings.RecheckItemExistence;}
		}

		/// <summary>
		/// Gets information about case-sensitivity of remote server.
		/// </summary>
		/// <returns>Information about case-sensitivity.</returns>
		protected override bool oynvp()
		{
			return ftp.qsnqr;
		}

		/// <summary> Translates client paths to server paths. </summary>
		protected override string rlppt(string originalPath)
		{
			// Legacy mode hands the path to hkhqh without using the working directory. Otherwise
			// an empty path means the working directory, a path starting with a character from
			// aypmi goes to hkhqh, and any other path is combined with the working directory by
			// pdspv.
			if (watdx)
				return svbxn.hkhqh(originalPath, aypmi, true, true);

			if (originalPath.Length == 0)
				return GetCurrentDirectory();

			if (Array.IndexOf(aypmi, originalPath[0]) >= 0)
				return svbxn.hkhqh(originalPath, aypmi, true, false);

			return svbxn.pdspv(originalPath, GetCurrentDirectory(), aypmi, true, false);
		}

		private string MakeRelative(string p0)
		{
			if (p0.Length == 0)
				return p0;

			// './x' becomes 'x' and './' becomes '.'; other names starting with a dot, such as
			// '.hidden', only lose trailing separators.
			if (p0[0] == '.') {
				if (p0.Length > 1 && (p0[1] == ckqpe || p0[1] == izaou)) {
					String _str = p0.Remove(0, 2).TrimStart(ckqpe, izaou);

					if (_str.Length != 0) {
						p0 = _str;
					} else {
						p0 = ".";
					}
				}
			} else {
				// With working directory '/home/u', '/home/u/docs/' becomes 'docs', while
				// '/home/u' itself stays whole because nothing remains after the prefix. With '/'
				// as working directory, '/a' becomes 'a'.
				String _wdir = GetCurrentDirectory();
				// The prefix is compared ordinally and must end at a separator, so a working
				// directory of /a matches neither /ab nor /A/b.
				if (p0.StartsWith(_wdir, StringComparison.Ordinal)
				    && (p0.Length == _wdir.Length
				        || p0[_wdir.Length] == ckqpe
				        || p0[_wdir.Length] == izaou
				        || _wdir[_wdir.Length - 1] == ckqpe
				        || _wdir[_wdir.Length - 1] == izaou)) {
					String _str = p0.Remove(0, _wdir.Length).TrimStart(ckqpe, izaou);

					if (_str.Length != 0) {
						p0 = _str;
					}
				}
			}

			return TrimEndSeparators(p0);
		}

		/// <summary>
		/// Gets currently selected working directory by given session.
		/// </summary>
		protected override void ivvbz() {
			ftp.zswxr();
		}

		/// <summary>
		/// Returns exceptions based on Operation Aborted status for extracting as a reason of exception.
		/// </summary>
		/// <param name="e">Exception saved in internal exceptions dictionary.</param>
		/// <returns>Processed Exception to present as unambiguous reason for accident.</returns>
		protected override Exception hqdgm(Exception e)
		{
			if (e == null)
				return null;

			// A result is built only from an inner FtpException with OperationAborted status;
			// anything else returns null.
			FtpException _ex = e.InnerException as FtpException;
			if (_ex != null && _ex.Status == FtpExceptionStatus.OperationAborted)
				return new FtpException(_ex);

			return null;
		}

		protected override bool uvdxz(tbuhz source, tbuhz destination)
		{
			// CreateOperationException is passed to itekn as the exception factory.
			return ftp.itekn(source.Path, destination.Path, CreateOperationException);
		}

		protected override void mzqjx(string format, params object[] args) {
			ftp.uxehy(LogLevel.Debug, "Batch", format, args);
		}

		private String CombineLinkPath(String source, String destination)
		{
			// A relative link target is resolved against the directory that holds the link: source
			// '/a/b/link' with target 'c' gives '/a/b/c'. A source with no separator returns the
			// target unchanged.
			if (IsAbsolute(destination))
				return destination;
				
			String _trimmed = TrimEndSeparators(source);
			int index = _trimmed.LastIndexOfAny(aypmi);
			if (index < 0)
				return destination;

			return String.Concat(_trimmed.Substring(0, index + 1), destination);
		}


		protected override tbuhz icmim(string remotePath, bool mandatory, tbuhz original)
		{
			int attempts = 0;

			string path = remotePath;
			tbuhz result = FindItem(path, remotePath, null, original, mandatory);

			// Because attempts is incremented before the test, at most nine further lookups follow
			// the first one. Each follow-up passes the current result's Name, so the resolved item
			// keeps the name found by the first lookup, and sourcePath stays remotePath.
			while (result != null && result.IsLink && ++attempts < MaxLinkHops) {
				FtpItem item = (FtpItem)result.Item;

				if (String.IsNullOrEmpty(item.SymlinkPath))
					break;

				String _symlinkPath = CombineLinkPath(path, item.SymlinkPath);

				//avoid chained loops
				if (path.Trim(aypmi).Equals(_symlinkPath.Trim(aypmi)))
					break;

				path = _symlinkPath;
				result = FindItem(path, remotePath, result.Name, original, mandatory);
			}

			if (result == null) {
				if (mandatory)
					throw new FtpException("Item not found or cannot parse response.", FtpExceptionStatus.ProtocolError);
			}

			return result;
		}

		protected override tbuhz ckztf(string path, tbuhz source)
		{
            return FindItem(path, path, null, source, false);
		}


		private tbuhz FindItem(string path, string sourcePath, string fileName, tbuhz original, bool mandatory)
		{
			try {
				
				//avoid pwd calls
				string originalPath = TrimEndSeparators(path);
				// The working directory itself is answered by tbuhz.hmvct without a server round
				// trip, unless ksdvk has marked the directory as stale.
				if (!directoryInvalidated && originalPath.Equals(GetCurrentDirectory(), StringComparison.OrdinalIgnoreCase))
					return tbuhz.hmvct(path);
				
				FtpItem item = ftp.xxmwq(MakeRelative(originalPath), mandatory);

				if (item == null) {
					if (mandatory)
						throw new FtpException("Item not found or cannot parse response.", FtpExceptionStatus.ProtocolError);
	
					return null;
				}
	
				// An explicit fileName from link resolution wins; otherwise eabqw derives the name
				// from original and the server item's name.
				string property = fileName ?? base.eabqw(original, item.Name);
	
				//info to item not in FtpItem
				item.caltt(sourcePath, property);
	
				return new tbuhz(item, property, sourcePath);
			} 
			catch (FtpException e) {
				// The mandatory not-found exception thrown above also has ProtocolError status, so
				// it leaves this method as eohoe.
				if (e.Status == FtpExceptionStatus.ProtocolError) {
					throw new eohoe(e);
				}
				//rethrow
				throw;
			}
		}

		protected override int bkyjw(onyqm synced, bool process)
		{
			
			// The working directory is read before any change so it can be restored after another
			// directory is listed.
			string wdir = GetCurrentDirectory();
			bool changed = false;

			FtpItemCollection items;
		
			try {
		
			if (synced.hmvdn == ".") {
					items = ftp.nkadq(null, ftp.Settings.LongListingParseMode);
			} else {
				string wd = MakeRelative(synced.hmvdn);
		
				// Change directory unless we are already there:
				bool changeDirectory = !wd.Equals(wdir, StringComparison.OrdinalIgnoreCase);
				if (changeDirectory)
					ftp.doheb(wd, true);
					
				// changed is true only while the listing runs, so the catch block returns to wdir
				// only when the listing itself failed, not when changing into wd failed.
				changed = true;
				items = ftp.nkadq(null, ftp.Settings.LongListingParseMode);
				changed = false;
			
				if (changeDirectory)
					ftp.doheb(wdir, true);
			}
               
			} catch (FtpException ex) {
				// Only ProtocolError failures are rewrapped with the directory name; FtpException
				// failures with any other status propagate without the directory being restored.
				if (ex.Status == FtpExceptionStatus.ProtocolError) {
					if (changed)
						ftp.doheb(wdir, true);

					//more specific exception
					string _errorDescr = String.Format("Error when retrieving items from a remote directory ('{0}'). {1}", synced.hmvdn, ex.Message);
					throw new eohoe(_errorDescr, ex);
				}
				
				throw;
			}

			if (process) {
				for (int i = 0; i < items.Count; i++)
				{
					FtpItem _item = items[i];

					String path, name;
					// stpbo derives the path and name used below from the listed directory and the
					// item's name.
					stpbo(synced.hmvdn, _item.Name, out path, out name);
					
					//not include by 'SearchPatternInclude'
				    if (!sghpa(_item, true) || synced.vczbd.zbnhy(path, ncknr, FileSetMatchMode.WholePath)) {
						
						// Reached when sghpa returns false for the item or when vczbd matches its
						// whole path; the item gets its path and name through caltt before it is
						// queued with alsax.
						_item.caltt(path, name);
						this.alsax(synced, new tbuhz(_item, name, path));
						
						//additional info to log:
						string _type = "Item of an unknown type";
						switch (_item.Type)
						{
							case FtpItemType.File : _type = "File"; break;
							case FtpItemType.Directory : _type = "Directory"; break;
							case FtpItemType.Symlink : _type = "Link"; break;
						}

						this.mzqjx(" - {1} added for processing ('{0}').", path, _type);
					}
				}
			}
			
			// The count covers every listed item, whether or not process was set and whether or
			// not the item passed the filter.
			return items.Count;
		}

		protected override Exception iymiw(String _errorDescr)
		{
			return new FtpException(_errorDescr, FtpExceptionStatus.OperationFailure);
		}

		protected override Exception mnfut(string _errorDescr, Exception _exceptionToAnalyse, TransferProblemType _reasonOfException)
		{
			FtpException result;
			FtpException _exception = _exceptionToAnalyse as FtpException;
			
			if (_exception != null) {
				// An FtpException keeps its status unless the reason is OperationAborted; any
				// other exception becomes the inner exception of a new FtpException with
				// OperationFailure or OperationAborted status.
				result = new FtpException(_exception, _errorDescr, _reasonOfException == TransferProblemType.OperationAborted ? FtpExceptionStatus.OperationAborted : _exception.Status);
			} else {
				result = new FtpException(_errorDescr, _exceptionToAnalyse, _reasonOfException == TransferProblemType.OperationAborted ? FtpExceptionStatus.OperationAborted : FtpExceptionStatus.OperationFailure);
			}

			result.jofwk(_reasonOfException, jfdem.thyol, jfdem.fujga);
			return result;
		}

		protected override void eidew(string fullPath)
		{
			try {
				ftp.hvayz(MakeRelative(fullPath));
			}
			catch (FtpException ex) {
				if (ex.Status == FtpExceptionStatus.ProtocolError) {
					//more specific exception
					string errMsg = String.Format("Cannot create remote directory ('{0}'). {1}", fullPath, ex.Message);
					throw new eohoe(errMsg, ex);
				}
				
				throw;
			}
		}

		protected override long hrjob(tbuhz originalItem, tbuhz itemToCreate, string sourcePath, string actualFullPath, bool overwrite)
		{
			return heyio(originalItem, itemToCreate, sourcePath, actualFullPath, 0, 0);
		}
		
		protected override long heyio(tbuhz originalItem, tbuhz itemToCreate, string sourcePath, string actualFullPath, long sourceOffset, long targetOffset)
		{
			try { 
				// The target offset is passed before the source offset; hrjob reaches this with
				// both offsets zero, and scvyn of the returned value is the byte result.
				return ftp.etrul(ftp.nmhmt(), MakeRelative(actualFullPath), sourcePath, targetOffset, sourceOffset, -1, jfdem).scvyn;
			}
			catch (IOException ex) {
				throw new eohoe(String.Format("Cannot read file ('{0}'). {1}", sourcePath, ex.Message), ex);
			}
			catch (FtpException ex) {
				if (ex.Status == FtpExceptionStatus.ProtocolError || ex.Status == FtpExceptionStatus.OperationFailure) {
					throw new eohoe(String.Format("Cannot upload file ('{0}'). {1}", sourcePath, ex.Message), ex);
				}
				
				throw;
			}
		}

		protected override long niknx(tbuhz originalItem, tbuhz itemToCreate, string sourcePath, string actualFullPath, bool overwrite)
		{
			// Overwriting truncates through FileMode.Create; otherwise OpenOrCreate keeps an
			// existing local file to write into.
			FileMode fileMode = overwrite ? FileMode.Create : FileMode.OpenOrCreate;
			return DownloadFile(fileMode, sourcePath, actualFullPath, 0, 0);
		}
		
		protected override long vxckn(tbuhz originalItem, tbuhz itemToCreate, string sourcePath, string actualFullPath, long sourceOffset, long targetOffset)
		{
			// Resuming opens the local file with FileMode.Open and passes both offsets on.
			return DownloadFile(FileMode.Open, sourcePath, actualFullPath, sourceOffset, targetOffset);
		}
		
		private long DownloadFile(FileMode fileMode, string remotePath, string localPath, long sourceOffset, long targetOffset)
		{
			try { 
				return ftp.owrpp(fileMode, MakeRelative(remotePath), localPath, sourceOffset, targetOffset, jfdem);
			}
			catch (IOException ex) {
				throw new eohoe(String.Format("Cannot write file ('{0}'). {1}", localPath, ex.Message), ex);
			}
			catch (FtpException ex) {
				if (ex.Status == FtpExceptionStatus.ProtocolError || ex.Status == FtpExceptionStatus.OperationFailure) {
					throw new eohoe(String.Format("Cannot download file ('{0}'). {1}", remotePath, ex.Message), ex);
				}
				
				throw;
			}
		}
		
		protected override void kiiwd(tbuhz originalItem, string actualFullPath)
		{
			try {
				// Files and links are removed with lutae; any other item is removed with ocjmp.
				if (originalItem.IsFile || originalItem.IsLink) {
					ftp.lutae(MakeRelative(actualFullPath), jfdem);
				} else {
					ftp.ocjmp(MakeRelative(actualFullPath), jfdem);
				}
			}
			catch (FtpException ex) {
				if (ex.Status == FtpExceptionStatus.ProtocolError) {
					//more specific exception
					string errMsg = String.Format("Cannot delete remote {2} ('{0}'). {1}", actualFullPath, ex.Message, originalItem.IsFile ? "file" : "directory");
					throw new eohoe(errMsg, ex);
				}
				
				throw;
			}
		}

		protected override void snoyg(oplix problem, tbuhz target, tbuhz source)
		{
			// Problems are reported only when ftp.bwawr is true; otherwise the problem object is
			// left as it came in.
			if (ftp.bwawr) {
	            FtpProblemDetectedEventArgs _fe = new FtpProblemDetectedEventArgs(problem);
	            ftp.xleyp(_fe);

	            // The handler's Reaction and OverwriteCondition are combined into fqqwb and its
	            // NewName is stored in jgnxs before the problem goes to ftp.efjoz.
	            problem.fqqwb = shnud.uudmr(_fe.Reaction, _fe.OverwriteCondition);

	            problem.jgnxs = _fe.NewName;
	            ftp.efjoz(problem);
            }
		}
		
		protected override void meiwf(gqtki state) {
			base.meiwf(state);

			//solve connection close issue
			if (ftp.sjjby && state != gqtki.ack) {
				ftp.mwmsw(state, this.jfdem);
			}
		}

		protected override object wblgs {
			get{return syncObject;}
		}

		protected override bool qkimp {
			get{return ftp.twlng;}	
		}

		protected override bool dhzvk {
			get{return ftp.pwwek;}
		}

		protected override bool ffmun {
			get{return ftp.zxhaj;}
		}

		protected override void xvhuo(TraversingState traversalStatus, wsixu status)
		{
			// This and the next two methods only wrap the engine's status in the matching Ftp
			// event arguments and raise them on the session.
			ftp.kasgn(new FtpTraversingEventArgs(traversalStatus, status));
		}
		
		protected override void sbyhg(TransferProgressState transferStatus, wsixu status, long processedBytes, int totalPercentageCompleted)
		{
			ftp.qvyyi(new FtpTransferProgressChangedEventArgs(transferStatus, status, processedBytes, totalPercentageCompleted));
		}

		protected override void ursrr(DeleteProgressState deleteStatus, wsixu status)
		{
			ftp.shfwo(new FtpDeleteProgressChangedEventArgs(deleteStatus, status));
		}

		/// <summary>Creates new instance of the operation exception.</summary>
		private static Exception CreateOperationException(String msg, Exception inner) {
			// Serves as the exception factory that uvdxz passes into the session.
			return new eohoe(msg, inner);
		}
	}
}
