using System.IO;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Provides low-level access to the ZIP archive. Reads, writes, stores, and manages the whole
	/// ZIP archive structure.
	/// </summary>
	internal class ZRW
	{
		/// <summary>
		/// Gets a reference to the parent ZIP archive.
		/// </summary>
		public readonly ZipArchive C;

		public YRW L;

		public RMW U;

		private SRW encryptor;

		/// <summary>
		/// Creates the instance of the class.
		/// </summary>
		/// <param name="zipArchive">Associated ZIP archive.</param>
		/// <param name="createNew">If set to True, creates a new empty central directory and a new empty store (stream)
		/// for a new ZIP archive.</param>
		public ZRW(ZipArchive zipArchive, bool createNew)
		{
			C = zipArchive;
			U = new RMW(this);
			L = new YRW(this, createNew);

			if (this.L.RH)
			{
				this.C.WC();
			}

			if (!createNew)
			{
				int itemCount = 0;
				long sizeOfCentralDirectory = this.L.QH;

				//// read central directory
				this.N.Seek(this.L.YH, System.IO.SeekOrigin.Begin);
				// A central directory header is at least 46 bytes; reading stops when a full
				// header no longer fits or the signature does not match.
				while (this.N.Position + 46 <= this.L.QH)
				{
					uint signature = this.N.QF();
					if (signature != 0x02014B50) //// Central directory file header signature (PK12)
						break;

					this.U.MH(new NMW(this, sizeOfCentralDirectory));
					itemCount++;
				}

				// A mismatch between the parsed count and the stored count means the archive is
				// corrupted; the info object is released before throwing.
				if (itemCount != this.L.JH)
				{
					this.L.WC();
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Number of files within the ZIP archive doesn't correspond to the value specified in the ZIP archive header.", ArchiveProblemType.CorruptedArchive));
				}
			}


			if (!this.C.IsReadOnly && !createNew)
			{
				// The first local header is checked only when data comes before the first entry
				// (or before the directory when there are no entries).
				if (this.L.JH == 0)
				{
					if (this.L.YH != 0)
						this.CheckFirstLocalHeader();
				}
				else
				{
					if (this.U[0].NC != 0)
						this.CheckFirstLocalHeader();
				}
			}

			this.U.RH();
		}

		/// <summary>
		/// Gets the underlying store (stream).
		/// </summary>
		/// <value>Underlying store stream.</value>
		public ZUW N
		{
			get { return this.C.VC; }
		}

		/// <summary>
		/// Gets a data encryptor used for decryption the ZIP archive.
		/// </summary>
		public SRW O
		{
			get { return this.encryptor; }
		}

		private void CheckFirstLocalHeader()
		{
			// An empty stream has no header to check.
			if (this.N.Length == 0)
				return;
			this.N.Seek(0, System.IO.SeekOrigin.Begin);
			if (67324752 != N.QF()) //// Local file header signature (PK34)
			{
				this.C.WC();
			}
		}

		/// <summary>
		/// Opens an existing item that is represented by a specified path and sets write or read protection of the store stream.
		/// </summary>
		/// <param name="path">A path of the item to open.</param>
		/// <param name="protection">Specifies write or read protection of the store stream.</param>
		/// <returns>An instance of <see cref="NMW"/> class that represents the opened item.
		/// If the item cannot be found, returns <c>null</c>.</returns>
		public NMW B(string path, RUW protection)
		{
			return NMW.SV(this, path, protection);
		}

		/// <summary>
		/// Opens an existing item that is represented by a specified path and sets the store stream protection.
		/// </summary>
		/// <param name="path">A path of the item to open.</param>
		/// <param name="protection">Specifies write or read protection of the store stream.</param>
		/// <param name="storeRelatedOperation">Indicates, whether the specified operation 
		/// will alter contents in the store stream or not (it should be set to <c>true</c>, 
		/// when deleting or renaming items, and <c>false</c> in other cases).</param>
		/// <returns>An instance of <see cref="ZipItem"/> class that represents the opened item.
		/// If the item cannot be found, returns <c>null</c>.</returns>
		public ZipItem I(string path, RUW protection, IRW storeRelatedOperation)
		{
			// Registers the opened entry and records the store operation in that order, so the
			// operation sees the new entry.
			NMW n = NMW.TV(this, path, protection);
			ZipItem item = this.U.MH(n);
			this.U.DH(storeRelatedOperation);
			return item;
		}

		/// <summary>
		/// Creates a new item with specified properties.
		/// </summary>
		/// <param name="path">A path of a new item.</param>
		/// <param name="itemType">A type of a new item.</param>
		/// <param name="protection">Specifies write or read protection of the store stream.</param>
		/// <param name="compressionMethod">A compression method.</param>
		/// <returns>An instance of <see cref="NMW"/> class that represents the new item.</returns>
		public NMW Q(string path, ZMW itemType, RUW protection, CompressionMethod compressionMethod, MMW encryption, AMW version, System.IO.FileAttributes attributes)
		{
			if (this.C.UC)
			{
				this.VH(ArchiveOperation.Add, IRW.C);
			}
			return NMW.EV(this, path, itemType, compressionMethod, protection, encryption, version, attributes);
		}

		/// <summary>
		/// Finalizes operations on an opened archive item.
		/// </summary>
		/// <param name="zipItem">An opened item to close.</param>
		/// <param name="operation">An applied operation on item that should be stored (for example, when closing item has been added,
		/// this operation would have been <see cref="IRW.C"/>). The operation determines,
		/// whether the store stream will be protected from read operations or everything, and whether the central directory
		/// and the end-of-central-directory record will be stored subsequently.</param>
		/// <returns>Associated instance of <see cref="ZipItem"/>.</returns>
		public ZipItem D(NMW zipItem, IRW operation)
		{
			// The entry's data stream is finished before it is registered and the central
			// directory state is updated.
			zipItem.EC.GW();
			zipItem.EC.CL();
			ZipItem item = this.U.MH(zipItem);
			this.U.DH(operation);
			// The entry receives the current directory offset only after the directory state has
			// been updated.
			zipItem.QC(this.L.YH);
			return item;
		}

		public void PH(NMW zipItem, IRW nextOperation)
		{
			// Deleting twice is an internal error; a directory can be deleted only when it has no
			// children.
			if (zipItem.YG)
			{
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
			}

			if (zipItem.HV == ArchiveItemType.Directory)
			{
				SMW.BMW mainDirectory = ((SMW.BMW)zipItem.MH);
				if (mainDirectory.J > 0)
				{
					throw new ZipException(
						DS.HH("Directory ('{0}') is not empty.", new object[] { zipItem.AV }), 
						ArchiveProblemType.CannotDeleteNotEmptyDirectory, zipItem.AV, null);
				}
			}

			if (!zipItem.ZG)
			{
				SMW.BMW aND = zipItem.MH.O;
				if (this.U.JH(zipItem))
				{
					this.encryptor = SRW.U;
				}

				// When the parent is left empty and is not the root, QV is called on the parent's
				// entry unless its IG flag is set.
				if (aND.J == 0)
				{
					if (!aND.N.IsRootDirectory)
					{
						if (!aND.N.JH.IG)
							aND.N.JH.QV();
					}
				}

				this.U.DH(nextOperation);
			}
		}

		public void HH(ZipItem item, string path)
		{
			if (item.IsDeleted)
			{
				throw new ZipException("Cannot perform move or rename operation. Item is already deleted.", ArchiveProblemType.InternalError);
			}
			if (item.IsRootDirectory)
			{
				throw new ZipException("Cannot perform move or rename operation. Item is a root directory.", ArchiveProblemType.InternalError);
			}

			//// is ExistingItem(path) returns other object than the one being moved then move/rename operation should fail
			if (this.U.SH(path) != null)
			{
				if (this.U.SH(path) != item)
				{
					throw new ZipException("Cannot move or rename an item because another item with the same new name already exists.", ArchiveProblemType.FileExists);
				}
			}

			// Lengths are checked for the whole subtree before any path is changed, so a failure
			// leaves every name as it was.
			CheckNewPathLength(item.JH, item.JH.FV, path);
			NMW zipItem = item.JH;
			SMW.BMW aND = zipItem.MH.O;
			this.U.IH(zipItem);
			if (this.UpdatePath(zipItem, zipItem.FV, path))
			{
				this.encryptor = SRW.U;
			}

			this.U.ZH(zipItem);

			if (aND.J == 0)
			{
				if (!aND.N.JH.IG)
					aND.N.JH.QV();
			}

			if (this.C.UC)
			{
				this.U.DH(IRW.U);
			}
		}

		/// <summary>
		/// Entry names must fit into 65535 bytes in the entry's encoding; for example, renaming
		/// "a/" to "bb/" turns "a/x.txt" into "bb/x.txt".
		/// </summary>
		private void CheckNewPathLength(NMW entry, string oldPathWithoutItemName, string newPathWithoutItemName)
		{
			string itemNewPath = newPathWithoutItemName;
			if (entry.FV.Length > oldPathWithoutItemName.Length)
				itemNewPath += entry.FV.Substring(oldPathWithoutItemName.Length);

			if (entry.KC.GetByteCount(itemNewPath) > 65535)
				throw Rebex.IO.SG.VH("New path is too long ('{0}').", new object[] { itemNewPath });

			SMW.BMW mainDirectory = entry.MH as SMW.BMW;
			if (mainDirectory != null)
			{
				for (int i = 0; i < mainDirectory.J; i++)
				{
					CheckNewPathLength(mainDirectory[i].N.JH, oldPathWithoutItemName, newPathWithoutItemName);
				}
			}
		}

		/// <summary>
		/// Replaces the old path prefix in the entry and all its descendants; returns true when any
		/// encryption header value changed.
		/// </summary>
		private bool UpdatePath(NMW entry, string oldPathWithoutItemName, string newPathWithoutItemName)
		{
			bool encryptionChanged = false;
			ushort previousEncryptionHeader = entry.IG ? entry.EC.JG : (ushort)0;

			if (entry.FV.Length == oldPathWithoutItemName.Length)
				entry.RV = newPathWithoutItemName;
			else
				entry.RV = newPathWithoutItemName + entry.FV.Substring(oldPathWithoutItemName.Length);

			if (entry.IG)
			{
				if (previousEncryptionHeader != entry.JG)
				{
					encryptionChanged = true;
				}
			}

			SMW.BMW mainDirectory = entry.MH as SMW.BMW;
			if (mainDirectory != null)
			{
				for (int i = 0; i < mainDirectory.J; i++)
				{
					if (this.UpdatePath(mainDirectory[i].N.JH, oldPathWithoutItemName, newPathWithoutItemName))
						encryptionChanged = true;
				}
			}
			return encryptionChanged;
		}

		/// <summary>
		/// Creates a new encryptor or decryptor for the store stream.
		/// </summary>
		public void VH(ArchiveOperation operation, IRW nextOperation)
		{
			// A new encryptor is set up only if it is not already SRW.L; the next operation is
			// recorded in either case.
			if (this.encryptor != SRW.L)
			{
				this.encryptor = SRW.L;
				this.U.EH(operation);
			}
			this.U.DH(nextOperation);
		}

		/// <summary>
		/// May be called only once pending changes are saved; it then either records an update
		/// operation or rewrites the end records when HC is set.
		/// </summary>
		public void LH()
		{
			if (this.C.UC)
				throw new ZipException("Cannot perform operation. ZIP archive should already be saved.", ArchiveProblemType.InternalError);

			if (this.U.LH)
			{
				this.U.DH(IRW.U);
			}
			else
			{
				if (this.L.HC)
				{
					this.L.UC(true);
				}
			}
		}

		public void WH()
		{
			this.U = null;
			this.L = null;
		}
	}
}
