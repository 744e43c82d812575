/*
 * Connects a ZipArchive to the generic transfer engine in the base class EV. The entry points MW,
 * CD, ND and XD turn an archive operation into a TransferAction and start the base MW. The engine
 * then calls back into the overrides: FE looks up an item, BE lists a directory, XE creates
 * directories, IE adds file data, UE extracts it, and ZE hands an item to archive.GW. ET and CT
 * raise problem and progress events on the archive. Failures surface as ZipException or wrapped in
 * Rebex.IO.VV, while append, link resolution and the option overrides throw.
 */
namespace Rebex.IO.Compression
{
	using System;
	using System.IO;

	/// <summary>
	/// Represents a partner for Rebex.IO.Transfer within Rebex.IO.Compression,
	/// allowing to pass files and directories to and from ZIP archives.
	/// </summary>
	internal class TGJ : Rebex.IO.EV
	{
		private ZipArchive archive;

		public TGJ(ZipArchive archive)
		{
			this.archive = archive;
		}

		/// <summary>
		/// Move and link modes come from the archive's options, and no starting transfer item is
		/// passed.
		/// </summary>
		public void MW(ArchiveOperation operation, Rebex.IO.U fileSet, string localPath, Rebex.IO.TransferMethod transferMethod, Rebex.IO.ActionOnExistingFiles actionOnExistingFiles)
		{
			this.MW(
				TGJ.ToTransferAction(operation),
				fileSet,
				localPath,
				transferMethod,
				this.archive.Options.MultiFileMoveMode,
				this.archive.Options.MultiFileLinkMode,
				actionOnExistingFiles,
				null);
		}

		/// <summary>
		/// Runs a Get transfer with no local path, then collects the items the engine gathered in
		/// J.
		/// </summary>
		public ZipItemCollection CD(Rebex.IO.U fileSet, ArchiveItemTypes itemTypes)
		{
			this.MW(Rebex.IO.TransferAction.Get, fileSet, null, Rebex.IO.TransferMethod.Copy, Rebex.IO.MoveMode.All, this.archive.Options.MultiFileLinkMode, Rebex.IO.ActionOnExistingFiles.ThrowException, null);

			ZipItemCollection items = new ZipItemCollection();
			// J is read from the end, so the collection holds items in reverse order of J. A link
			// contributes its OriginalLink, and only items whose type OYJ.L accepts against
			// itemTypes are kept.
			for (int i = this.J.Count - 1; i >= 0; i--)
			{
				Rebex.IO.O transferFileItem = this.J[i].U;
				ZipItem item = (((Rebex.IO.FileSystemItem)(transferFileItem)).IsLink ? transferFileItem.OriginalLink : transferFileItem.O) as ZipItem;
				if (item == null)
					throw new ZipException("A ZipItem expected.", ArchiveProblemType.InternalError);
				if (OYJ.L(itemTypes, item.ItemType))
					items.KE(item);
			}
			return(items);
		}

		public void ND(ZipItem item, Rebex.IO.U fileSet)
		{
			// A null item passes no starting transfer item, so the file set alone selects what is
			// deleted.
			this.MW(Rebex.IO.TransferAction.Delete, fileSet, null, Rebex.IO.TransferMethod.Copy, Rebex.IO.MoveMode.All, this.archive.Options.MultiFileLinkMode, Rebex.IO.ActionOnExistingFiles.ThrowException, (item != null) ? this.CreateTransferItem(item) : null);
		}

		public void XD(ZipItem item, string localPath, Rebex.IO.TraversalMode traversalMode, Rebex.IO.ActionOnExistingFiles actionOnExistingFiles)
		{
			// A directory goes to the new EGJ file set as its path joined with "." by
			// Path.Combine, and a file as its plain path. The item is also passed as the starting
			// transfer item.
			string path = (item.IsDirectory ? System.IO.Path.Combine(item.Path, ".") : item.Path);
			this.MW(Rebex.IO.TransferAction.Download, new Rebex.IO.U(new EGJ(this.archive.Options, path, traversalMode, ArchiveOperation.Extract, false)), localPath, Rebex.IO.TransferMethod.Copy, Rebex.IO.MoveMode.All, this.archive.Options.MultiFileLinkMode, actionOnExistingFiles, this.CreateTransferItem(item));
		}

		private Rebex.IO.O CreateTransferItem(ZipItem item)
		{
			return new Rebex.IO.O(item, item.Name, item.Path);
		}

		#region Conversions

		/// <summary>
		/// ToTransferAction and ToArchiveOperation are inverse mappings over the same four pairs.
		/// Any other value throws an InternalError.
		/// </summary>
		private static Rebex.IO.TransferAction ToTransferAction(ArchiveOperation operation)
		{
	
			switch (operation)
			{
				case ArchiveOperation.Add: return Rebex.IO.TransferAction.Upload;
				case ArchiveOperation.Extract: return Rebex.IO.TransferAction.Download;
				case ArchiveOperation.Delete: return Rebex.IO.TransferAction.Delete;
				case ArchiveOperation.GetItems: return Rebex.IO.TransferAction.Get;
				default: throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
		}

		private static ArchiveOperation ToArchiveOperation(Rebex.IO.TransferAction action)
		{
			switch (action)
			{
				case Rebex.IO.TransferAction.Upload: return ArchiveOperation.Add;
				case Rebex.IO.TransferAction.Download: return ArchiveOperation.Extract;
				case Rebex.IO.TransferAction.Delete: return ArchiveOperation.Delete;
				case Rebex.IO.TransferAction.Get: return ArchiveOperation.GetItems;
				default: throw new ZipException("Invalid action.", ArchiveProblemType.InternalError);
			}
		}

		#endregion

		protected override int? ZV
		{
			get { return(1); }
		}

		protected override bool VE
		{
			get { return(false); }
		}

		protected override bool KE
		{
			get { return(true); }
		}

		protected override bool DE
		{
			get { return(false); }
		}

		protected override string TE
		{
			get { return(this.archive.FilePath); }
		}

		/// <summary>
		/// localPath is not used, so the same message is returned for any path.
		/// </summary>
		protected override string WE(string localPath)
		{
			return("Cannot add the file that represents the ZIP archive itself.");
		}

		protected override string QE(string localPath)
		{
			// Example: if MT gives "dir/" and HT holds '/', the result is "dir". If MT gives "/",
			// the trimmed string is empty and JE is returned as a one-character string.
			string path = this.archive.MT(localPath).TrimEnd((char[])(this.HT.Clone()));
			if (path.Length == 0)
				return(this.JE.ToString());
			return(path);
		}

		protected override void AE()
		{
			this.archive.TT();
		}

		protected override System.Exception OE(System.Exception ex)
		{
			// Only a direct inner ZipException of type OperationCanceled becomes a new
			// ZipException. Anything else, including a null ex, yields null.
			if (ex == null)
				return(null);
			ZipException zipException = (ex.InnerException as ZipException);
			if (zipException != null)
			{
				if (zipException.ProblemType == ArchiveProblemType.OperationCanceled)
					return(new ZipException(zipException.Message, zipException));
			}
			return(null);
		}

		protected override bool KT(Rebex.IO.O si1, Rebex.IO.O si2)
		{
			// Both sides must be files. The check passes only when the CRC-32 computed from the
			// local file equals the Crc32 stored for the archive item.
			Rebex.IO.LocalItem localItem = (si1.O as Rebex.IO.LocalItem);
			if ((localItem == null) || localItem.IsDirectory)
				throw new ZipException("Invalid local item to calculate a checksum.", ArchiveProblemType.InternalError);
			ZipItem zipItem = (si2.O as ZipItem);
			if ((zipItem == null) || zipItem.IsDirectory)
				throw new ZipException("Invalid zip item to calculate a checksum.", ArchiveProblemType.InternalError);
			return(zipItem.Crc32 == localItem.ComputeCrc32());
		}

		protected override Rebex.IO.O HE(string path, bool original, Rebex.IO.O si)
		{
			throw new ZipException("ResolveLink method not supported.", ArchiveProblemType.InternalError);
		}

		protected override Rebex.IO.O FE(string path, Rebex.IO.O siCurrent)
		{
			ZipItem zipItem = this.archive.OT(path, false);
			if (zipItem == null)
				return(null);
			if ((siCurrent == null) || siCurrent.KV)
				return(new Rebex.IO.O(zipItem, zipItem.Name, path));
			ZipItem current = siCurrent.O as ZipItem;
			if (current == null)
				throw new ZipException("Invalid item.", ArchiveProblemType.InternalError);
			if (current.I == zipItem.I)
				return(new Rebex.IO.O(current, current.Name, path));
			return(null);
		}

		protected override int BE(Rebex.IO.KV ffi, bool subtree)
		{
			// Items under ffi.KV are listed whether or not subtree is set. The count returned
			// covers the whole list, not only the items queued.
			ZipItemCollection items = this.archive.MD(ffi.KV);
			if (subtree)
			{
				// L is saved here and restored in finally because QV overwrites it with the
				// unsupported item's paths for the problem report.
				Rebex.IO.DV savedState = this.L.CV();
				try
				{
					for (int i = 0; i < items.Count; i++)
					{
						if (base.MT)
						{
							// When base.MT is set, items failing BV.IW(true) are reported as
							// unsupported instead of queued. The reason text depends on BV.LT, and
							// the batch reaction is Throw or SkipAll according to
							// UnsupportedFeatureExtractMode.
							if (!items[i].BV.IW(true))
							{
								string sourcePath = base.WW(ffi.KV, items[i].Name, true);
								string destinationPath = base.WW(ffi.VV, items[i].Name, false);
								this.L.QV(items[i], sourcePath, destinationPath);
								string reason;
								if (items[i].BV.LT)
									reason = "This file uses PKWARE's proprietary encryption algorithm.";
								else
									reason = "Item type or compression method or encryption method is not supported.";
								System.Exception ex = this.NE(KN.VV("Item cannot be extracted ('{0}'): {1}", sourcePath, reason), null, Rebex.IO.TransferProblemType.UnsupportedFeature);
								Rebex.IO.BatchProblemReactions breactions;
								switch (this.archive.Options.UnsupportedFeatureExtractMode)
								{
									case ArchiveUnsupportedFeatureExtractMode.ThrowException:
										breactions = Rebex.IO.BatchProblemReactions.Throw;
										break;
									case ArchiveUnsupportedFeatureExtractMode.SkipAll:
										breactions = Rebex.IO.BatchProblemReactions.SkipAll;
										break;
									default:
										throw new ZipException("Invalid ArchiveUnsupportedFeatureExtractMode.", ArchiveProblemType.InternalError);
								}
								Rebex.IO.BatchProblemReactions treactions;
								Rebex.IO.YV problempd = this.WD(ex, Rebex.IO.TransferProblemType.UnsupportedFeature, ffi.U, null, breactions, Rebex.IO.BatchProblemReactions.Skip, out treactions);
							}
							else if (items[i].IsDirectory || items[i].IsLink || ffi.O.VV(items[i].Path, this.C, Rebex.IO.FileSetMatchMode.Wildcards))
							{
								this.YW(ffi, this.CreateTransferItem(items[i]));
							}
						}
						else
						{
							// Without MT there is no support check, so only the queueing rule
							// applies: directories and links are always queued, and files only
							// when their path matches ffi.O with wildcards.
							if (items[i].IsDirectory || items[i].IsLink || ffi.O.VV(items[i].Path, this.C, Rebex.IO.FileSetMatchMode.Wildcards))
							{
								this.YW(ffi, this.CreateTransferItem(items[i]));
							}
						}
					}
				}
				finally
				{
					this.L = savedState;
				}
			}
			return(items.Count);
		}

		protected override char JE
		{
			get { return(Rebex.PR.CV); }
		}

		protected override char YE
		{
			get { return(Rebex.PR.QV); }
		}

		protected override char[] LE
		{
			get { return(this.archive.Options.InvalidFileNameChars); }
		}

		protected override bool SE()
		{
			return(true);
		}

		protected override System.Exception RE(string message)
		{
			return(new ZipException(message));
		}

		protected override System.Exception PE(string message)
		{
			return(new ZipException(message, ArchiveProblemType.ItemNotFound));
		}

		/// <summary>
		/// The first ZipException in the chain with a password, corruption or CRC problem type
		/// lends that type to the new exception; other ZipExceptions are skipped. Example: an
		/// IOException wrapping a CrcCheckFailed ZipException gives CrcCheckFailed, while a chain
		/// with none of these uses problemType.
		/// </summary>
		protected override System.Exception NE(string message, System.Exception ex, Rebex.IO.TransferProblemType problemType)
		{
			for (System.Exception i = ex; i != null; i = i.InnerException)
			{
				ZipException internalException = (i as ZipException);
				if (internalException != null)
				{
					ArchiveProblemType type0 = internalException.ProblemType;
					switch (type0)
					{	
						case ArchiveProblemType.IncorrectPasswordWasUsed:
						case ArchiveProblemType.CorruptedArchive:
						case ArchiveProblemType.IncorrectPasswordOrCorruptedData:
						case ArchiveProblemType.CrcCheckFailed:
							return (new ZipException(message, ex, internalException.ProblemType, this.L.RemotePath, this.L.LocalPath));

						default: continue;
					}
				}
			}

			return(new ZipException(message, ex, problemType, this.L.RemotePath, this.L.LocalPath));
		}

		protected override void XE(string path)
		{
			// With CreateDirectoryEntries off, a directory entry is still added unless HW returns
			// an item whose U is a file.
			if (this.archive.Options.CreateDirectoryEntries)
			{
				ZipItem zipItem = this.archive.TW(path, this.L.LocalPath, DGJ.D);
			}
			else
			{
				Rebex.IO.KV transferFileItem = this.HW();
				if ((transferFileItem == null) || !transferFileItem.U.IsFile)
				{
					ZipItem zipItem = this.archive.TW(path, this.L.LocalPath, DGJ.D);
				}
			}
		}

		protected override long IE(Rebex.IO.O source, Rebex.IO.O destinationItem, string sourcePath, string destinationPath, bool notify)
		{
			try
			{
				// With notify set, the destination must be a file ZipItem, and it is first passed
				// to archive.GW with false.
				if (notify)
				{
					ZipItem current = (destinationItem.O as ZipItem);
					if ((current == null) || current.IsDirectory)
						throw new ZipException("Invalid item to compress.", ArchiveProblemType.InternalError);
					this.archive.GW(current, false);
				}
				// The progress arguments start with a block length of 0. archive.PW receives them
				// with both paths, and its result is returned.
				ZipProgressChangedEventArgs args = new ZipProgressChangedEventArgs(
					ArchiveOperation.Add,
					ArchiveOperationStep.FileDataBlockProcessed,
					destinationPath,
					sourcePath,
					source.Length,
					(source.LastWriteTime != null) ? source.LastWriteTime.Value : DateTime.MinValue,
					0L,
					this.L.FilesTotal,
					this.L.FilesProcessed,
					this.L.FilesTransferred,
					this.L.BytesTotal,
					this.L.BytesProcessed);
				return(this.archive.PW(sourcePath, destinationPath, args));
			}
			catch (UnauthorizedAccessException ex)
			{
				// Access and I/O failures are wrapped in Rebex.IO.VV, with the destination path
				// put in front of the original message.
				throw new Rebex.IO.VV(KN.VV("Cannot add file ('{0}'). " + ex.Message, destinationPath), ex);
			}
			catch (IOException ex)
			{
				throw new Rebex.IO.VV(KN.VV("Cannot add file ('{0}'). " + ex.Message, destinationPath), ex);
			}
		}

		protected override long IE(Rebex.IO.O source, Rebex.IO.O destinationItem, string sourcePath, string destinationPath, long append, long length)
		{
			throw new ZipException("Appending data to archive items is not supported.", ArchiveProblemType.InternalError);
		}

		protected override long UE(Rebex.IO.O si1, Rebex.IO.O si2, string sourcePath, string destinationPath, bool notify)
		{
			try
			{
				ZipItem source = (si1.O as ZipItem);
				if ((source == null) || source.IsDirectory)
					throw new ZipException("Invalid item to extract.", ArchiveProblemType.InternalError);
				ZipProgressChangedEventArgs args = new ZipProgressChangedEventArgs(
					ArchiveOperation.Extract,
					ArchiveOperationStep.FileDataBlockProcessed,
					sourcePath,
					destinationPath,
					source.Length,
					(source.LastWriteTime != null) ? source.LastWriteTime.Value : DateTime.MinValue,
					0L,
					this.L.FilesTotal,
					this.L.FilesProcessed,
					this.L.FilesTransferred,
					this.L.BytesTotal,
					this.L.BytesProcessed);
				return(this.archive.WD(source, destinationPath, args));
			}
			catch (UnauthorizedAccessException ex)
			{
				throw new Rebex.IO.VV(KN.VV("Cannot extract file ('{0}'). " + ex.Message, sourcePath), ex);
			}
			catch (IOException ex)
			{
				throw new Rebex.IO.VV(KN.VV("Cannot extract file ('{0}'). " + ex.Message, sourcePath), ex);
			}
			catch (ZipException ex)
			{
				// Only corruption, password-or-corruption and CRC failures are wrapped with the
				// source path. Other ZipExceptions propagate unchanged.
				switch (ex.ProblemType)
				{
					case ArchiveProblemType.CorruptedArchive:
					case ArchiveProblemType.IncorrectPasswordOrCorruptedData:
					case ArchiveProblemType.CrcCheckFailed:
						throw new Rebex.IO.VV(KN.VV("Cannot extract file ('{0}'). " + ex.Message, sourcePath), ex);
					default:
						throw;
				}
			}
		}

		protected override long UE(Rebex.IO.O si1, Rebex.IO.O si2, string sourcePath, string destinationPath, long append, long length)
		{
			throw new ZipException("Appending data from archive items is not supported.", ArchiveProblemType.InternalError);
		}

		protected override void ZE(Rebex.IO.O item, string path)
		{
			ZipItem source = (item.O as ZipItem);
			if (source == null)
				throw new ZipException("Invalid item to extract.", ArchiveProblemType.InternalError);
			// The item goes to archive.GW with true only when the running action is Delete.
			this.archive.GW(source, this.L.Action == Rebex.IO.TransferAction.Delete);
		}

		protected override void ET(Rebex.IO.YV problempd, Rebex.IO.O source, Rebex.IO.O destination)
		{
			// Events are raised only when archive.FE is set. A missing source or destination is
			// reported with length -1 and DateTime.MinValue.
			if (this.archive.FE)
			{
				long sourceLength;
				DateTime sourceLastWriteTime = DateTime.MinValue;
				if (source == null)
				{
					sourceLength = -1L;
					sourceLastWriteTime = DateTime.MinValue;
				}
				else
				{
					sourceLength = source.Length;
					sourceLastWriteTime = (source.LastWriteTime != null) ? source.LastWriteTime.Value : DateTime.MinValue;
				}
				long destinationLength;
				DateTime destinationLastWriteTime = DateTime.MinValue;
				if (destination == null)
				{
					destinationLength = -1L;
					destinationLastWriteTime = DateTime.MinValue;
				}
				else
				{
					destinationLength = destination.Length;
					destinationLastWriteTime = (destination.LastWriteTime != null) ? destination.LastWriteTime.Value : DateTime.MinValue;
				}
				ZipProblemDetectedEventArgs e = new ZipProblemDetectedEventArgs(problempd.Exception as ZipException, problempd, TGJ.ToArchiveOperation(this.L.Action), sourceLength, sourceLastWriteTime, destinationLength, destinationLastWriteTime, base.FT ? LE : Rebex.IO.EV.IT);
				this.archive.QE<ZipProblemDetectedEventArgs>(new Action<ZipProblemDetectedEventArgs>(this.archive.RE), e);
				// The handler's chosen action and new name are copied back into problempd, so the
				// engine acts on them.
				problempd.Reaction = e.Action;
				problempd.NewName = e.NewName;
			}
		}

		protected override void CT(Rebex.IO.TV tpcstep)
		{
			// The base step runs first. The TV value is cast straight to ArchiveOperationStep, so
			// the two enums must keep matching numeric values.
			base.CT(tpcstep);
			bool progressEnabled = this.archive.ME;
			if (progressEnabled && tpcstep != Rebex.IO.TV.Idle)
			{
				ArchiveOperationStep step = (ArchiveOperationStep)tpcstep;
				long fileBlockLength = 0L;
				// Only finished, deleted or failed file steps carry archive.WE as the block
				// length; every other step reports 0.
				switch (step)
				{
					case ArchiveOperationStep.FileProcessed:
					case ArchiveOperationStep.FileDeleted:
					case ArchiveOperationStep.FileProcessingFailed:
						fileBlockLength = this.archive.WE;
						break;
					default:
						break;
				}
				ZipProgressChangedEventArgs args = new ZipProgressChangedEventArgs(
					TGJ.ToArchiveOperation(this.L.Action),
					step,
					this.L.RemotePath,
					this.L.LocalPath,
					this.L.Item.Length,
					(this.L.Item.LastWriteTime != null) ? this.L.Item.LastWriteTime.Value : DateTime.MinValue,
					fileBlockLength,
					this.L.FilesTotal,
					this.L.FilesProcessed,
					this.L.FilesTransferred,
					this.L.BytesTotal,
					this.L.BytesProcessed);
				this.archive.HE<ZipProgressChangedEventArgs>(new Action<ZipProgressChangedEventArgs>(this.archive.PE), args);
			}
		}

		protected override object TT
		{
			get { return(null); }
		}

		protected override bool WT
		{
			get { return(false); }
		}

		protected override bool DT
		{
			get { return(false); }
		}

		protected override bool JT
		{
			get { return(false); }
		}

		protected override void YT(object options)
		{
			throw new NotSupportedException();
		}

		protected override void LT(object options)
		{
			throw new NotSupportedException();
		}

		protected override void GT(object options)
		{
			throw new NotSupportedException();
		}
	}
}
