using System;
using System.Text;
using System.IO;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// ZIP item header.
	/// </summary>
	internal class PNB : CNB
	{
		/// <summary>
		/// Item header signature (ZIP format).
		/// </summary>
		public const uint A = 67324752;

		/// <summary>
		/// Size of the item fixed-sized part in the file.
		/// </summary>
		public const uint B = 30;

		/// <summary>
		/// Version
		/// </summary>
		private NNB version;

		/// <summary>
		/// Flags
		/// </summary>
		private LNB flags;

		/// <summary>
		/// Compression method
		/// </summary>
		private CompressionMethod method;

		/// <summary>
		/// DOS date & time
		/// </summary>
		private uint dosDateTime;

		/// <summary>
		/// CRC32 checksum.
		/// </summary>
		private uint crc32;

		/// <summary>
		/// Compressed size of the item.
		/// </summary>
		private long compressedSize;

		/// <summary>
		/// Uncompressed size of the item.
		/// </summary>
		private long size;

		/// <summary>
		/// Filename size.
		/// </summary>
		private ushort nameLength;

		/// <summary>
		/// Extra field size.
		/// </summary>
		private ushort extraLength;

		/// <summary>
		/// Entry name.
		/// </summary>
		private string name;

		/// <summary>
		/// Entry name as an array of bytes.
		/// </summary>
		private byte[] nameBytes;

		/// <summary>
		/// Extra field.
		/// </summary>
		private JNB extra;

		/// <summary>
		/// Data descriptor (not in the actual header, stored after file data).
		/// </summary>
		private QNB descriptor;

		/// <summary>
		/// Points to owner.
		/// </summary>
		private ONB owner;

		/// <summary>
		/// Header offset in the archive file.
		/// </summary>
		private long offset;

		/// <summary>
		/// Size of the header in the file.
		/// </summary>
		private uint headerSize;

		/// <summary>
		/// Indicates that the header has been changed.
		/// </summary>
		private bool changed;

		/// <summary>
		/// Offset of the item (header) where the layout should begin (current flow of the item).
		/// </summary>
		public long WB;


		/// <summary>
		/// Creates a new instance of <see cref="PNB"/> for an existing item.
		/// </summary>
		/// <param name="owner">Owner archive item.</param>
		public PNB(ONB owner)
		{
			this.owner = owner;
			// offset and WB start equal, so ZE stays false until WB is moved or the header length
			// changes.
			offset = WB = owner.LC.B.Z + owner.AC;
		}


		/// <summary>
		/// Size of the item data including the data descriptor.
		/// </summary>
		public long NE { get { return compressedSize + descriptor.B; } }


		/// <summary>
		/// Offset of the item (header) in the archive.
		/// </summary>
		public long OE { get { return offset; } }

		/// <summary>
		/// Size of the item (header) in the archive.
		/// </summary>
		public uint PE { get { return headerSize; } }

		/// <summary>
		/// Item's size in the archive (header size + data size + size of the data descriptor).
		/// </summary>
		public long QE { get { return headerSize + compressedSize + descriptor.B; } }

		/// <summary>
		/// Size of the header (fixed part, name and extra field).
		/// </summary>
		public uint RE { get { return B + nameLength + extraLength; } }

		/// <summary>
		/// Size of the item (RE + data size + size of the data descriptor).
		/// </summary>
		public long SE { get { return RE + compressedSize + descriptor.B; } }

		/// <summary>
		/// End of the header in the archive.
		/// </summary>
		public long TE { get { return offset + headerSize; } }

		/// <summary>
		/// End of the item data in the archive.
		/// </summary>
		public long UE { get { return offset + headerSize + compressedSize; } }

		/// <summary>
		/// End of the item including the data descriptor.
		/// </summary>
		public long VE { get { return offset + headerSize + compressedSize + descriptor.B; } }

		/// <summary>
		/// End of the header at the new position.
		/// </summary>
		public long WE { get { return WB + RE; } }

		/// <summary>
		/// End of the header at the new position.
		/// </summary>
		public long XE { get { return WB + RE; } }

		/// <summary>
		/// End of the item at the new position.
		/// </summary>
		public long YE { get { return WB + RE + compressedSize + descriptor.B; } }

		/// <summary>
		/// Indicates that the item has been relocated since it was loaded.
		/// </summary>
		public bool ZE { get { if (offset != WB) return true; if (headerSize == RE) return false; return true; } }

		/// <summary>
		/// Indicates that the header has been changed.
		/// </summary>
		public bool ED { get { return changed; } }

		/// <summary>
		/// Indicates whether this header has Zip64 extra field.
		/// </summary>
		private bool HasZip64 { get { return extra != null && extra.U != null; } }

		/// <summary>
		/// Gets updated 4-byte compressed size.
		/// </summary>
		private uint UpdatedCompressedSize { get { if (!HasZip64 || !extra.U.JB.HasValue) return (uint)compressedSize; return uint.MaxValue; } }

		/// <summary>
		/// Gets updated 4-byte size.
		/// </summary>
		private uint UpdatedSize { get { if (!HasZip64 || !extra.U.IB.HasValue) return (uint)size; return uint.MaxValue; } }


		/// <summary>
		/// Gets the length of the entry name in bytes.
		/// </summary>		
		public ushort ZC { get { return nameLength; } }

		/// <summary>
		/// Gets entry name.
		/// </summary>		
		public string QD { get { return name; } }
		
		/// <summary>
		/// Gets flags.
		/// </summary>
		public LNB UC { get { return flags; } }

		/// <summary>
		/// Encoding
		/// </summary>
		public Encoding DC { get { return owner.DC; } }



		/// <summary>
		/// Changes the entry name.
		/// </summary>
		public void AF(string entryName, ushort entryNameLength)
		{
			// When owner.CD is set, a name with a different byte length is ignored, which keeps
			// the header size fixed.
			if (owner.CD)
			{
				if (entryNameLength != nameLength)
					return;
			}
			name = entryName;
			// Clearing the cached bytes makes EncodedName re-encode the new name with owner.DC.
			nameBytes = null;
			nameLength = entryNameLength;
			changed = true;
		}


		/// <summary>
		/// Updates the header before it is saved.
		/// </summary>
		public bool KE()
		{
			// Only a difference in byte length triggers copying the owner's name here.
			if (nameLength != owner.ZC)
			{
				name = owner.QD;
				nameBytes = null;
				nameLength = owner.ZC;
				changed = true;
			}
			// ZE is true when WB differs from offset or headerSize no longer equals RE.
			if (ZE)
			{
				if ((flags & LNB.HaveDescriptor) != 0)
				{
					// For algorithms other than Zip20 the descriptor is dropped. The XOR clears
					// the bit only because the test above proved it set.
					if (owner.SC != EncryptionAlgorithm.Zip20)
					{
						// item is encrypted, remove flag that says data descriptor is used
						flags ^= LNB.HaveDescriptor;
						// An empty descriptor has B of 0, so HF writes nothing and WriteHeader
						// stores the CRC and sizes inline.
						descriptor = new QNB();
						changed = true;
					}
				}
				// remove the timestamp extra field
				if (extra.T != null)
				{
					// extraLength is reduced by the block size. WriteHeader throws unless it then
					// equals extra.W.
					extraLength -= extra.T.C;
					extra.EB();
					changed = true;
				}
			}
			// After a length change GE throws because headerSize no longer equals RE, so HE must
			// write the header.
			return changed;
		}

		/// <summary>
		/// Entry name encoded into bytes.
		/// </summary>
		private byte[] EncodedName
		{
			get
			{
				// Encoded once and cached until a name change clears it.
				if (nameBytes == null)
					nameBytes = owner.DC.GetBytes(name);
				return nameBytes;
			}
		}


		/// <summary>
		/// Changes the last write time for the item.
		/// </summary>
		/// <param name="lastWriteTime">New last write time.</param>
		/// <param name="lastWriteTimeDos">A DOS representation of <paramref name="lastWriteTime"/>.</param>
		public void BF(DateTime lastWriteTime, uint lastWriteTimeDos)
		{
			// Only a timestamp block that already carries the field is updated. The DOS value is
			// always set.
			if (extra.T != null)
				if (extra.T.PB)
					extra.T.SB = lastWriteTime;

			dosDateTime = lastWriteTimeDos;
			changed = true;
		}

		/// <summary>
		/// Changes the last access time for the item.
		/// </summary>
		/// <param name="lastAccessTime">New last access time.</param>
		public void CF(DateTime? lastAccessTime)
		{
			if (extra.T != null)
				if (extra.T.QB)
					extra.T.TB = lastAccessTime;
			changed = true;
		}

		/// <summary>
		/// Changes the creation time for the item.
		/// </summary>
		/// <param name="creationTime">New creation time.</param>
		public void DF(DateTime? creationTime)
		{
			if (extra.T != null)
				if (extra.T.RB)
					extra.T.UB = creationTime;
			changed = true;
		}


		/// <summary>
		/// Reads the header and seeks back to the original position. (primary header)
		/// </summary>
		/// <param name="limit">Maximum size of the header.</param>
		public void EF(long limit)
		{
			// The caller's stream position is restored in finally, both on success and on every
			// exception.
			XLB arch = this.owner.LC.E;
			long current = arch.Position;
			try
			{
				long position;
				position = arch.Seek(offset, SeekOrigin.Begin);
				// Each part is checked against limit before it is read: first the 30-byte fixed
				// part, then the name, then the extra field.
				if ((arch.Position + B) > limit)
				{
					throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(29211), ArchiveProblemType.CorruptedArchive));
				}
				uint signature;
				signature = arch.EB();
				if (A != signature)
				{
					throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(29326), ArchiveProblemType.CorruptedArchive));
				}
				version = (NNB)arch.DB();
				flags = (LNB)arch.DB();
				method = (CompressionMethod)arch.DB();
				dosDateTime = arch.EB();
				crc32 = arch.EB();
				// These 32-bit values stand unless a descriptor or a Zip64 field replaces them
				// below.
				compressedSize = arch.EB();
				size = arch.EB();
				nameLength = arch.DB();
				extraLength = arch.DB();
				if (arch.Position + nameLength > limit)
				{
					throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(29447), ArchiveProblemType.CorruptedArchive));
				}
				name = arch.JB(out nameBytes, nameLength, owner.DC);
				if (arch.Position + extraLength > limit)
				{
					throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(29554), ArchiveProblemType.CorruptedArchive));
				}
				extra = new JNB(this, arch, extraLength);
				if ((flags & LNB.HaveDescriptor) > 0)
				{
					// Passing owner.YB as the offset makes the descriptor read start that many
					// bytes past the end of the extra field.
					descriptor = new QNB(arch, (extra.U != null), owner.YB, limit);
					// With the descriptor flag set, the fixed part may hold zeros, so the CRC and
					// sizes come from the descriptor.
					crc32 = descriptor.D;
					compressedSize = descriptor.E;
					size = descriptor.H;
				}
				else
				{
					descriptor = new QNB();
					if (extra.U != null)
					{
						if (extra.U.JB != null)
							compressedSize = (long)extra.U.JB;
						if (extra.U.IB != null)
							size = (long)extra.U.IB;
					}
				}
				// The header must agree with the owner's CRC and compressed size, or the archive
				// is reported as corrupted.
				if (crc32 != this.owner.YC)
				{
					throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(29665), ArchiveProblemType.CorruptedArchive));
				}
				if (compressedSize != this.owner.YB)
				{
					throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(29770), ArchiveProblemType.CorruptedArchive));
				}
				// Recorded so that GE and FE compare against the length as loaded.
				headerSize = this.RE;
			}
			finally
			{
                long position = arch.Seek(current, SeekOrigin.Begin);
			}
		}


		/// <summary>
		/// Prepares new header to be saved.
		/// </summary>
		public void FF()
		{
			// A nonzero headerSize means the header was already loaded or prepared.
			if (headerSize != 0)
				throw new ZipException(global::A.IOB.B(29891), ArchiveProblemType.InternalError);

			version = owner.AD;
			flags = owner.UC;
			method = owner.VC;
			dosDateTime = owner.XC;
			name = owner.QD;
			nameLength = owner.ZC;
			extra = owner.KC.BB(this);
			extraLength = (ushort)extra.W;
			descriptor = new QNB();     // does not know CRC yet

			// headerSize equals RE here, so GE can write the header in place.
			headerSize = this.RE;
			changed = true;
		}

		/// <summary>
		/// Changes header for the "Stored" method.
		/// </summary>
		public void GF()
		{
			crc32 = owner.YC;
			compressedSize = owner.YB;
			size = owner.ZB;
			if (extra.U != null)
			{
				extra.U.JB = owner.YB;
				extra.U.IB = owner.ZB;
			}
			else
			{
				// A size equal to uint.MaxValue also needs Zip64, because that value marks a
				// 32-bit field as replaced.
				if (owner.YB >= UInt32.MaxValue || owner.ZB >= UInt32.MaxValue)
				{
					// A Zip64 block holding both sizes takes 20 bytes (a 4-byte block header plus
					// two 8-byte sizes). It can therefore replace only a 20-byte timestamp block
					// without changing extraLength.
					if (extra.T == null || extra.T.C != 20)
					{
						throw new ZipException(global::A.IOB.B(28267), ArchiveProblemType.InternalError);
					}
					extra.EB();
					extra.FB();
					extra.U.JB = owner.YB;
					extra.U.IB = owner.ZB;
					// Zip64 raises the version needed, which is taken from owner.AD.
					version = owner.AD;
					if (extraLength != extra.W)
					{
						throw new ZipException(global::A.IOB.B(28481), ArchiveProblemType.InternalError);
					}
				}
			}
			if ((flags & LNB.HaveDescriptor) != 0)
			{
				// With Zip64 values the descriptor is 24 bytes, otherwise 16, signature included.
				descriptor = new QNB(extra.U != null, crc32, compressedSize, size);
			}
		}


		/// <summary>
		/// Writes data descriptor.
		/// </summary>
		public void HF()
		{
			if (descriptor.B <= 0)
				return;

			long position;
			// UE is offset + headerSize + compressedSize, so GF must have set the compressed size
			// first.
			position = owner.LC.E.Seek(UE, SeekOrigin.Begin);
			descriptor.I(owner.LC.E);
		}

		/// <summary>
		/// Seeks to the header's position in the archive and writes the header.
		/// </summary>
		public void GE()
		{
			// Rewriting in place is allowed only if the length is unchanged. A different RE would
			// overwrite the data or leave a gap.
			if (headerSize != RE)
				throw new ZipException(global::A.IOB.B(29994), ArchiveProblemType.InternalError);

			long position;
			position = owner.LC.E.Seek(offset, SeekOrigin.Begin);
			WriteHeader();
		}

		/// <summary>
		/// Sets new position in archive and writes the header. (local header, secondary header, streaming mode)
		/// </summary>
		/// <param name="idataOffset">Begining of the header.</param>
		/// <param name="currentOffset">Position where the header ends.</param>
		public void HE(long idataOffset, long currentOffset)
		{
			// The caller must have reserved exactly RE bytes. For example, a header at 100 with a
			// 10-byte name and no extra field must end at 140.
			if (idataOffset + RE != currentOffset)
				throw new ZipException(global::A.IOB.B(29994), ArchiveProblemType.InternalError);

			// item's size depends on the way how it was previously saved..
			offset = idataOffset;
			headerSize = RE;

			long position;
			position = owner.LC.E.Seek(idataOffset, SeekOrigin.Begin);
			WriteHeader();
		}

		/// <summary>
		/// Writes the item's header (low level).
		/// </summary>
		private void WriteHeader()
		{
			// The name is written with nameLength as the byte count, so the encoded bytes must
			// match it exactly.
			if (nameLength != EncodedName.Length)
				throw new ZipException(global::A.IOB.B(28382), ArchiveProblemType.InternalError);

			if (extraLength != extra.W)
				throw new ZipException(global::A.IOB.B(28481), ArchiveProblemType.InternalError);


			XLB arch = owner.LC.E;
			arch.HB(PNB.A);
			arch.GB((ushort)version);
			arch.GB((ushort)flags);
			arch.GB((ushort)method);
			arch.HB(dosDateTime);
			// With a descriptor, the CRC and sizes are written as zeros and the real values follow
			// the data.
			if ((flags & LNB.HaveDescriptor) > 0)
			{
				arch.HB(0);
				arch.HB(0);
				arch.HB(0);
			}
			else
			{
				arch.HB(crc32);
				// uint.MaxValue is written when the Zip64 field holds the value.
				arch.HB(UpdatedCompressedSize);
				arch.HB(UpdatedSize);
			}
			arch.GB(nameLength);
			arch.GB(extraLength);
			arch.Write(EncodedName, 0, nameLength);
			if (extraLength > 0)
				extra.AB(arch);
			// Cleared only after a full write, so an exception leaves the header marked as
			// changed.
			changed = false;
		}

		/// <summary>
		/// Returns string representation of this header.
		/// </summary>
		/// <returns>String.</returns>
		public override string ToString()
		{
			return QD;
		}

		/// <summary>
		/// Actually not an 64-bit item, returning false.
		/// </summary>
		bool CNB.XB { get { return false; } }

		/// <summary>
		/// The value is updated in the case of an overflow.
		/// </summary>
		uint CNB.YB { get { return UpdatedCompressedSize; } }

		/// <summary>
		/// The value is updated in the case of an overflow.
		/// </summary>
		uint CNB.ZB { get { return UpdatedSize; } }

		/// <summary>
		/// Not available for a local header.
		/// </summary>
		uint CNB.AC { get { throw new ZipException(global::A.IOB.B(30087), ArchiveProblemType.InternalError); } }

		/// <summary>
		/// Not available for a local header.
		/// </summary>
		ushort CNB.BC { get { throw new ZipException(global::A.IOB.B(30210), ArchiveProblemType.InternalError); } }

		/// <summary>
		/// Marks the header as encrypted and adds the specified extra field block.
		/// </summary>
		/// <param name="block">Extra field block to add.</param>
		public void FE(JNB block)
		{
			// Requires no pending length change, because headerSize is reset to the grown RE
			// below.
			if (headerSize != RE)
				throw new ZipException(global::A.IOB.B(29994), ArchiveProblemType.InternalError);

			// Only Zip20 turns on the descriptor flag. Other algorithms leave it as it was.
			if (owner.SC == EncryptionAlgorithm.Zip20)
			{
				flags |= LNB.HaveDescriptor;
			}
			flags |= LNB.HaveEncrypted;

			method = owner.VC;
			extra.CB(block);
			extraLength = (ushort)extra.W;
			// Keeps headerSize equal to RE so that GE's check still passes after the extra field
			// grew.
			headerSize = RE;
		}
	}
}
