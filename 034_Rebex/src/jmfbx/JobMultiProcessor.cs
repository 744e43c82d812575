/*
 * Adapts a generic multi-file transfer engine (the base class fxyyl) to an Ftp client. yifdq is a
 * file set whose separator list comes from its caller and whose root is "/". rlczj runs transfers,
 * deletes and listings by overriding the engine's hooks with calls on the Ftp instance. Paths are
 * made absolute by nhxnu against a working directory that is read from the server once and cached,
 * and ToServerPath shortens them relative to that directory before they are sent. Protocol errors
 * are mostly rewrapped as lcdsq with a message naming the path; other FtpException statuses are
 * rethrown unchanged.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Rebex;
using Rebex.Net;
using Rebex.IO;
using Rebex.Security;
using Rebex.Security.Certificates;

namespace jmfbx
{
	/// <summary>
	/// File set whose hxlid returns the separators given to the second constructor, and whose pwnes
	/// is always "/".
	/// </summary>
	internal class yifdq: outre
	{
		#region internal implementation

		/// <summary>
		/// Stays null when the FileSet constructor is used, so hxlid then returns null.
		/// </summary>
		private char [] pathSeparators;

		public yifdq (FileSet fileSet)
			: base (fileSet)
		{
		}

		/// <summary>
		/// The base gets no FileSet; the separators are stored first, then wjhoi adds the single
		/// path with its traversal mode and action, and only after that is matching made
		/// case-insensitive.
		/// </summary>
		public yifdq (char [] tagSign, string path, TraversalMode traversalMode, TransferAction action)
			: base (null)
		{
			pathSeparators = tagSign;

			wjhoi (path, traversalMode, action);
			vehba.IsCaseSensitive = false;
		}


		protected override char [] hxlid
		{
			get { return pathSeparators; }
		}

		protected override string pwnes
		{
			get { return "/"; }
		}

		#endregion

	}

	internal class rlczj: fxyyl
	{
		private object userState; // application-defined object

		/// <summary>
		/// Both settings are read once here, so changing client.Settings later does not affect this
		/// instance.
		/// </summary>
		public rlczj (Ftp ftp, object appDefinedObject)
		{
			client = ftp;
			userState = appDefinedObject;

			useLegacyPaths = client.Settings.UseLegacyPaths;
			// With the backslash setting off, both separators are '/', and the code that tests
			// evlsj or qmlhv then effectively checks a single character.
			alternateSeparator = client.Settings.BackslashIsRemoteDirectorySeparator ? '\\' : '/';
		}

		/// <summary>
		/// Runs a transfer or delete through the base engine, passing null for its last argument.
		/// </summary>
		public void nkbqo (TransferAction action,
			outre fileSet,
			string localPath,
			TransferMethod transferMethod,
			MoveMode moveMode,
			LinkProcessingMode linkProcessingMode,
			ActionOnExistingFiles actionOnExistingFiles)
		{
			base.jewuf (action, fileSet, localPath,
						transferMethod, moveMode,
						linkProcessingMode, actionOnExistingFiles,
						null);
		}

		public FtpItemCollection jftil (outre fileSet, LinkProcessingMode linkProcessingMode)
		{
			// Set before jewuf runs, so wcfal reports listing mode to the engine during this call.
			listingOnly = true;

			base.jewuf (TransferAction.ListItems,
						fileSet,
						null,
						TransferMethod.Copy,
						MoveMode.All,
						linkProcessingMode,
						ActionOnExistingFiles.ThrowException,
						null);

			FtpItemCollection result = new FtpItemCollection ();
			result.UsePath = true;
			// Walks beewv from the end, so the returned collection lists items in reverse order.
			// For a link, the lrkst item is added in place of the link item.
			for (int i = beewv.Count - 1; i >= 0; i--)
			{
				qvtbe item = beewv [i].Item;
				FtpItem ftpItem = ((item.IsLink ? item.lrkst : item.Item) as FtpItem);
				result.Add (ftpItem);
			}

			return result;
		}


		// abort transfer (called from another thread)
		protected override void lyabj()
		{
			// After the base handling, setting aborted makes GetItem stop answering the working
			// directory from the cache.
			base.lyabj();
			aborted = true;
		}

		#region internal implementation

		/// <summary>
		/// In jucxe, depth is incremented before the comparison, so at most 9 link hops are
		/// followed.
		/// </summary>
		private const int MaxLinkDepth = 10;

		private Ftp client;

		// current directory:
		// cached to avoid too much communication with the server
		private string currentDirectory = null;
		private bool useLegacyPaths; // legacy path transfer
		private bool aborted = false; // abort transfer

		private char alternateSeparator;
		private bool listingOnly = false;


		/// <summary>
		/// Asks the server only on the first call and then serves the cached value. An empty reply
		/// or a path not starting with a separator throws ServerProtocolViolation. The stored value
		/// has trailing separators removed, e.g. "/home/" becomes "/home" and "/" stays "/".
		/// </summary>
		private string GetCurrentDirectory() // current ("working") directory
		{
			if (currentDirectory == null)
			{
				currentDirectory = client.yusof();

				if (string.IsNullOrEmpty (currentDirectory))
				{
					throw new FtpException ("Unable to determine current directory.", FtpExceptionStatus.ServerProtocolViolation);
				}
				if (!IsAbsolutePath (currentDirectory))
				{
					throw new FtpException (
						"Server reports current directory as a relative path. Multi-file operations cannot be used with this server. Changing directory to an absolute path first could help to solve this problem.",
						FtpExceptionStatus.ServerProtocolViolation
					);
				}

				currentDirectory = TrimTrailingSeparators(currentDirectory);
			}

			return currentDirectory;
		}

		private bool IsAbsolutePath (string path) // absolute path
		{
			// Requires a non-empty string; callers check for emptiness first or pass paths already
			// known to be non-empty.
			return path [0] == evlsj || path [0] == qmlhv;
		}

		private string TrimTrailingSeparators (string path) // trim slash
		{
			// trim slash
			path = path.TrimEnd (evlsj, qmlhv);

			// For example, "///" trims to "" and is turned back into "/", so the root keeps one
			// separator.
			if (path.Length == 0) // string consists of slashes only
				path = evlsj.ToString ();

			return path;
		}

		#region fxyyl override

		protected override bool wcfal => listingOnly;

		protected override char evlsj => '/';
		protected override char qmlhv => alternateSeparator;

		private static char [] invalidPathChars;

		/// <summary>
		/// The array is static, so the first instance to read it builds it and every instance
		/// shares it. It holds Ftp.pssgn followed by '*', '?', ':' and '/', plus the alternate
		/// separator when that differs, giving len + 5 entries instead of len + 4.
		/// </summary>
		protected override /* virtual */ char [] igzjg // ~normalized invalid path chars
		{
			get
			{
				if (invalidPathChars is null)
				{
					int len = Ftp.pssgn.Length;
					invalidPathChars = new char [len + (evlsj != qmlhv ? 5 : 4)];
					Array.Copy (Ftp.pssgn, 0, invalidPathChars, 0, len);
					invalidPathChars [len] = '*';
					invalidPathChars [len + 1] = '?';
					invalidPathChars [len + 2] = ':';
					invalidPathChars [len + 3] = evlsj;
					if (evlsj != qmlhv)
						invalidPathChars [len + 4] = qmlhv;
				}
				return invalidPathChars;
			}
		}

		protected override bool lfdxo => useLegacyPaths;

		protected override bool rrvdp => true;

		protected override TimeComparisonGranularity nwwlj => client.Settings.TimeComparisonGranularity;

		protected override ChecksumAlgorithm afwku => client.ndbfx;

		protected override bool epkvx => client.Settings.RecheckItemExistence;

		protected override /* virtual */ bool soknu()
		{
			return client.ohioo;
		}

		/// <summary>
		/// In legacy mode the path is normalized without the working directory. Otherwise an empty
		/// path means the working directory, a path starting with a character from vetjs is
		/// normalized as a full path, and any other path is combined with the working directory.
		/// </summary>
		protected override /* virtual */ string nhxnu (string path) // normalize path
		{
			if (lfdxo)
			{
				return fmvff.vzwjl (path, base.vetjs, true, true);
			}

			if (path.Length == 0)
			{
				// Current directory (default)
				return GetCurrentDirectory();
			}
			else if (Array.IndexOf (base.vetjs, path [0]) >= 0)
			{
				// Full path
				return fmvff.vzwjl (path, base.vetjs, true, false);
			}
			else
			{
				// Partial path
				return fmvff.pmbgr (path, GetCurrentDirectory(), base.vetjs, true, false);
			}
		}

		private string ToServerPath (string path) // resolve path to current working directory
		{
			// An empty path is returned untouched; every other path leaves with trailing
			// separators trimmed.
			if (path.Length == 0)
				return path;
			
			// Paths are shortened relative to the working directory: "./dir/" becomes "dir" and
			// "./" becomes "."; with working directory "/home" the path "/home/x" becomes "x". The
			// prefix test is ordinal and requires a separator boundary, so "/homes" does not
			// match "/home".
			if (path [0] == '.') // relative to current directory in known format?
			{
				// A lone "." and names such as "..x" or ".hidden" fail this test and pass through
				// unchanged apart from trimming.
				if (path.Length > 1 && (path [1] == evlsj || path [1] == qmlhv))
				{
					string dir = path.Remove (0, 2).TrimStart (evlsj, qmlhv);
					if (dir.Length != 0)
						path = dir;
					else
						path = ".";
    			}
			}
			else // partial to current directory in absolute format?
			{
				string currWorkDir = GetCurrentDirectory();
				// Because the cached directory is trimmed, it ends in a separator only when it is
				// "/", so under root every absolute path such as "/x" becomes "x".
				if (path.StartsWith (currWorkDir, StringComparison.Ordinal) &&
					(path.Length == currWorkDir.Length ||
					 path [currWorkDir.Length] == evlsj ||
					 path [currWorkDir.Length] == qmlhv ||
					 currWorkDir [currWorkDir.Length - 1] == evlsj ||
					 currWorkDir [currWorkDir.Length - 1] == qmlhv))
				{
					// When path equals the working directory exactly, dir is empty and the full
					// absolute path is kept.
					string dir = path.Remove (0, currWorkDir.Length).TrimStart (evlsj, qmlhv);
					if (dir.Length != 0)
						path = dir;
				}
			}

			return TrimTrailingSeparators (path);
		}

		protected override /* virtual */ void olcng()
		{
			client.mlghf();
		}

		/// <summary>
		/// Returns a replacement only when the inner exception is an FtpException with
		/// OperationAborted status; in every other case it returns null.
		/// </summary>
		protected override /* virtual */ System.Exception lrlfu (System.Exception ex)
		{
			if (ex == null)
				return null;

			FtpException inner = (ex.InnerException as FtpException);
			if (inner != null)
			{
				if (inner.Status == FtpExceptionStatus.OperationAborted)
				{
					return new FtpException (inner);
				}
			}
			return null;
		}

		protected override /* virtual */ bool olybd (qvtbe source, qvtbe target)
		{
			// The lambda lets rzsca build its errors as lcdsq from a message and an inner
			// exception.
			return client.rzsca (source.Path, target.Path, (m, e) => new lcdsq (m, e)); // callback can convert exceptions
		}

		protected override /* virtual */ void tsgon (string msg, params object [] msgParams) // writeActionTrace
		{
			client.iixxs (LogLevel.Debug, "Batch", msg, msgParams);
		}

		/// <summary>
		/// An absolute target is used as is. A relative target replaces the last segment of dir:
		/// dir "/a/b/link" with target "c" gives "/a/b/c". If dir has no separator, the target is
		/// returned alone.
		/// </summary>
		private string ResolveLinkTarget (string dir, string path) // base directory
		{
			if (IsAbsolutePath (path)) // absolute
			{
				return path;
			}

			string trimmedPath = TrimTrailingSeparators (dir);
			int index = trimmedPath.LastIndexOfAny (vetjs);
			if (index < 0)
			{
				return path;
			}

			return trimmedPath.Substring (0, index + 1) + path;
		}

		/// <summary>
		/// The first lookup lets GetItem choose the name; later lookups pass node.Name so the
		/// resolved item keeps the link's name. itemPath stays the original path throughout. The
		/// loop stops on an empty link target, on a target equal to the current dir once outer
		/// separators are trimmed, or at the depth limit, and in that last case the node returned
		/// can still be a link.
		/// </summary>
		protected override /* virtual */ qvtbe jucxe (string path, bool mustExist, qvtbe context)
		{
			// Resolves link to target item (directory, file or link to non-existing item).

			int depth = 0;
			string dir = path;
			qvtbe node = GetItem (dir, path, null, context, mustExist);
			while ((node != null) && node.IsLink && ((++depth) < MaxLinkDepth))
			{
				FtpItem ftpItem = (FtpItem)node.Item;
				if (string.IsNullOrEmpty (ftpItem.SymlinkPath))
				{
					break;
				}

				string target = ResolveLinkTarget (dir, ftpItem.SymlinkPath);

				if (dir.Trim (vetjs).Equals (target.Trim (vetjs)))
				{
					break;
				}

				dir = target;

				node = GetItem (dir, path, node.Name, context, mustExist);
			}

			if (node == null && mustExist)
			{
				throw new FtpException ("Item not found or cannot parse response.", FtpExceptionStatus.ProtocolError);
			}

			return node;
		}

		protected override /* virtual */ qvtbe exgzh (string fullPath, qvtbe context)
		{
			// Get info of remote item - resolving symlink has to be done by the caller
			return GetItem (fullPath, fullPath, null, context, false);
		}

		/// <summary>
		/// The working directory itself is answered from the cache through qvtbe.jlkit without a
		/// server request, unless an abort was flagged. The FtpException thrown for a missing item
		/// has ProtocolError status, so the catch below turns it into lcdsq as well.
		/// </summary>
		private qvtbe GetItem (string path, string itemPath, string name, qvtbe context, bool mustExist)
		{
			try
			{
				string dir = TrimTrailingSeparators (path);
				if (!aborted && dir.Equals (GetCurrentDirectory(), StringComparison.Ordinal))
				{
					return qvtbe.jlkit (path);
				}

				FtpItem item = client.abdtx (ToServerPath (dir), mustExist);
				if (item == null)
				{
					if (mustExist)
					{
						throw new FtpException ("Item not found or cannot parse response.", FtpExceptionStatus.ProtocolError);
					}

					return null;
				}

				// An explicit name wins; otherwise iwice derives the name from the context and the
				// server's item name.
				string itemName = name ?? iwice (context, item.Name);
				item.oygjx (itemPath, itemName);

				return new qvtbe (item, itemName, itemPath);
			}
			catch (FtpException ex)
			{
				if (ex.Status == FtpExceptionStatus.ProtocolError)
				{
					throw new lcdsq (ex);
				}

				throw;
			}
		}

		/// <summary>
		/// The folder is listed in place when it is "."; otherwise the working directory is changed
		/// to it, listed and changed back. restoreDir is true only between the change and a
		/// successful listing, so a ProtocolError during listing restores previousDir before lcdsq
		/// is thrown.
		/// </summary>
		protected override /* virtual */ int luoeb (asagt traverser, bool processItemsToo) // traverse
		{
			bool restoreDir = false;
			string previousDir = GetCurrentDirectory();

			FtpItemCollection items;
			try
			{
				if (traverser.trdda == ".") // current directory?
				{
					items = client.bslit (null, hkves);
				}
				else
				{
					string rootPath = ToServerPath (traverser.trdda);

					// ToServerPath leaves the working directory in absolute form, so "/home" under
					// working directory "/home" needs no change, while "/home/x" becomes "x" and
					// triggers one.
					bool changedDir = !rootPath.Equals (previousDir, StringComparison.Ordinal);
					if (changedDir)
					{
						client.svjme (rootPath, true);
					}
					restoreDir = true;

					items = client.bslit (null, hkves);
					restoreDir = false;

					// restore directory
					if (changedDir)
					{
						client.svjme (previousDir, true);
					}
				}
			}
			catch (FtpException ex)
			{
				if (ex.Status == FtpExceptionStatus.ProtocolError)
				{
					// restore directory and ignore exceptions
					if (restoreDir)
					{
						client.svjme (previousDir, true);
					}

					throw new lcdsq(
						$"Error when retrieving items from a remote directory ('{traverser.trdda}'). {ex.Message}",
						ex
					);
				}
				else
				{
					throw;
				}
			}

			// bwicb fills both paths through its ref arguments. An item is queued when qxjvh
			// rejects it or when the file set matches its work path at item-name level, and each
			// queued item is logged with its type.
			if (processItemsToo)
			{
				string sourceWorkPath = null;
				string completePath = null;
				for (int j = 0; j < items.Count; j++)
				{
					FtpItem sourceItem = items [j];

					base.bwicb (traverser.trdda, sourceItem.Name,
						ref sourceWorkPath, ref completePath);

					if (!base.qxjvh (sourceItem, true) ||
						traverser.dzlab.ulpam (sourceWorkPath, nbdkz, FileSetMatchMode.ItemNameLevel)
					)
					{
						sourceItem.oygjx (sourceWorkPath, completePath);

						jkdca (traverser, new qvtbe (sourceItem, completePath, sourceWorkPath));

						string itemType = "Item of an unknown type";
						switch (sourceItem.Type)
						{
						case FtpItemType.File:
							itemType = "File";
							break;
						case FtpItemType.Directory:
							itemType = "Directory";
							break;
						case FtpItemType.Symlink:
							itemType = "Link";
							break;
						}
						tsgon (" - {1} added for processing ('{0}').", sourceWorkPath, itemType);
					}
				} // for all result list items
			} // if processItemsToo

			// Counts every listed item, including those not queued.
			return items.Count;
		}

		protected override /* virtual */ System.Exception orvqd (string message)
		{
			return new FtpException (message, FtpExceptionStatus.OperationFailure);
		}

		/// <summary>
		/// AbortedByUser always yields OperationAborted status. Otherwise an FtpException keeps its
		/// own status and any other exception gets OperationFailure. fohxb then attaches the
		/// problem type and two values from hkves.
		/// </summary>
		protected override /* virtual */ System.Exception rsasr (string message,
			System.Exception ex,
			TransferProblemType tptException)
		{
			FtpException result;
			FtpException ftpException = (ex as FtpException);
			if (ftpException != null)
			{
				result = new FtpException (
					ftpException, message, (tptException == TransferProblemType.AbortedByUser)
					? FtpExceptionStatus.OperationAborted
					: ftpException.Status
				);
			}
			else
			{
				result = new FtpException (
					message, ex, (tptException == TransferProblemType.AbortedByUser)
					? FtpExceptionStatus.OperationAborted
					: FtpExceptionStatus.OperationFailure
				);
			}

			result.fohxb (tptException, hkves.fnsbj, hkves.paykq);

			return result;
		}

		protected override /* virtual */ void xgrka (string path) // createDirectory
		{
			try
			{
				client.noklk (ToServerPath (path));
			}
			catch (FtpException ex)
			{
				if (ex.Status == FtpExceptionStatus.ProtocolError)
				{
					throw new lcdsq (
						$"Cannot create remote directory ('{path}'). {ex.Message}", ex
					);
				}
				else
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Delegates to gvnbf with start position 0 and length 0; trust is not used.
		/// </summary>
		protected override /* virtual */ long rgzqe (qvtbe t, qvtbe i, string localPath, string remotePath, bool trust)
		{
			return gvnbf (t, i, localPath, remotePath, 0, 0);
		}

		protected override /* virtual */ long gvnbf (qvtbe target, qvtbe source, string localPath, string remotePath, long startPosition, long sourceFileLength)
		{
			try
			{
				// The result of kjekw is reduced to its swxop value, which is returned as the
				// long.
				return client.kjekw (client.rmryf(), ToServerPath (remotePath), localPath, sourceFileLength, startPosition, -1, hkves).swxop;
			}
			catch (System.IO.IOException ex)
			{
				throw new lcdsq (
					$"Cannot read file ('{localPath}'). {ex.Message}", ex
				);
			}
			catch (FtpException ex)
			{
				// A local IOException becomes "Cannot read file". ProtocolError and
				// OperationFailure become "Cannot upload file". Any other status is rethrown.
				if (ex.Status == FtpExceptionStatus.ProtocolError || ex.Status == FtpExceptionStatus.OperationFailure)
				{
					throw new lcdsq (
						$"Cannot upload file ('{localPath}'). {ex.Message}", ex
					);
				}
				else
				{
					throw;
				}
			}
		}

		protected override /* virtual */ long jcrqf (qvtbe t, qvtbe i, string remotePath, string localPath, bool trust)
		{
			// trust selects FileMode.Create, otherwise OpenOrCreate; both begin at position 0 with
			// length 0.
			FileMode writerFileMode = trust ? FileMode.Create : FileMode.OpenOrCreate;

			return Download (writerFileMode, remotePath, localPath, 0, 0);
		}

		protected override /* virtual */ long wxfka (qvtbe t, qvtbe i, string remotePath, string localPath, long startPosition, long length)
		{
			// Passes FileMode.Open together with the caller's start position and length.
			return Download (FileMode.Open, remotePath, localPath, startPosition, length);
		}

		private long Download (FileMode writerFileMode, string remotePath, string localPath, long startPosition, long length)
		{
			try
			{
				return client.vfbew (writerFileMode, ToServerPath (remotePath), localPath, startPosition, length, hkves);
			}
			catch (System.IO.IOException ex)
			{
				throw new lcdsq (
					$"Cannot write file ('{localPath}'). {ex.Message}", ex
				);
			}
			catch (FtpException ex)
			{
				// A local IOException becomes "Cannot write file", and ProtocolError or
				// OperationFailure become "Cannot download file"; other statuses are rethrown.
				if (ex.Status == FtpExceptionStatus.ProtocolError || ex.Status == FtpExceptionStatus.OperationFailure)
				{
					throw new lcdsq (
						$"Cannot download file ('{remotePath}'). {ex.Message}", ex
					);
				}
				else
				{
					throw;
				}
			}
		}

		// unified delete method
		protected override /* virtual */ void rbcmq (qvtbe item, string path) // deleteItem
		{
			try
			{
				// Files and links go through qudpx; every other item type goes through vfirk.
				if (item.IsFile || item.IsLink)
				{
					client.qudpx (ToServerPath (path), hkves);
				}
				else
				{
					client.vfirk (ToServerPath (path), hkves);
				}
			}
			catch (FtpException ex)
			{
				if (ex.Status == FtpExceptionStatus.ProtocolError)
				{
					throw new lcdsq (
						$"Cannot delete remote {(item.IsFile ? "file" : "directory")} ('{path}'). {ex.Message}", ex
					);
				}
				else
				{
					throw;
				}
			}
		}

		protected override /* virtual */ void jvbok (emnmx problem, qvtbe source, qvtbe target) // fireProblemReportedEvent
		{
			// Only when client.nkvdv is set is the event raised. The handler's Reaction and
			// OverwriteCondition are combined into aceyx, its NewName is copied to igxdf, and the
			// problem is then handed to srqek.
			if (client.nkvdv)
			{
				FtpProblemDetectedEventArgs args = new FtpProblemDetectedEventArgs (problem);
				client.lrszf (args);
				problem.aceyx = scipy.pawzb (args.Reaction, args.OverwriteCondition);
				problem.igxdf = args.NewName;
				client.srqek (problem);
			}
		}

		protected override /* virtual */ void vhmjo (dmdnd state)
		{
			// The base state handling runs first. The state is forwarded to the client only when
			// sydvu is set, and never for WriteOperationEnd.
			base.vhmjo (state);

			if (client.sydvu && state != dmdnd.WriteOperationEnd)
			{
				client.wwedy (state, hkves);
			}
		}

		protected override object mjith => userState; // application-defined object

		protected override /* virtual */ bool beyha => client.xxetv;

		protected override /* virtual */ bool jfbso => client.uccyl;

		protected override /* virtual */ bool arwyi => client.eirjh;

		/// <summary>
		/// Wraps the engine's state and args in the public event-args type and raises the event
		/// through the client; the two handlers below do the same for progress and delete events.
		/// </summary>
		protected override /* virtual */ void oovxo (TraversingState state, nrxaq args) // onTraversing
		{
			client.oyxvd (new FtpTraversingEventArgs (state, args));
		}

		protected override /* virtual */ void tvfuv (TransferProgressState state,
			nrxaq args,
			long transferredBytes,
			int decompressionRatio)
		{
			client.sefvl (new FtpTransferProgressChangedEventArgs (
				state, args, transferredBytes, decompressionRatio
			));
		}

		protected override /* virtual */ void mrcxh (DeleteProgressState state, nrxaq args)
		{
			client.gmznp (new FtpDeleteProgressChangedEventArgs (state, args));
		}
		#endregion

		#endregion
	}
}
