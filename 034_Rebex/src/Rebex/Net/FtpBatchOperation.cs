using System;
using System.IO;
using System.Collections.Generic;
using Rebex;
using Rebex.IO;

namespace Rebex.Net
{
	internal class NHM : C
	{
		//=========================================================================

		public NHM(FileSet fileSet)
			: base(fileSet)
		{
		}

		public NHM(string path, TraversalMode mode, TransferAction action, bool flag)
			: base(flag)
		{
			ZE(path, mode, action);
			// Remote paths built by this constructor are matched case-insensitively.
			PE.IsCaseSensitive = false;
		}
		//=========================================================================

		// characters that this FileSet should understand to be directory separator
		protected override char[] C
		{
			get
			{
				// Both slash and backslash count as separators in remote paths.
				return new char[] { '/', '\\' };
			}
		}

		// directory separator for the internet url format
		protected override string J
		{
			get
			{
				return "/";
			}
		}
	}
	//=========================================================================

	/// <summary>
	/// Performs various batch file transfers by one Ftp object.
	/// </summary>
	internal class MHM : ZE
	{
		//===============================================
		// copies of fields from the caller, having virtual getters
		private Ftp ftp;
		private object userState;
		/// <summary>
		/// Filled once by GetCurrentDirectory and never refreshed, so a later directory change on
		/// the server is not seen.
		/// </summary>
		private string currentDirectory;	// cache for current directory
		//===============================================

		// session info
		private bool legacyPaths;	// remote paths are unix-like or VMS-like
		/// <summary>
		/// Once set, GetItem stops treating the current directory specially.
		/// </summary>
		private bool processingEnded;	// set when processing has ended

		// ctor
		public MHM(Ftp client, object state)
		{
			ftp = client;
			userState = state;
			legacyPaths = ftp.Settings.UseLegacyPaths;
		}

		// start the operation
		public void QN(TransferAction action, C fileSet, string target, TransferMethod method, MoveMode moveMode, LinkProcessingMode linkMode, ActionOnExistingFiles existingFiles)
		{
			base.QN(action, new J(fileSet), target, method, moveMode, linkMode, existingFiles, null);
		}

		public FtpItemCollection FM(C fileSet, LinkProcessingMode linkMode)
		{
			// resolve paths
			base.QN(TransferAction.GetItems, new J(fileSet), null, 
				TransferMethod.Copy, default(MoveMode), linkMode, default(ActionOnExistingFiles), null);

			// build the result collection
			FtpItemCollection result = new FtpItemCollection();
			result.UsePath = true;
			// Walks the collected items in reverse order; for a link the result holds the link
			// itself, not its target.
			for (int i = this.M.Count - 1; i >= 0; i--)
			{
				B item = this.M[i].J;
				FtpItem special_item = (item.IsLink ? item.OriginalLink : item.B) as FtpItem;
				result.Add(special_item);
			}

			return result;
		}

		// called, when ProcessingEnded - perform cleanup
		protected override void HZ()
		{
			// perform general cleanup
			base.HZ();

			processingEnded = true;
		}

		private string GetCurrentDirectory()
		{
			if (currentDirectory == null)
			{
				// Multi-file operations resolve relative paths against this value, so it must be
				// absolute and is stored without trailing separators.
				currentDirectory = ftp.DT();
				if (string.IsNullOrEmpty(currentDirectory))
					throw new FtpException("Unable to determine current directory.", FtpExceptionStatus.ServerProtocolViolation);
				if (!IsAbsolute(currentDirectory))
					throw new FtpException("Server reports current directory as a relative path. Multi-file operations cannot be used with this server. Changing directory to an absolute path first could help to solve this problem.", FtpExceptionStatus.ServerProtocolViolation);
				currentDirectory = TrimPath(currentDirectory);
			}
			return currentDirectory;
		}
		private bool IsAbsolute(string path)
		{
			// The path must not be empty; both callers ensure this.
			if (path[0] == YZ)
				return true;
			else
				return (path[0] == UZ);
		}
		private string TrimPath(string path)
		{
			path = path.TrimEnd(new char[] { YZ, UZ });
			// Trimming "/" leaves nothing, so the root is kept as a single separator.
			if (path.Length == 0)
				path = Convert.ToString(YZ);
			return path;
		}
		//=========================================================================

		#region virtual members

		protected override char YZ
		{
			get { return '/'; }
		}
		protected override char UZ
		{
			get { return '\\'; }
		}
		/// <summary>
		/// Built lazily and shared by all instances; the first caller fills it.
		/// </summary>
		static char[] invalidChars = null;
		protected override char[] IZ
		{
			get
			{
				if (invalidChars == null)
				{
					int i = Ftp.ZN.Length;
					invalidChars = new char[i + 5];
					Array.Copy(Ftp.ZN, 0, invalidChars, 0, i);
					invalidChars[i] = '*';
					invalidChars[i + 1] = '?';
					// Colon is rejected too, so paths are handled the same way as on systems where
					// it is reserved.
					invalidChars[i + 2] = ':'; //invalid character, but would be nice to priorize similar way of trate the path
					invalidChars[i + 3] = '/';
					invalidChars[i + 4] = '\\';
				}
				return invalidChars;
			}
		}
		protected override bool BE
		{
			get { return legacyPaths; }
		}
		protected override bool MZ
		{
			get { return true; }
		}
		protected override TimeComparisonGranularity VE
		{
			get 
			{
				return ftp.Settings.TimeComparisonGranularity;
			}
		}
		protected override ChecksumAlgorithm RE
		{
			get
			{
				FtpExtensions supportedExtensions = ftp.SupportedExtensions;
				FtpExtensions enabledExtensions = ftp.EnabledExtensions;
				// A checksum is usable only when the server supports it and the client has it
				// enabled.
				FtpExtensions availableExtensions = (supportedExtensions & enabledExtensions);
				switch (ftp.Settings.PreferredChecksumType)
				{
					case FtpChecksumType.Crc:
						if ((availableExtensions & FtpExtensions.CrcChecksum) != 0)
							return ChecksumAlgorithm.Crc32;
						break;
					case FtpChecksumType.MD5:
						if ((availableExtensions & FtpExtensions.MD5Hash) != 0)
							return ChecksumAlgorithm.MD5;
						break;
					case FtpChecksumType.SHA1:
						if ((availableExtensions & FtpExtensions.SHA1Hash) != 0)
							return ChecksumAlgorithm.SHA1;
						break;
					default:
						throw new System.InvalidOperationException(string.Format("PreferredChecksumType has an usupported value '{0}'.", ftp.Settings.PreferredChecksumType));
				}
				// defult algortihm when the prefered one is not available
				if ((availableExtensions & FtpExtensions.SHA1Hash) != 0)
					return ChecksumAlgorithm.SHA1;
				if ((availableExtensions & FtpExtensions.MD5Hash) != 0)
					return ChecksumAlgorithm.MD5;
				if ((availableExtensions & FtpExtensions.CrcChecksum) != 0)
					return ChecksumAlgorithm.Crc32;
				return ChecksumAlgorithm.None;
			}
		}
		protected override bool JE
		{
			get
			{
				return ftp.Settings.RecheckItemExistence;
			}
		}
		protected override bool AZ()
		{
			return ftp.JR;
		}
		protected override string FZ(string path)
		{
			// In legacy mode every path is made absolute, even a relative one.
			if (BE)
			{
				// in legacy mode: convert to absolute path (even if the requested path is not absolute);
				return JL.DE(path, this.KG, true, true);
			}

			if (path.Length == 0)
			{
				// when path is empty, return the working directory of the remote server
				return GetCurrentDirectory();
			}

			// A leading separator means the path is absolute on the same server; otherwise it is
			// joined to the current directory.
			if (Array.IndexOf(KG, path[0]) >= 0)
			{
				// if the path starts with a slash convert it to absolute path (stay on the same server)
				return JL.DE(path, this.KG, true, false);
			}
			else
			{
				// if the path is relative convert it to full, but don't rearange anything
				return JL.OE(path, GetCurrentDirectory(), KG, true, false);
			}
		}
		private string ToRemotePath(string path)
		{
			// Convert the path back from form used by FileSet class (with slashes). Strip current directory.
			// if path is current directory return path

			if (path.Length == 0)
				return path;

			// if path is relative path just trim current directory slash
			if (path[0] == '.')
			{
				// Strips a leading "./" and any following separators; when nothing remains the
				// result is ".".
				if (path.Length > 1)
				{
					if (path[1] == YZ || path[1] == UZ)
					{
						string rest = path.Remove(0, 2).TrimStart(new char[] { YZ, UZ });
						if (rest.Length != 0)
							path = rest;
						else
							path = ".";
					}
				}
				return TrimPath(path);
			}

			// if path is absolute path trim current directory path
			string current = GetCurrentDirectory();
			// Ordinal prefix match against the cached directory, so a path differing only by case
			// keeps its full absolute form.
			if (path.StartsWith(current, StringComparison.Ordinal)
				&& (path.Length == current.Length
					|| current.Length == 1
					|| path[current.Length] == YZ
					|| path[current.Length] == UZ))
			{
				string relative = path.Remove(0, current.Length).TrimStart(new char[] { YZ, UZ });

				if (relative.Length != 0)
					path = relative;
			}

			return TrimPath(path);
		}
		protected override void JZ()
		{
			ftp.LD();	// in case raw data socket is in use and connection is dropped in compressed mode, the readnotify buffer is not valid
		}

		protected override Exception BZ(System.Exception error)
		{
			if (error == null)
				// nothing to do
				return null;

			FtpException exception = error.InnerException as FtpException;
			if (exception != null)
			{
				// Only aborts are rethrown as a new FtpException; every other error yields null,
				// leaving it unchanged.
				if (exception.Status == FtpExceptionStatus.OperationAborted)
				{
					// if operation has been aborted, entire downstack is being abandoned and the new FtpException must be created on high-level
					return new FtpException(exception);
				}
			}
			return null;
		}

		protected override bool PG(B local, B remote)
		{
			if (this.RE == ChecksumAlgorithm.None)
				throw new Rebex.IO.EE(string.Format("Cannot calculate checksum of remote file ('{0}') - The server doesn't support any available checksum method.", remote.Path), null);

			// for file itself (local vs dest) calculate the checksum and validate otherwise
			ChecksumAlgorithm algorithm = this.RE;
			// Shows which side failed: false until the remote checksum has been computed.
			bool remote_side = false;
			Exception checksum_exception = null;
			try
			{
				// calculate remote checksum
				Checksum crc_remote = ftp.YR(algorithm, remote.Path, 0, -1, false);	// does GetLocalCrc but on other side
				remote_side = true;

				// calculate local checksum
				Checksum crc_local = LocalItem.GetChecksum(local.Path, algorithm);

				// validate checksum
				return (string)crc_local == (string)crc_remote;
			}
			catch (FileNotFoundException e) { checksum_exception = e; }
			catch (FtpException e) { checksum_exception = e; }
			// Reached only after one of the two caught exceptions; other exceptions propagate
			// unchanged.
			throw new Rebex.IO.EE(
				string.Format("Cannot calculate checksum of {0} file ('{1}').", remote_side ? "local" : "remote", remote_side ? local.Path : remote.Path), checksum_exception);
		}

		protected override void EG(string format, params object[] args)
		{
			ftp.LQ(LogLevel.Info, "Batch", format, args);
		}

		protected override B KZ(string path, bool flag, B parent)
		{
			return GetItem(path, parent, flag);
		}

		protected override B SZ(string path, B parent)
		{
			return GetItem(path, parent, false);
		}

		private B GetItem(string path, B parent, bool flag)
		{
			try
			{
				// resolve path if remote dir is not absolute
				string trimmed = TrimPath(path);
				// While processing runs, the current directory itself is returned without a server
				// query, as it is known to exist.
				if (!processingEnded && trimmed.Equals(GetCurrentDirectory(), StringComparison.Ordinal))
				{
					// we are at the destination of CD command
					return B.J(path);
				}

				FtpItem item = ftp.QT(ToRemotePath(trimmed), flag);

				if (item == null)
					return null;
				// update formatted path info
				string formatted = MN(parent, item.Name);
				item.HE(path, formatted);
				return new B(item, formatted, path);
			}
			catch (FtpException e)
			{
				// Protocol errors become batch errors; other statuses, such as aborts, propagate
				// unchanged.
				if (e.Status == FtpExceptionStatus.ProtocolError)
					throw new Rebex.IO.EE(e);
				throw;
			}
		}

		/// <summary>
		/// Retrieves the content of a remote directory.
		/// Also resolves the remote directory by CD.
		/// </summary>
		/// <param name="directory"></param>
		/// <param name="collect"></param>
		/// <returns></returns>
		protected override int WZ(PE directory, bool collect)
		{
			// get/grab content of the resolved remote directory
			string current = GetCurrentDirectory();

			bool cd_was_called = false;
			FtpItemCollection remote_items;
			try
			{
				// "." is listed in place without any directory change.
				if (directory.PE == ".")
				{
					// use with care!
					remote_items = ftp.WV(null, U);
				}
				else
				{
					string remote_dir = ToRemotePath(directory.PE);
					bool cd_required = !remote_dir.Equals(current, StringComparison.Ordinal);
					if (cd_required)
					{
						// prepare for the LIST
						ftp.WR(remote_dir, true);
					}
					// Set only around the listing, so the catch block changes back only when the
					// listing itself failed after a move.
					cd_was_called = true;
					remote_items = ftp.WV(null, U);
					cd_was_called = false;
					if (cd_required)
					{
						// return back
						ftp.WR(current, true);
					}
				}
			}
			catch (FtpException e)
			{
				if (e.Status == FtpExceptionStatus.ProtocolError)
				{
					// return back if needed
					if (cd_was_called)
						ftp.WR(current, true);
					string message = Rebex.YD.EE("Error when retrieving items from a remote directory ('{0}'). {1}", directory.PE, e.Message);
					throw new Rebex.IO.EE(message, e);
				}
				throw;
			}

			if (collect)
			{
				for (int i = 0; i < remote_items.Count; i++)
				{
					FtpItem item = remote_items[i];
					string subpath_n;
					string wildcard_n;
					YN(directory.PE, item.Name, out subpath_n, out wildcard_n);

					// check wildcard for n - wildcard is file name or resolved from the path
					if (!item.IsFile || directory.B.EE(subpath_n, I, FileSetMatchMode.Wildcard))
					{
						item.HE(subpath_n, wildcard_n);
						UN(directory, new B(item, wildcard_n, subpath_n));
						string type = "Item of an unknown type";
						switch (item.Type)
						{
							case FtpItemType.File:
								type = "File";
								break;
							case FtpItemType.Directory:
								type = "Directory";
								break;
							case FtpItemType.Symlink:
								type = "Link";
								break;
						}
						EG(" - {1} added for processing ('{0}').", subpath_n, type);
					}

				}
			}
			// Returns the total number of listed items, including those filtered out.
			return remote_items.Count;
		}

		/// <summary>
		/// Creates an exception describing a failed operation.
		/// </summary>
		protected override Exception LZ(string message)
		{
			return new FtpException(message, FtpExceptionStatus.OperationFailure);
		}

		/// <summary>
		/// Creates an exception describing a transfer problem.
		/// </summary>
		protected override Exception DZ(string message, Exception error, TransferProblemType problemType)
		{
			FtpException d;
			FtpException ftpE = error as FtpException;
			if (ftpE != null)
				// give the Rebex.Net.FtpException the opportunity to identify correctly the problem source
				d = new Rebex.Net.FtpException(ftpE, message, (problemType == TransferProblemType.AbortedByUser) ? FtpExceptionStatus.OperationAborted : ftpE.Status);
			else
				d = new Rebex.Net.FtpException(message, error, (problemType == TransferProblemType.AbortedByUser) ? FtpExceptionStatus.OperationAborted : FtpExceptionStatus.OperationFailure);
			// set the related information
			d.XE(problemType, this.U.RemotePath, this.U.LocalPath);
			return d;
		}

		/// <summary>
		/// Create non-existing remote directory.
		/// </summary>
		/// <param name="path">Relative or full path (the full path will not be parsed) of the remote directory to create.</param>
		protected override void CZ(string path)
		{
			try
			{
				string created;
				// The result is discarded; only failure matters.
				created = ftp.FT(ToRemotePath(path));	// strip current directory
			}
			catch (FtpException e)
			{
				if (e.Status == FtpExceptionStatus.ProtocolError)
				{
					string message = Rebex.YD.EE("Cannot create remote directory ('{0}'). {1}", path, e.Message);
					throw new Rebex.IO.EE(message, e);
				}
				throw;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="destination">FileSetItem of the destination</param>
		/// <param name="source">item of the source</param>
		/// <param name="localPath">full path of the local source, for reading</param>
		/// <param name="remotePath">full path of the remote destination, for writting</param>
		/// <param name="partial">true, for performance reasons set, when offset &gt; 0 or length &gt; -1</param>
		/// <returns></returns>
		protected override long TZ(B destination, B source, string localPath, string remotePath, bool partial)
		{
			// The partial flag is ignored; this always calls the overload with offset 0 and length
			// 0.
			return TZ(destination, source, localPath, remotePath, 0, 0);
		}

		protected override long TZ(B destination, B source, string localPath, string remotePath, long offset, long length)
		{
			// custom upload - customized in Ftp

			try
			{
				Ftp.PHM NN = ftp.UV(ftp.DR(), ToRemotePath(remotePath), localPath, length, offset, -1, this.U);
				return NN.N;
			}
			catch (System.IO.IOException e)
			{
				string message = Rebex.YD.EE("Cannot read file ('{0}'). {1}", localPath, e.Message);
				throw new Rebex.IO.EE(message, e);
			}
			catch (FtpException e)
			{
				// OperationFailure is wrapped here too, unlike the listing and delete paths.
				if (e.Status == FtpExceptionStatus.ProtocolError || e.Status == FtpExceptionStatus.OperationFailure)
				{
					string message = Rebex.YD.EE("Cannot upload file ('{0}'). {1}", localPath, e.Message);
					throw new Rebex.IO.EE(message, e);
				}
				throw;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="destination">destination item</param>
		/// <param name="source">source item</param>
		/// <param name="remotePath">remote path/file to be transferred</param>
		/// <param name="localPath">local path to where the remote path is to be transferred</param>
		/// <param name="partial">true if only portion of the file is about to be transferred (for performance reasons set to false when offset is 0 and length is -1)</param>
		/// <returns></returns>
		protected override long VZ(B destination, B source, string remotePath, string localPath, bool partial)
		{
			// The partial flag is ignored; offset and length are passed as 0.
			return VZ(destination, source, remotePath, localPath, 0, 0);
		}

		protected override long VZ(B destination, B source, string remotePath, string localPath, long offset, long length)
		{
			try
			{
				return ftp.LV(ToRemotePath(remotePath), localPath, offset, length, this.U);
			}
			catch (System.IO.IOException e)
			{
				string message = Rebex.YD.EE("Cannot write file ('{0}'). {1}", localPath, e.Message);
				throw new Rebex.IO.EE(message, e);
			}
			catch (FtpException e)
			{
				if (e.Status == FtpExceptionStatus.ProtocolError || e.Status == FtpExceptionStatus.OperationFailure)
				{
					string message = Rebex.YD.EE("Cannot download file ('{0}'). {1}", remotePath, e.Message);
					throw new Rebex.IO.EE(message, e);
				}
				throw;
			}
		}

		protected override void RZ(B item, string path)
		{
			try
			{
				// Links are deleted as files, never as directories, so their targets are not
				// removed.
				if (item.IsFile || item.IsLink)
				{
					ftp.SR(ToRemotePath(path), this.U);
				}
				else
				{
					ftp.AR(ToRemotePath(path), this.U);
				}

			}
			catch (FtpException e)
			{
				if (e.Status == FtpExceptionStatus.ProtocolError)
				{
					string message = Rebex.YD.EE("Cannot delete remote {2} ('{0}'). {1}", path, e.Message, item.IsFile ? "file" : "directory");
					throw new Rebex.IO.EE(message, e);
				}
				throw;
			}
		}

		protected override void ZG(UE problem, B source, B target)
		{
			// The problem is handled only when the client wants problem events; otherwise its
			// reaction is left unchanged.
			if (ftp.QO)
			{
				// raise event
				FtpProblemDetectedEventArgs e = new FtpProblemDetectedEventArgs(Rebex.IO.HE.D(problem));
				ftp.PD(e);
				problem.Reaction = Rebex.IO.HE.I(e.Reaction, e.OverwriteCondition);
				problem.NewName = e.NewName;
				ftp.VO(problem);
			}
		}

		protected override void XG(GE state)
		{
			base.XG(state);
			if (ftp.SO)
			{
				// Transferred is skipped here because the transfer-ended state already reports the
				// finished file.
				if (state != GE.Transferred)	// for file-transfered gets called from GE.TransferEnded.
					ftp.RO(state, U);
			}
		}

		protected override object GG
		{
			get { return userState; }
		}
		protected override bool NG
		{
			get { return ftp.WO; }
		}

		protected override bool MG
		{
			get { return ftp.AO; }
		}
		protected override bool YG
		{
			get { return ftp.LO; }
		}

		protected override void UG(object state)
		{
			ftp.ZD(new FtpTraversingEventArgs(state));
		}
		protected override void IG(object state)
		{
			ftp.MD(new FtpTransferProgressChangedEventArgs(state));
		}

		protected override void HG(object state)
		{
			ftp.UD(new FtpDeleteProgressChangedEventArgs(state));
		}
		#endregion // rebex overrides
	}
}
