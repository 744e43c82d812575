/*
 * Reads the variable-length extra-field area of a ZIP entry header, splits it into typed records
 * and writes it back. Tag 0x0001 becomes a UnixEntry, 0x000a an NtfsEntry, 0x9901 a WinZipAesEntry
 * and 0x756e an InfoZipEntry, and any other tag is kept as a raw GenericEntry. Each record
 * remembers where its bytes sit in the shared m_buffer. Unchanged records are copied back from
 * there, and changed ones are serialized again by their own ToBuffer. Every mutation keeps
 * m_length, the exact total size, in step and raises m_changed, so Write rebuilds the buffer
 * before emitting it.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Rebex.IO.Compression
{
	internal class ExtraField
	{
		/// <summary>
		/// Tag ids matched by the parsing switch and written back by the matching ToBuffer methods.
		/// </summary>
		private const ushort UT_STANDARD = 0x0001;
		private const ushort UT_NTFS = 0x000a;
		private const ushort UT_WINZIP_AES = 0x9901;
		private const ushort UT_UNIX = 0x756e;

		/// <summary>
		/// Header whose Zip64 state, size fields and text encoding steer how some records are
		/// parsed and encoded.
		/// </summary>
		private CentralDirectoryFileHeader m_header;
		private byte[] m_buffer;
		/// <summary>
		/// Total field size, counting every record's 4-byte tag header; Rebuild allocates exactly
		/// this many bytes, so each add, remove or resize must adjust it.
		/// </summary>
		private ushort m_length;
		/// <summary>
		/// While false, Rebuild leaves m_buffer as it was read, so Write emits the original bytes
		/// unchanged.
		/// </summary>
		private bool m_changed;
		/// <summary>
		/// Unrecognized records, kept in read order and copied back verbatim, ahead of the typed
		/// records.
		/// </summary>
		private List<GenericEntry> m_entries;
		private WinZipAesEntry m_aes;
		private NtfsEntry m_ntfs;
		private UnixEntry m_unix;
		private InfoZipEntry m_infozip;

		private ExtraField(CentralDirectoryFileHeader header, ushort length)
		{
			m_header = header;
			m_length = length;
			// With length 0 the buffer is empty; new fields start this way and grow only through
			// m_length.
			m_buffer = new byte[length];
			m_entries = new List<GenericEntry>();
		}

		public ExtraField(CentralDirectoryFileHeader header)
			: this(header, (ushort)0)
		{
		}

		public ExtraField(CentralDirectoryFileHeader header, ArchiveStream stream, ushort length)
			: this(header, length)
		{
			if (length == 0)
			{
				return;
			}

			// The whole area is read at once, and records then refer to positions inside m_buffer
			// instead of copying their bytes.
			stream.Read(m_buffer, 0, length);

			int offset = 0;
			while (offset < length)
			{
				// Each record starts with a 4-byte header: a ushort tag and a ushort data length.
				// For example, a 10-byte field with offset at 8 cannot hold another header, so it
				// throws.
				if (offset + 4 > length)
				{
					throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
				}

				ushort tag = RLB.ReadUInt16(m_buffer, ref offset);
				ushort tag_length = RLB.ReadUInt16(m_buffer, ref offset);

				// The declared data must end inside the field: a record at 0 declaring 20 bytes in
				// a 16-byte field fails because 4 + 20 > 16.
				if (offset + tag_length > length)
				{
					throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
				}

				// Every record constructor advances offset past its own data, which is what moves
				// this loop forward; a repeated known tag replaces the earlier reference.
				switch (tag)
				{
					case UT_STANDARD:
						m_unix = new UnixEntry(this, ref offset, tag_length);
						break;

					case UT_NTFS:
						m_ntfs = new NtfsEntry(this, ref offset, tag_length);
						break;

					case UT_WINZIP_AES:
						m_aes = new WinZipAesEntry(this, ref offset, tag_length);
						break;

					case UT_UNIX:
						// The InfoZip record also receives the byte count left after its header,
						// which it uses to decide whether a trailing checksum fits.
						m_infozip = new InfoZipEntry(this, ref offset, tag_length, length - offset);
						break;

					default:
						m_entries.Add(new GenericEntry(this, ref offset, tag_length));
						break;
				}
			}
		}

		public WinZipAesEntry WinZipAes
		{
			get { return m_aes; }
		}

		public NtfsEntry Ntfs
		{
			get { return m_ntfs; }
		}

		public UnixEntry Unix
		{
			get { return m_unix; }
		}

		public InfoZipEntry InfoZip
		{
			get { return m_infozip; }
		}

		public ushort Length
		{
			get { return m_length; }
		}

		/// <summary>
		/// Writes records in a fixed order: generic, AES, Unix, InfoZip, then NTFS, so the output
		/// order can differ from the order read. Unchanged records are copied out of the old
		/// m_buffer by TagOffset, so the old buffer is swapped out only after every copy is done.
		/// NTFS is always serialized again.
		/// </summary>
		private void Rebuild()
		{
			if (!m_changed)
			{
				return;
			}
			// Cleared up front; later Write calls reuse the rebuilt buffer until another mutation
			// sets it again.
			m_changed = false;

			byte[] buffer = new byte[m_length];
			int offset = 0;

			int ie = 0;
			while (ie < m_entries.Count)
			{
				m_entries[ie].CopyToBuffer(buffer, ref offset);
				ie++;
			}

			if (WinZipAes != null)
			{
				if (WinZipAes.Changed)
				{
					WinZipAes.ToBuffer(buffer, ref offset);
				}
				else
				{
					WinZipAes.CopyToBuffer(buffer, ref offset);
				}
			}

			if (Unix != null)
			{
				if (Unix.Changed)
				{
					Unix.ToBuffer(buffer, ref offset);
				}
				else
				{
					Unix.CopyToBuffer(buffer, ref offset);
				}
			}

			if (InfoZip != null)
			{
				if (InfoZip.Changed)
				{
					InfoZip.ToBuffer(buffer, ref offset);
				}
				else
				{
					InfoZip.CopyToBuffer(buffer, ref offset);
				}
			}

			if (Ntfs != null)
			{
				Ntfs.ToBuffer(buffer, ref offset);
			}

			m_buffer = buffer;
		}

		public void Write(ArchiveStream stream)
		{
			Rebuild();
			// After a rebuild the byte count written equals m_length.
			stream.Write(m_buffer, 0, m_buffer.Length);
		}

		/// <summary>
		/// Builds a field for another header that carries over only a Unix record holding access or
		/// modification time, an NTFS record when Preserve is set, and the AES settings; generic
		/// and InfoZip records are dropped. Each copy is created with Changed set, so Rebuild
		/// serializes it through ToBuffer rather than reading the new, empty buffer.
		/// </summary>
		public ExtraField CopyTo(CentralDirectoryFileHeader header)
		{
			ExtraField ef = new ExtraField(header, (ushort)0);

			if (Unix != null)
			{
				ef.m_unix = Unix.CopyTo(ef);
				if (ef.m_unix != null)
				{
					// The copy's own Length already includes its 4-byte tag header.
					ef.m_length += ef.Unix.Length;
					ef.m_changed = true;
				}
			}

			if (Ntfs != null)
			{
				if (Ntfs.Preserve)
				{
					ef.m_ntfs = Ntfs.CopyTo(ef);
					ef.m_length += ef.Ntfs.Length;
					ef.m_changed = true;
				}
			}

			if (WinZipAes != null)
			{
				// The copy gets its own AES entry built from the source's values, so neither
				// field changes the other's TagOffset or Changed flag.
				ef.m_aes = new WinZipAesEntry(ef, WinZipAes.Algorithm, WinZipAes.Version,
					WinZipAes.CompressionMethod);
				ef.m_length += ef.WinZipAes.Length;
				ef.m_changed = true;
			}

			return ef;
		}

		/// <summary>
		/// Replaces this field's AES record with one rebuilt from the source's values. The old size
		/// is subtracted first so m_length stays exact; if the source has none, this field ends
		/// with none.
		/// </summary>
		public void CopyWinZipAes(ExtraField source)
		{
			if (m_aes != null)
			{
				m_length -= m_aes.Length;
				m_aes = null;
			}

			if (source.WinZipAes != null)
			{
				WinZipAesEntry aes = source.WinZipAes;
				m_aes = new WinZipAesEntry(this, aes.Algorithm, aes.Version, aes.CompressionMethod);
				m_length += m_aes.Length;
			}

			m_changed = true;
		}

		public void AddNtfs()
		{
			// Starts at 8 bytes: the 4-byte tag header plus 4 reserved bytes, with no timestamp
			// attribute yet.
			m_ntfs = new NtfsEntry(this);
			m_length += m_ntfs.Length;
			m_changed = true;
		}

		public void RemoveNtfs()
		{
			// Requires an existing NTFS record; with none, m_ntfs.Length dereferences null.
			m_length -= m_ntfs.Length;
			m_ntfs = null;
			m_changed = true;
		}

		public void AddUnix()
		{
			// Starts as a bare 4-byte header; setting times later grows it through UpdateLength.
			m_unix = new UnixEntry(this);
			m_length += m_unix.Length;
			m_changed = true;
		}

		/// <summary>
		/// Zip20 adds no record. Any other algorithm adds an 11-byte record and grows m_length by
		/// that amount.
		/// </summary>
		public void SetWinZipAes(EncryptionAlgorithm algorithm, int version, CompressionMethod compression_method)
		{
			if (algorithm == EncryptionAlgorithm.Zip20)
			{
				return;
			}

			m_aes = new WinZipAesEntry(this, algorithm, version, compression_method);
			m_length += m_aes.Length;
			m_changed = true;
		}

		/// <summary>
		/// TagOffset points at the record's 4-byte header inside the owning field's m_buffer, and
		/// Length counts that header plus the data. Changed makes Rebuild call ToBuffer instead of
		/// copying the stored bytes.
		/// </summary>
		public abstract class Entry
		{
			protected ExtraField m_ef_entry;
			public int TagOffset;
			public ushort Length;
			public bool Changed;

			public Entry(ExtraField ef_entry, int tagOffset, ushort length, bool changed)
			{
				m_ef_entry = ef_entry;
				TagOffset = tagOffset;
				Length = length;
				Changed = changed;
			}

			public abstract void ToBuffer(byte[] buffer, ref int offset);

			/// <summary>
			/// Copies Length bytes from the owner's current buffer, then points TagOffset at the
			/// destination, so the offset stays valid once the owner swaps in the new buffer.
			/// </summary>
			public virtual void CopyToBuffer(byte[] buffer, ref int offset)
			{
				System.Array.Copy(m_ef_entry.m_buffer, TagOffset, buffer, offset, Length);
				TagOffset = offset;
				offset += Length;
			}
		}

		public class GenericEntry : Entry
		{
			/// <summary>
			/// Called after the header has been read, so the header begins 4 bytes back. For
			/// example, data at 14 with length 6 gives TagOffset 10, Length 10 and a new offset of
			/// 20.
			/// </summary>
			public GenericEntry(ExtraField ef_entry, ref int offset, ushort length)
				: base(ef_entry, offset - 4, (ushort)(length + 4), false)
			{
				offset += length;
			}

			public override void ToBuffer(byte[] buffer, ref int offset)
			{
				// Raw records can only be copied verbatim; they are never serialized from parsed
				// values.
				throw new ZipException(Resources.InvalidOperation, ArchiveProblemType.InternalError);
			}
		}

		public class UnixEntry : Entry
		{
			/// <summary>
			/// Null means the value is absent and takes no space; each time present adds 8 bytes
			/// and the uid adds 4.
			/// </summary>
			private long? m_atime;
			private long? m_mtime;
			private long? m_ctime;
			private uint? m_uid;

			/// <summary>
			/// TagOffset 0 and Changed true, because the bytes of such an entry come only from
			/// ToBuffer.
			/// </summary>
			private UnixEntry(ExtraField ef_entry, ushort length)
				: base(ef_entry, 0, length, true)
			{
			}

			public UnixEntry(ExtraField ef_entry)
				: this(ef_entry, (ushort)4)
			{
			}

			/// <summary>
			/// Under a Zip64 header, data of 28, 24 or 4 bytes maps to fixed layouts. Otherwise a
			/// value is read only for each header field holding the all-ones marker, in the order
			/// atime, mtime, ctime, uid, and each read checks that enough bytes remain. For
			/// example, 16 bytes with both size fields at 0xffffffff yields atime and mtime and
			/// leaves length at 0.
			/// </summary>
			public UnixEntry(ExtraField ef_entry, ref int offset, ushort length)
				: base(ef_entry, offset - 4, (ushort)(length + 4), false)
			{
				CentralDirectoryFileHeader h = ef_entry.m_header;
				// An empty record returns at once and leaves every value null.
				if (length == 0)
				{
					return;
				}
				byte[] buffer = ef_entry.m_buffer;

				if (h.IsZip64)
				{
					if (length == 28)
					{
						m_atime = RLB.ReadInt64(buffer, ref offset);
						m_mtime = RLB.ReadInt64(buffer, ref offset);
						m_ctime = RLB.ReadInt64(buffer, ref offset);
						m_uid = RLB.ReadUInt32(buffer, ref offset);
						return;
					}
					else if (length == 24)
					{
						m_atime = RLB.ReadInt64(buffer, ref offset);
						m_mtime = RLB.ReadInt64(buffer, ref offset);
						m_ctime = RLB.ReadInt64(buffer, ref offset);
						return;
					}
					else if (length == 4)
					{
						m_uid = RLB.ReadUInt32(buffer, ref offset);
						return;
					}
					else
					{
						if (h.UncompressedSize == 0xffffffff)
						{
							if (length < 8)
								throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
							m_atime = RLB.ReadInt64(buffer, ref offset);
							length -= 8;
						}
						if (h.CompressedSize == 0xffffffff)
						{
							if (length < 8)
								throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
							m_mtime = RLB.ReadInt64(buffer, ref offset);
							length -= 8;
						}
						if (h.RelativeOffset == 0xffffffff)
						{
							if (length < 8)
								throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
							m_ctime = RLB.ReadInt64(buffer, ref offset);
							length -= 8;
						}
						if (h.DiskNumberStart == 0xffff)
						{
							if (length < 4)
								throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
							m_uid = RLB.ReadUInt32(buffer, ref offset);
							length -= 4;
						}
					}
				}
				else
				{
					// A non-Zip64 header accepts only 16 bytes (atime and mtime) or 8 bytes; any
					// other nonzero length falls through to the final check and throws.
					if (length == 16)
					{
						m_atime = RLB.ReadInt64(buffer, ref offset);
						m_mtime = RLB.ReadInt64(buffer, ref offset);
						return;
					}
					else if (length == 8)
					{
						// The single 64-bit value goes to atime or mtime according to which size
						// field holds 0xffffffff. If both do, it throws. If neither does, the
						// value must equal one of the sizes and nothing is stored.
						long value = RLB.ReadInt64(buffer, ref offset);
						if ((h.UncompressedSize == 0xffffffff) && (h.CompressedSize != 0xffffffff))
						{
							m_atime = value;
						}
						else if ((h.UncompressedSize != 0xffffffff) && (h.CompressedSize == 0xffffffff))
						{
							m_mtime = value;
						}
						else if ((h.UncompressedSize == 0xffffffff) && (h.CompressedSize == 0xffffffff))
						{
							throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
						}
						else if (((long)h.UncompressedSize != value) && ((long)h.CompressedSize != value))
						{
							throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
						}
						return;
					}
				}

				// Leftover bytes mean the header markers and the data length disagree; a non-Zip64
				// length of 12 ends here.
				if (length != 0)
				{
					throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
				}
			}

			public long? AcTime
			{
				get { return m_atime; }
				set
				{
					// Marking both the record and the owner makes the next Write serialize this
					// record again.
					Changed = m_ef_entry.m_changed = true;
					m_atime = value;
					UpdateLength();
				}
			}
			public long? ModTime
			{
				get { return m_mtime; }
				set
				{
					Changed = m_ef_entry.m_changed = true;
					m_mtime = value;
					UpdateLength();
				}
			}
			public long? CrTime
			{
				get { return m_ctime; }
				set
				{
					Changed = m_ef_entry.m_changed = true;
					m_ctime = value;
					UpdateLength();
				}
			}
			/// <summary>
			/// Read-only: a uid comes only from parsing and is kept only while this record itself
			/// is written back.
			/// </summary>
			public uint? Uid
			{
				get { return m_uid; }
			}

			/// <summary>
			/// Recomputes the size from the values present and shifts the owner's total by the
			/// difference, so it must run after the value changes. Setting atime on a bare 4-byte
			/// record gives 12 and adds 8 to the owner; clearing it back to null subtracts 8.
			/// </summary>
			private void UpdateLength()
			{
				ushort length = 4;
				if (m_atime != null)
					length += 8;
				if (m_mtime != null)
					length += 8;
				if (m_ctime != null)
					length += 8;
				if (m_uid != null)
					length += 4;


				m_ef_entry.m_length = (ushort)(m_ef_entry.m_length - Length + length);
				Length = length;
			}

			/// <summary>
			/// Carries only atime and mtime, dropping ctime and uid. It returns null when neither
			/// is present, and ExtraField.CopyTo then adds no Unix record.
			/// </summary>
			public UnixEntry CopyTo(ExtraField ef_entry)
			{
				ushort length = 4;
				if (m_atime != null)
				{
					length += 8;
				}

				if (m_mtime != null)
				{
					length += 8;
				}

				//no sense if no data
				if (length == 4)
				{
					return null;
				}

				UnixEntry xe = new UnixEntry(ef_entry, length);
				xe.m_atime = m_atime;
				xe.m_mtime = m_mtime;

				return xe;
			}

			/// <summary>
			/// Writes only the values present, in the same order the Zip64 parser reads them; the
			/// data length written is Length − 4, which UpdateLength keeps consistent with the
			/// present values.
			/// </summary>
			public override void ToBuffer(byte[] buffer, ref int offset)
			{
				TagOffset = offset;

				RLB.WriteUInt16(UT_STANDARD, buffer, ref offset);
				RLB.WriteUInt16((ushort)(Length - 4), buffer, ref offset);

				if (m_atime != null)
				{
					RLB.WriteInt64(m_atime.Value, buffer, ref offset);
				}

				if (m_mtime != null)
				{
					RLB.WriteInt64(m_mtime.Value, buffer, ref offset);
				}

				if (m_ctime != null)
				{
					RLB.WriteInt64(m_ctime.Value, buffer, ref offset);
				}

				if (m_uid != null)
				{
					RLB.WriteUInt32(m_uid.Value, buffer, ref offset);
				}

				Changed = false;
			}
		}

		public class NtfsEntry : Entry
		{
			private const ushort NTFS_TAG = 0x0001;

			/// <summary>
			/// Only tells ExtraField.CopyTo whether to carry this record over; nothing here reads
			/// it.
			/// </summary>
			private bool m_preserve;
			private DateTime? m_mtime;
			private DateTime? m_atime;
			private DateTime? m_ctime;
			/// <summary>
			/// Byte size of the timestamp attribute: 0, 8, 16 or 24. It decides which times exist:
			/// 8 for mtime, 16 adds atime, 24 adds ctime.
			/// </summary>
			private ushort m_reserved;
			/// <summary>
			/// Other attributes nested in this record, copied back verbatim ahead of the timestamp
			/// attribute.
			/// </summary>
			private List<GenericEntry> m_entries;

			private NtfsEntry(ExtraField ef_entry, int tagOffset, ushort length, bool changed)
				: base(ef_entry, tagOffset, length, changed)
			{
				m_entries = new List<GenericEntry>();
			}

			public NtfsEntry(ExtraField ef_entry)
				: this(ef_entry, 0, (ushort)8, true)
			{
			}

			/// <summary>
			/// Skips the 4 reserved bytes, then walks nested attributes with the same tag-and-size
			/// checks as the outer loop, bounded by the end of this record.
			/// </summary>
			public NtfsEntry(ExtraField ef_entry, ref int offset, ushort length)
				: this(ef_entry, offset - 4, (ushort)(length + 4), false)
			{
				byte[] buffer = ef_entry.m_buffer;


				int offset_end = offset + length;

				if (length < 4)
				{
					throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
				}


				offset += 4;

				while (offset < offset_end)
				{
					if (offset + 4 > offset_end)
					{
						throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
					}

					ushort tag = RLB.ReadUInt16(buffer, ref offset);
					ushort tag_length = RLB.ReadUInt16(buffer, ref offset);

					if (offset + tag_length > offset_end)
					{
						throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
					}

					switch (tag)
					{
						case NTFS_TAG:
							m_reserved = tag_length;
							// The timestamp attribute must be 0, 8, 16 or 24 bytes; for 16, mtime
							// and atime are read and ctime stays null.
							if ((tag_length > 24) || ((tag_length % 8) != 0))
							{
								throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
							}

							if (ModTimeSpecified)
							{
								m_mtime = ReadNtfsTimestamp(buffer, ref offset);
							}
							if (AcTimeSpecified)
							{
								m_atime = ReadNtfsTimestamp(buffer, ref offset);
							}
							if (CrTimeSpecified)
							{
								m_ctime = ReadNtfsTimestamp(buffer, ref offset);
							}
							break;

						default:
							// Nested records keep offsets into the owner's buffer, so ToBuffer can
							// copy them during Rebuild before the buffer is swapped.
							m_entries.Add(new GenericEntry(m_ef_entry, ref offset, tag_length));
							break;
					}

				}
			}

			public bool Preserve
			{
				get { return m_preserve; }
				set { m_preserve = value; }
			}

			/// <summary>
			/// The slots are positional, so a later time being present means the earlier slots are
			/// written too, as zero when null.
			/// </summary>
			public bool ModTimeSpecified
			{
				get { return m_reserved >= 8; }
			}

			public bool AcTimeSpecified
			{
				get { return m_reserved >= 16; }
			}

			public bool CrTimeSpecified
			{
				get { return m_reserved >= 24; }
			}

			public DateTime? ModTime
			{
				get { return m_mtime; }
				set
				{
					// Under a non-Zip64 header a time can only be set when its slot already
					// exists, and the size never changes. Under Zip64, UpdateLength grows or
					// shrinks the attribute.
					if (!m_ef_entry.m_header.IsZip64 && !ModTimeSpecified)
					{
						throw new ZipException(Resources.InvalidOperation, ArchiveProblemType.InternalError);
					}

					Changed = m_ef_entry.m_changed = true;
					m_mtime = value;

					if (m_ef_entry.m_header.IsZip64)
					{
						UpdateLength();
					}
				}
			}
			public DateTime? AcTime
			{
				get { return m_atime; }
				set
				{
					if (!m_ef_entry.m_header.IsZip64 && !AcTimeSpecified)
					{
						throw new ZipException(Resources.InvalidOperation, ArchiveProblemType.InternalError);
					}

					Changed = m_ef_entry.m_changed = true;
					m_atime = value;

					if (m_ef_entry.m_header.IsZip64)
					{
						UpdateLength();
					}
				}
			}
			public DateTime? CrTime
			{
				get { return m_ctime; }
				set
				{
					if (!m_ef_entry.m_header.IsZip64 && !CrTimeSpecified)
					{
						throw new ZipException(Resources.InvalidOperation, ArchiveProblemType.InternalError);
					}

					Changed = m_ef_entry.m_changed = true;
					m_ctime = value;

					if (m_ef_entry.m_header.IsZip64)
					{
						UpdateLength();
					}
				}
			}

			/// <summary>
			/// Chooses the smallest attribute size that covers the latest non-null time, and adds
			/// or removes the attribute's own 4-byte header when it appears or disappears. Going
			/// from 0 to mtime gives reserved 8 and a shift of 12, so Length grows from 8 to 20;
			/// clearing it subtracts 12.
			/// </summary>
			private void UpdateLength()
			{
				ushort reserved = 0;

				if (m_ctime != null)
				{
					reserved = 24;
				}
				else if (m_atime != null)
				{
					reserved = 16;
				}
				else if (m_mtime != null)
				{
					reserved = 8;
				}

				if (reserved != m_reserved)
				{
					int offset = reserved - m_reserved;

					if (reserved == 0)
					{
						//not necessary anymore
						offset -= 4;
					}
					else if (m_reserved == 0)
					{
						//necessary to add
						offset += 4;
					}

					Length = (ushort)(Length + offset);
					m_ef_entry.m_length = (ushort)(m_ef_entry.m_length + offset);
					m_reserved = reserved;
				}
			}

			/// <summary>
			/// A zero tick reads as null, and WriteNtfsTimestamp writes null as zero, so an empty
			/// slot survives a round trip; DateTime.FromFileTime yields local time.
			/// </summary>
			private static DateTime? ReadNtfsTimestamp(byte[] buffer, ref int offset)
			{
				long tick = RLB.ReadInt64(buffer, ref offset);
				if (tick == 0)
				{
					return null;
				}
				return DateTime.FromFileTime(tick);
			}

			/// <summary>
			/// Keeps only mtime and no nested attributes. The size is 8 + 12 = 20: the tag header,
			/// the reserved bytes, the attribute header and one 8-byte time.
			/// </summary>
			internal NtfsEntry CopyTo(ExtraField ef_entry)
			{
				NtfsEntry xe = new NtfsEntry(ef_entry);
				xe.m_mtime = m_mtime;

				//no other dates necessary
				xe.m_reserved = 8;
				xe.Length += 12;

				return xe;
			}

			/// <summary>
			/// Writes the tag header, 4 zero reserved bytes, the preserved nested attributes and
			/// then the timestamp attribute; Length must equal the sum of these parts.
			/// </summary>
			public override void ToBuffer(byte[] buffer, ref int offset)
			{
				TagOffset = offset;

				RLB.WriteUInt16(UT_NTFS, buffer, ref offset);
				RLB.WriteUInt16((ushort)(Length - 4), buffer, ref offset);

				RLB.WriteUInt32(0, buffer, ref offset);

				int ie = 0;
				while (ie < m_entries.Count)
				{
					m_entries[ie].CopyToBuffer(buffer, ref offset);
					ie++;
				}

				if (m_reserved > 0)
				{
					RLB.WriteUInt16(NTFS_TAG, buffer, ref offset);
					RLB.WriteUInt16(m_reserved, buffer, ref offset);

					if (ModTimeSpecified)
					{
						WriteNtfsTimestamp(m_mtime, buffer, ref offset);
					}
					if (AcTimeSpecified)
					{
						WriteNtfsTimestamp(m_atime, buffer, ref offset);
					}
					if (CrTimeSpecified)
					{
						WriteNtfsTimestamp(m_ctime, buffer, ref offset);
					}
				}

				Changed = false;
			}

			private static void WriteNtfsTimestamp(DateTime? time, byte[] buffer, ref int offset)
			{
				if (time != null)
				{
					RLB.WriteInt64(time.Value.ToFileTime(), buffer, ref offset);
				}
				else
				{
					RLB.WriteInt64(0, buffer, ref offset);
				}
			}



		}

		public class WinZipAesEntry : Entry
		{
			private const ushort WZAES_VENDOR_ID = 0x4541;

			private ushort m_version;
			private EncryptionAlgorithm m_algorithm;
			private CompressionMethod m_compression_method;

			/// <summary>
			/// Changed is true, so such an entry is always produced by ToBuffer.
			/// </summary>
			private WinZipAesEntry(ExtraField ef, ushort length)
				: base(ef, 0, length, true)
			{
			}

			/// <summary>
			/// 11 bytes is the 4-byte tag header plus version (2), vendor id (2), strength (1) and
			/// compression method (2).
			/// </summary>
			public WinZipAesEntry(ExtraField ef, EncryptionAlgorithm algorithm, int version, CompressionMethod compression_method)
				: this(ef, (ushort)11)
			{
				this.m_algorithm = algorithm;
				this.m_version = (ushort)version;
				this.m_compression_method = compression_method;
			}

			public WinZipAesEntry(ExtraField ef_entry, ref int offset, ushort length)
				: base(ef_entry, offset - 4, (ushort)(length + 4), false)
			{
				// The 7 data bytes listed for the 11-byte constructor are required; anything
				// beyond them is skipped.
				if (length < 7)
				{
					throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
				}
				byte[] buffer = ef_entry.m_buffer;

				m_version = RLB.ReadUInt16(buffer, ref offset);
				ushort vendor_id = RLB.ReadUInt16(buffer, ref offset);
				byte strength = buffer[offset++];

				// With any other vendor id the algorithm keeps its default value.
				switch (vendor_id)
				{
					case WZAES_VENDOR_ID:
						// Strength bytes 1, 2 and 3 map to AES-128, AES-192 and AES-256; any other
						// value becomes Unknown.
						switch (strength)
						{
							case 0x01:
								m_algorithm = EncryptionAlgorithm.Aes128;
								break;
							case 0x02:
								m_algorithm = EncryptionAlgorithm.Aes192;
								break;
							case 0x03:
								m_algorithm = EncryptionAlgorithm.Aes256;
								break;
							default:
								m_algorithm = EncryptionAlgorithm.Unknown;
								break;
						}
						break;
				}

				m_compression_method = (CompressionMethod)RLB.ReadUInt16(buffer, ref offset);

				// Moves past any bytes beyond the 7 parsed, so the outer loop lands on the next
				// record's header.
				offset += length - 7;
			}

			public ushort Version
			{
				get { return m_version; }
			}

			public EncryptionAlgorithm Algorithm
			{
				get { return m_algorithm; }
			}

			public CompressionMethod CompressionMethod
			{
				get { return m_compression_method; }
			}

			public override void ToBuffer(byte[] buffer, ref int offset)
			{
				TagOffset = offset;

				RLB.WriteUInt16(UT_WINZIP_AES, buffer, ref offset);
				RLB.WriteUInt16((ushort)(Length - 4), buffer, ref offset);

				RLB.WriteUInt16(m_version, buffer, ref offset);

				// Zip20 writes neither vendor id nor strength byte; any other algorithm, including
				// Unknown from parsing, throws.
				switch (m_algorithm)
				{
					case EncryptionAlgorithm.Aes128:
						RLB.WriteUInt16(WZAES_VENDOR_ID, buffer, ref offset);
						buffer[offset++] = 0x01;
						break;

					case EncryptionAlgorithm.Aes192:
						RLB.WriteUInt16(WZAES_VENDOR_ID, buffer, ref offset);
						buffer[offset++] = 0x02;
						break;

					case EncryptionAlgorithm.Aes256:
						RLB.WriteUInt16(WZAES_VENDOR_ID, buffer, ref offset);
						buffer[offset++] = 0x03;
						break;

					case EncryptionAlgorithm.Zip20:
						break;

					default:
						throw new ZipException(Resources.InvalidOperation, ArchiveProblemType.InternalError);
				}

				RLB.WriteUInt16((ushort)m_compression_method, buffer, ref offset);

				Changed = false;
			}
		}

		//Extra field with Unix file attributes like permissions and uid/gid.
		public class InfoZipEntry : Entry
		{
			/// <summary>
			/// Stored checksum over every data byte after the CRC itself; it is recomputed each
			/// time ToBuffer runs.
			/// </summary>
			private uint m_crc;
			private ushort m_permissions;
			private uint m_sizedev;
			private ushort m_uid;
			private ushort m_gid;
			private string m_symlink;

			private InfoZipEntry(ExtraField ef, ushort length)
				: base(ef, 0, length, true)
			{
			}

			/// <summary>
			/// Length is the 4-byte header, the 14 fixed bytes and the symlink's encoded byte
			/// count, as ToBuffer writes them.
			/// </summary>
			public InfoZipEntry(ExtraField ef, int permissions, int uid, int gid, int sizedev, string symlink)
				: this(ef, (ushort)(18 + ef.m_header.Encoding.GetByteCount(symlink)))
			{
				// The symlink must be non-null for the byte counts; totals above 65535 cannot fit
				// the 16-bit size, so they throw.
				if ((ef.m_header.Encoding.GetByteCount(symlink) + 18) > ushort.MaxValue)
				{
					throw new ZipException(Resources.OperationFailed, ArchiveProblemType.OperationFailure);
				}

				m_permissions = (ushort)permissions;
				m_uid = (ushort)uid;
				m_gid = (ushort)gid;
				m_sizedev = (uint)sizedev;
				m_symlink = symlink;
			}

			/// <summary>
			/// Data is a 4-byte CRC, 14 bytes in all with permissions, sizedev, uid and gid, then
			/// the symlink bytes. The fixed 14 bytes are read before the declared length is
			/// checked.
			/// </summary>
			public InfoZipEntry(ExtraField ef_entry, ref int offset, ushort length, int buffer_length)
				: base(ef_entry, offset - 4, (ushort)(length + 4), false)
			{
				int field = offset;
				byte[] buffer = ef_entry.m_buffer;

				m_crc = RLB.ReadUInt32(buffer, ref offset);
				m_permissions = RLB.ReadUInt16(buffer, ref offset);
				m_sizedev = RLB.ReadUInt32(buffer, ref offset);
				m_uid = RLB.ReadUInt16(buffer, ref offset);
				m_gid = RLB.ReadUInt16(buffer, ref offset);

				// True when exactly 4 bytes, or at least 8 bytes, lie past this record's declared
				// end. With 14 declared bytes, 18 remaining gives true and 14 remaining gives
				// false.
				bool fReadCrc = ((length + 4) == buffer_length) ||
					(!((length + 4) > (buffer_length - 4)));

				// A declared length below 14 means the fixed fields ran past it; that is accepted
				// only when spare bytes follow, and the length then grows by 4.
				bool fOverflow = (length < 14);

				if (fOverflow)
				{
					if (!fReadCrc)
					{
						throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
					}

					length += 4;
					this.Length += 4;
				}

				Rebex.CRC32 crc = new Rebex.CRC32();

				//verify checksum - excludes the CRC
				crc.AddBytes(buffer, field + 4, length - 4);

				// On a mismatch, and only when spare bytes follow, the next 4 bytes are added to
				// the sum as if the data were 4 bytes longer. If the sum still fails, the record
				// is rejected; if it matches, both lengths grow by 4.
				if (m_crc != (uint)(~crc.IntegerValue))
				{
					if (!fOverflow)
					{
						//check eventual CRC at the end
						if (fReadCrc)
						{
							crc.AddBytes(buffer, field + length, 4);
						}
					}

					// second attempt to calculate CRC
					if (m_crc != (uint)(~crc.IntegerValue))
					{
						throw new ZipException(Resources.CorruptedArchive, new ZipException(Resources.IncorrectLocalHeader, ArchiveProblemType.CorruptedArchive));
					}

					//move CRC
					length += 4;
					this.Length += 4;
				}

				// The symlink is whatever follows the fixed 14 bytes, decoded with the header's
				// encoding. For example, 20 data bytes give a 6-byte symlink.
				if (length > 14)
				{
					m_symlink = RLB.ReadString(buffer, ref offset, length - 14, ef_entry.m_header.Encoding);
				}
				else
				{
					m_symlink = string.Empty;
				}

			}

			public ushort Permissions
			{
				get { return m_permissions; }
				private set { m_permissions = value; }
			}

			public uint SizeDev
			{
				get { return m_sizedev; }
				private set { m_sizedev = value; }
			}

			public ushort Uid
			{
				get { return m_uid; }
				private set { m_uid = value; }
			}

			public ushort Gid
			{
				get { return m_gid; }
				private set { m_gid = value; }
			}

			public string Symlink
			{
				get { return m_symlink; }
				private set { m_symlink = value; }
			}

			/// <summary>
			/// Reserves the 4 CRC bytes, writes the fixed fields and symlink, computes the checksum
			/// over what was just written, then moves field back 4 bytes to write the CRC into the
			/// reserved slot.
			/// </summary>
			public override void ToBuffer(byte[] buffer, ref int offset)
			{
				TagOffset = offset;

				RLB.WriteUInt16(UT_UNIX, buffer, ref offset);
				RLB.WriteUInt16((ushort)(Length - 4), buffer, ref offset);

				offset += 4;
				int field = offset;

				RLB.WriteUInt16(Permissions, buffer, ref offset);
				RLB.WriteUInt32(SizeDev, buffer, ref offset);
				RLB.WriteUInt16(Uid, buffer, ref offset);
				RLB.WriteUInt16(Gid, buffer, ref offset);

				byte[] symlink;

				// An empty symlink writes nothing, leaving the data at the fixed 14 bytes and
				// Length at 18.
				if (Symlink.Length > 0)
				{
					symlink = m_ef_entry.m_header.Encoding.GetBytes(Symlink);
					System.Array.Copy(symlink, 0, buffer, offset, symlink.Length);
					offset += symlink.Length;
				}


				Rebex.CRC32 crc = new Rebex.CRC32();
				crc.AddBytes(buffer, field, offset - field);
				m_crc = (uint)(~crc.IntegerValue);

				field -= 4;
				RLB.WriteUInt32(m_crc, buffer, ref field);

				Changed = false;
			}
		}
	}
}
