/*
 * Holds the extra-field block of one ZIP item header as a byte array plus parsed field objects,
 * and rebuilds those bytes on demand. Known fields sit in six fixed slots and all other fields in
 * a list. Each field object records its start inside the owner's data and its full size, including
 * the 4-byte id/length header. Mutating methods adjust totalLength by the size change and set
 * modified. Rebuild then lays out a new buffer of exactly totalLength bytes, re-serializing
 * changed fields with zotnz and copying unchanged ones byte for byte with oqlqg. Parsing
 * constructors take an offset just past a field's 4-byte header and move it forward as they read.
 */
using System;
using System.Collections.Generic;

using Rebex.IO.Compression;

namespace kdbmv
{
  /// <summary>
  /// Represents ZIP extra field or central directory extra field.
  /// </summary>
  internal class uwhce
  {
    /// <summary>
    /// Extra-field header IDs; the zotnz methods of the field classes write the same values as
    /// literals.
    /// </summary>
    private const ushort Zip64FieldId = 0x0001;

    private const ushort NtfsFieldId = 0x000a;

    private const ushort AesFieldId = 0x9901;

    private const ushort UnixFieldId = 0x756e;

    private const ushort PaddingFieldId = 0x5852;

    private const ushort StrongEncryptionFieldId = 0x0017;


    /// <summary>
    /// Owning item header; its neycz flag, size values and acmsk encoding steer how fields are
    /// parsed and written.
    /// </summary>
    private fvbem header;

    /// <summary>
    /// Current serialized bytes; each field's lipcu indexes into this array, so Rebuild updates
    /// those offsets when it replaces the array.
    /// </summary>
    private byte[] data;

    /// <summary>
    /// Byte count of all fields together, headers included. Every add, remove or resize adjusts it
    /// by the field's sfrmd change, and Rebuild sizes its buffer from it, so a missed adjustment
    /// would misplace every later field.
    /// </summary>
    private ushort totalLength;

    /// <summary>
    /// Set by any change that makes data stale; dujdu and hweth only rebuild while it is set.
    /// </summary>
    private bool modified;

    /// <summary>
    /// Fields with no slot of their own; Rebuild appends them after the six slotted fields, in list
    /// order.
    /// </summary>
    private List<apvmv> unknownFields;

    /// <summary>
    /// Slots in fixed order: 0 AES, 1 NTFS, 2 zip64, 3 Unix, 4 padding, 5 strong encryption.
    /// Rebuild writes them in this order.
    /// </summary>
    private zshdy[] fields;


    /// <summary>
    /// Gets AES Encryption Extra Field in ZIP archive item header.
    /// </summary>
    /// <value>AES Encryption Extra Field in ZIP archive item header.<br/>
    /// Can be null if the archive does not contain this field.</value>
    public kohuo obzgy
    {
      get { return (fields[0] as kohuo); }
      // The setters only store the slot; totalLength and modified are left to the caller, as the
      // methods below handle them.
      set { fields[0] = value; }
    }

    /// <summary>
    /// Gets NTFS Extra Field in ZIP archive item header.
    /// </summary>
    /// <value>NTFS Extra Field in ZIP archive item header.<br/>
    /// Can be null if the archive does not contain this field.</value>
    public ihljo fcgbm
    {
      get { return (fields[1] as ihljo); }
      set { fields[1] = value; }
    }

    /// <summary>
    /// Gets zip64 Extended Information Extra Field in ZIP archive item header.
    /// </summary>
    /// <value>zip64 Extended Information Extra Field in ZIP archive item header.<br/>
    /// Can be null if the archive does not contain this field.</value>
    public iykan kabfv
    {
      get { return (fields[2] as iykan); }
      set { fields[2] = value; }
    }

    /// <summary>
    /// Gets ASi Unix Extra Field in ZIP archive item header.
    /// </summary>
    /// <value>ASi Unix Extra Field in ZIP archive item header.<br/>
    /// Can be null if the archive does not contain this field.</value>
    public ykrhz sigmn
    {
      get { return (fields[3] as ykrhz); }
      set { fields[3] = value; }
    }

    /// <summary>
    /// Gets Padding Extra Field in ZIP archive item header.
    /// </summary>
    /// <value>Padding Extra Field in ZIP archive item header.<br/>
    /// Can be null if the archive does not contain this field.</value>
    public bdbzn natmx
    {
      get { return (fields[4] as bdbzn); }
      set { fields[4] = value; }
    }

    /// <summary>
    /// Gets Strong Encryption Header Extra Field in ZIP archive item header.
    /// </summary>
    public zswca hmahl
    {
      get { return (fields[5] as zswca); }
      set { fields[5] = value; }
    }


    /// <summary>
    /// Gets the length of the Extra Field in the ZIP archive item header.
    /// </summary>
    /// <value>The length of the Extra Field in the ZIP archive item header.</value>
    public ushort spovh
    {
      // Reflects pending changes even before Rebuild runs, since it is updated as fields change.
      get { return totalLength; }
    }



    /// <summary>
    /// Allocates a zero-filled data array of the given length and empty field storage. The public
    /// constructor passes 0, so a new instance holds no bytes until fields are added and Rebuild
    /// runs.
    /// </summary>
    private uwhce(fvbem fileHeader, ushort length)
    {
      header = fileHeader;
      totalLength = length;
      data = new byte[length];

      unknownFields = new List<apvmv>();
      fields = new zshdy[6];
    }

    public uwhce(fvbem fileHeader)
      : this(fileHeader, 0)
    { }


    /// <summary>
    /// Lays out a fresh buffer of totalLength bytes. Changed fields (ropuc) write themselves anew,
    /// and unchanged ones copy their old bytes out of data, which stays intact until the buffer
    /// replaces it at the end. The flag is cleared before the pass, so a change flagged during the
    /// pass causes another pass.
    /// </summary>
    private void Rebuild()
    {
      while (modified)
      {
        modified = false;

        byte[] buffer = new byte[totalLength];
        int offset = 0;

        for (int i = 0; i < fields.Length; i++)
        {
          if (fields[i] != null)
          {
            if (fields[i].ropuc)
              fields[i].zotnz(buffer, ref offset);   // re-serialize
            else
              fields[i].oqlqg(buffer, ref offset);   // copy old data
          }
        }

        for (int i = 0; i < unknownFields.Count; i++)
          unknownFields[i].oqlqg(buffer, ref offset);

        // Swapping in the buffer last keeps the old data readable by oqlqg and by the AES and
        // strong-encryption zotnz, which copy trailing bytes from it.
        data = buffer;
      }
    }

    /// <summary>
    /// Serializes itself.
    /// </summary>
    public byte[] dujdu()
    {
      // Returns the internal array itself after rebuilding, so changes to the result touch this
      // instance.
      Rebuild();
      return data;
    }

    /// <summary>
    /// Writes itself to stream.
    /// </summary>
    public void hweth(xbdkj stream)
    {
      Rebuild();
      stream.Write(data, 0, data.Length);
    }

    /// <summary>
    /// Builds a new extra field for another header, carrying over only the zip64 sizes and the AES
    /// field, optionally with a new padding field; NTFS, Unix, strong-encryption and unknown fields
    /// are dropped. The copy starts at length 0, each added field adds its sfrmd, and modified is
    /// set so the first dujdu or hweth writes the bytes via zotnz. Example: AES (11) plus padding
    /// (20) gives totalLength 31.
    /// </summary>
    public uwhce zxklk(fvbem fileHeader, bool addPadding)
    {
      uwhce copy;

      copy = new uwhce(fileHeader);

      if (kabfv != null)
      {
        // twhoi returns null when neither size is set, and it keeps neither the header offset nor
        // the disk number.
        copy.kabfv = kabfv.twhoi(copy);
        if (copy.kabfv != null)
        {
          copy.totalLength += (ushort)copy.kabfv.sfrmd;
          copy.modified = true;
        }
      }


      if (obzgy != null)
      {
        // A fresh AES field with the same values, so its bytes are written by zotnz instead of
        // being copied from this instance's data.
        copy.obzgy = new kohuo(copy, obzgy.grepn, obzgy.ogvoi, obzgy.dauav);
        copy.totalLength += (ushort)copy.obzgy.sfrmd;
        copy.modified = true;
      }

      if (addPadding)
      {
        copy.natmx = bdbzn.qremr(copy);
        copy.totalLength += (ushort)copy.natmx.sfrmd;
        copy.modified = true;
      }

      return copy;
    }

    /// <summary>
    /// Replaces this instance's AES field with a fresh one built from other's values, or just
    /// removes it when other has none. The old size is subtracted before the new size is added, so
    /// totalLength stays in step.
    /// </summary>
    public void vkeay(uwhce other)
    {

      if (obzgy != null)
      {
        totalLength -= (ushort)obzgy.sfrmd;
        obzgy = null;
      }

      if (other.obzgy != null)
      {
        kohuo aes = other.obzgy;
        obzgy = new kohuo(this, aes.grepn, aes.ogvoi, aes.dauav);
        totalLength += (ushort)obzgy.sfrmd;
      }

      modified = true;
    }

    /// <summary>
    /// Adds a 36-byte NTFS field with room for all three times, left empty until set.
    /// </summary>
    public void uveiv()
    {
      fcgbm = new ihljo(this);
      totalLength += (ushort)fcgbm.sfrmd;
      modified = true;
    }

    /// <summary>
    /// Adds an empty 4-byte zip64 field; setting its sizes later grows both the field and
    /// totalLength through UpdateLength.
    /// </summary>
    public void dzefq()
    {
      kabfv = new iykan(this);
      totalLength += (ushort)kabfv.sfrmd;
      modified = true;
    }

    /// <summary>
    /// Adds a 20-byte padding field built by bdbzn.qremr.
    /// </summary>
    public void gahdl()
    {
      natmx = bdbzn.qremr(this);
      totalLength += (ushort)natmx.sfrmd;
      modified = true;
    }

    /// <summary>
    /// Removes the padding field; natmx must not be null here, because its size is read first.
    /// </summary>
    public void ojtzd()
    {
      totalLength = (ushort)(totalLength - natmx.sfrmd);
      natmx = null;
      modified = true;
    }

    /// <summary>
    /// Adds an 11-byte AES field for any algorithm other than Zip20, which gets no extra field.
    /// </summary>
    public void dvimz(EncryptionAlgorithm algorithm, int version, CompressionMethod method)
    {
      if (algorithm == EncryptionAlgorithm.Zip20)
        return;

      obzgy = new kohuo(this, algorithm, version, method);
      totalLength += obzgy.sfrmd;
      modified = true;
    }







    /// <summary>
    /// Base of all field objects. lipcu is the field's start (at its 4-byte id) inside the owner's
    /// data, sfrmd is its full size including that header, and ropuc marks that it must be
    /// re-serialized by zotnz instead of copied.
    /// </summary>
    public abstract class zshdy
    {
      /// <summary>
      /// Owning extra field, whose data, header and totalLength the subclasses read and update.
      /// </summary>
      protected uwhce aimej;

      public int lipcu;

      public ushort sfrmd;

      public bool ropuc;


      public abstract void zotnz(byte[] buffer, ref int offset);


      public zshdy(uwhce owner, int offset, ushort length, bool changed)
      {
        aimej = owner;
        lipcu = offset;
        sfrmd = length;
        ropuc = changed;
      }

      /// <summary>
      /// Copies the field's sfrmd bytes unchanged into the new buffer and points lipcu at the new
      /// position, which becomes valid once Rebuild installs that buffer as data.
      /// </summary>
      public virtual void oqlqg(byte[] buffer, ref int offset)
      {
        Array.Copy(aimej.data, lipcu, buffer, offset, sfrmd);
        lipcu = offset;
        offset += sfrmd;
      }
    }




    /// <summary>
    /// Wraps a field or subfield whose contents are kept only as raw bytes; it can be copied but
    /// not re-serialized.
    /// </summary>
    public class apvmv : zshdy
    {
      /// <summary>
      /// offset arrives just past the 4-byte id/length header, so the field starts 4 bytes earlier;
      /// the payload is skipped without being read.
      /// </summary>
      public apvmv(uwhce owner, ref int offset, ushort length)
        : base(owner, offset - 4, (ushort)(length + 4), false)
      {
        offset += length;
      }

      public override void zotnz(byte[] buffer, ref int offset)
      {
        throw new ZipException("Cannot perform operation on FieldUnknown.",
          ArchiveProblemType.InternalError);
      }
    }

    /// <summary>
    /// zip64 field: after the 4-byte header, each present value adds to the size, 8 bytes per size
    /// or offset and 4 bytes for the disk number.
    /// </summary>
    public class iykan : zshdy
    {
      private long? uncompressedSize;

      private long? compressedSize;

      private long? headerOffset;

      private uint? diskNumber;


      public long? tehdn
      {
        get { return uncompressedSize; }
        set
        {
          // Marking both the field and the owner makes the next Rebuild call zotnz for this field.
          aimej.modified = ropuc = true;
          uncompressedSize = value;
          UpdateLength();
        }
      }

      public long? jctrt
      {
        get { return compressedSize; }
        set
        {
          aimej.modified = ropuc = true;
          compressedSize = value;
          UpdateLength();
        }
      }

      public long? vkmjc
      {
        get { return headerOffset; }
        set
        {
          aimej.modified = ropuc = true;
          headerOffset = value;
          UpdateLength();
        }
      }

      public uint? csded
      {
        get { return diskNumber; }
      }


      /// <summary>
      /// Recomputes sfrmd from the present values and shifts totalLength by the difference. The
      /// ushort arithmetic wraps modulo 65536, so a shrink still lands on the right total. Example:
      /// with only the uncompressed size (12 bytes), setting the compressed size gives 20, and
      /// totalLength grows by 8.
      /// </summary>
      private void UpdateLength()
      {
        ushort length = 4;
        if (uncompressedSize != null)
          length += 8;
        if (compressedSize != null)
          length += 8;
        if (headerOffset != null)
          length += 8;
        if (diskNumber != null)
          length += 4;
        aimej.totalLength += (ushort)(length - sfrmd);
        sfrmd = length;
      }




      /// <summary>
      /// Creates a changed field of the given size with no values; callers fill in the values, so
      /// sfrmd must match what zotnz will write.
      /// </summary>
      private iykan(uwhce owner, ushort length)
        : base(owner, 0, length, true)
      { }

      public iykan(uwhce owner)
        : this(owner, 4)
      { }

      /// <summary>
      /// Parses the payload. When header.neycz is set, lengths 28, 24 and 4 are read as fixed
      /// layouts. Other lengths hold only the values whose header counterpart is at its maximum, in
      /// the order uncompressed size, compressed size, header offset, disk number. Otherwise only
      /// 16 (both sizes) or 8 (one size) is accepted. Unread bytes left over cause a corruption
      /// error.
      /// </summary>
      public iykan(uwhce owner, ref int offset, ushort length)
        : base(owner, offset - 4, (ushort)(length + 4), false)
      {
        fvbem header = owner.header;
        if (length == 0) // allowed by the spec
          return;

        byte[] data = owner.data;

        if (header.neycz)
        {
          if (length == 28)
          {
            uncompressedSize = xwusk.ayyvh(data, ref offset);
            compressedSize = xwusk.ayyvh(data, ref offset);
            headerOffset = xwusk.ayyvh(data, ref offset);
            diskNumber = xwusk.eglws(data, ref offset);
            return;
          }

          if (length == 24)
          {
            uncompressedSize = xwusk.ayyvh(data, ref offset);
            compressedSize = xwusk.ayyvh(data, ref offset);
            headerOffset = xwusk.ayyvh(data, ref offset);
            return;
          }

          if (length == 4)
          {
            diskNumber = xwusk.eglws(data, ref offset);
            return;
          }
          
          // Example: a 16-byte payload with both sizes at uint.MaxValue in the header reads two
          // values and ends with length 0. If the header offset were also at its maximum, the
          // third check would find length 0 and throw.
          if (header.yyoqs == uint.MaxValue)
          {
            if (length < 8)
              throw new ZipException("Invalid or corrupted ZIP archive.",
                new ZipException("Corrupted extra field in ZIP item header.", 
                ArchiveProblemType.CorruptedArchive));

            uncompressedSize = xwusk.ayyvh(data, ref offset);
            length -= 8;
          }

          if (header.tdkfc == uint.MaxValue)
          {
            if (length < 8)
              throw new ZipException("Invalid or corrupted ZIP archive.",
                new ZipException("Corrupted extra field in ZIP item header.",
                ArchiveProblemType.CorruptedArchive));

            compressedSize = xwusk.ayyvh(data, ref offset);
            length -= 8;
          }

          if (header.kwxet == uint.MaxValue)
          {
            if (length < 8)
              throw new ZipException("Invalid or corrupted ZIP archive.",
                new ZipException("Corrupted extra field in ZIP item header.",
                ArchiveProblemType.CorruptedArchive));

            headerOffset = xwusk.ayyvh(data, ref offset);
            length -= 8;
          }

          if (header.cpzpm == ushort.MaxValue)
          {
            if (length < 4)
              throw new ZipException("Invalid or corrupted ZIP archive.",
                new ZipException("Corrupted extra field in ZIP item header.",
                ArchiveProblemType.CorruptedArchive));

            diskNumber = xwusk.eglws(data, ref offset);
            length -= 4;
          }
        }
        else
        {
          if (length == 16)
          {
            uncompressedSize = xwusk.ayyvh(data, ref offset);
            compressedSize = xwusk.ayyvh(data, ref offset);
            return;
          }

          if (length == 8)
          {
            // A single 8-byte value is the uncompressed or the compressed size, whichever the
            // header marks with uint.MaxValue. With both marked, one value cannot cover both. With
            // neither marked, the value is accepted only if it equals one of the header sizes, and
            // it is then not stored.
            long value = xwusk.ayyvh(data, ref offset);

            if (header.yyoqs == uint.MaxValue && header.tdkfc != uint.MaxValue)
            {
              uncompressedSize = value;
              return;
            }

            if (header.yyoqs != uint.MaxValue && header.tdkfc == uint.MaxValue)
            {
              compressedSize = value;
              return;
            }

            if (header.yyoqs == uint.MaxValue && header.tdkfc == uint.MaxValue)
              throw new ZipException("Invalid or corrupted ZIP archive.",
                new ZipException("Corrupted extra field in ZIP item header.",
                ArchiveProblemType.CorruptedArchive));

            if (header.yyoqs != value && header.tdkfc != value)
              throw new ZipException("Invalid or corrupted ZIP archive.",
                new ZipException("Corrupted extra field in ZIP item header.",
                ArchiveProblemType.CorruptedArchive));

            return;
          }
        }

        // Reached with leftover bytes in the neycz branch, or with lengths other than 0, 8 and 16
        // otherwise.
        if (length != 0)
          throw new ZipException("Invalid or corrupted ZIP archive.",
            new ZipException("Corrupted extra field in ZIP item header.",
            ArchiveProblemType.CorruptedArchive));
      }

      /// <summary>
      /// Copies only the two sizes into a new changed field for owner, sized 4 plus 8 per size.
      /// Returns null when neither is set, so the caller adds nothing.
      /// </summary>
      public iykan twhoi(uwhce owner)
      {
        ushort length = 4;
        if (uncompressedSize != null)
          length += 8;
        if (compressedSize != null)
          length += 8;

        if (length == 4)
          return null;

        return new iykan(owner, length)
        {
          uncompressedSize = uncompressedSize,
          compressedSize = compressedSize
        };
      }

      /// <summary>
      /// Writes the id, the payload length (sfrmd minus the header) and the present values in parse
      /// order; sfrmd from UpdateLength or twhoi must match the values written.
      /// </summary>
      public override void zotnz(byte[] buffer, ref int offset)
      {
        lipcu = offset;

        xwusk.cakfl(0x0001, buffer, ref offset);
        xwusk.cakfl((ushort)(sfrmd - 4), buffer, ref offset);

        if (uncompressedSize != null)
          xwusk.zriii(uncompressedSize.Value, buffer, ref offset);

        if (compressedSize != null)
          xwusk.zriii(compressedSize.Value, buffer, ref offset);

        if (headerOffset != null)
          xwusk.zriii(headerOffset.Value, buffer, ref offset);

        if (diskNumber != null)
          xwusk.coqwd(diskNumber.Value, buffer, ref offset);

        ropuc = false;
      }
    }

    /// <summary>
    /// Padding field: a 4-byte signature, optionally followed by a subfield tagged SpaceTag whose
    /// payload is empty space of spaceLength bytes.
    /// </summary>
    public class bdbzn : zshdy
    {
      private const uint Signature = 0x31786252;

      private const ushort SpaceTag = 0x0001;



      /// <summary>
      /// Set once the signature has been matched; parsing clears it again when an unrecognised
      /// subfield follows.
      /// </summary>
      private bool hasSignature;

      private ushort spaceLength;


      public bool bpcyd
      {
        get { return hasSignature; }
        private set { hasSignature = value; }
      }

      public ushort djvjj
      {
        get { return spaceLength; }
        // Only valid when header.neycz is set. The size change is the length difference, plus 4
        // when the space subfield first appears and minus 4 when it disappears. Example: going
        // from 0 to 10 grows the field and totalLength by 14, and going from 10 back to 0 shrinks
        // them by 14.
        set
        {
          if (spaceLength == value)
            return;

          if (!aimej.header.neycz)
            throw new ZipException("Cannot perform operation. Setting EmptySpaceLength is not valid for local headers.",
              ArchiveProblemType.InternalError);

          ropuc = aimej.modified = true;

          int change = value - spaceLength;

          if (spaceLength == 0)
            change += 4;
          else if (value == 0)
            change -= 4;

          sfrmd += (ushort)change;
          aimej.totalLength += (ushort)change;

          spaceLength = value;
        }
      }



      /// <summary>
      /// A new 8-byte field: the 4-byte header plus the signature, with no space subfield.
      /// </summary>
      public bdbzn(uwhce owner)
        : base(owner, 0, 8, true)
      {
        bpcyd = true;
      }

      /// <summary>
      /// Reads the signature, then subfields with 4-byte tag/length headers. Only SpaceTag
      /// subfields are taken, and their payload is skipped. A wrong signature or any other tag
      /// stops parsing early without consuming the rest. A subfield longer than what remains, or 1
      /// to 3 stray bytes at the end, is treated as corruption.
      /// </summary>
      public bdbzn(uwhce owner, ref int offset, ushort length)
        : base(owner, offset - 4, (ushort)(length + 4), false)
      {
        byte[] data = owner.data;
        
        while (length >= 4)
        {
          if (!bpcyd)
          {
            uint signature = xwusk.eglws(data, ref offset);
            if (signature != Signature)
              return;

            bpcyd = true;
            length -= 4;

            if (length < 4)
              break;
          }

          ushort ltype = xwusk.twlzm(data, ref offset);
          ushort llen = xwusk.twlzm(data, ref offset);
          length -= 4;

          if (llen > length)
            throw new ZipException("Invalid or corrupted ZIP archive.",
              new ZipException("Corrupted extra field in ZIP item header.",
              ArchiveProblemType.CorruptedArchive));

          length -= llen;

          if (ltype == SpaceTag)
          {
            spaceLength = llen;
            offset += llen;
          }
          else
          {
            bpcyd = false;
            return;
          }
        }

        if (length != 0)
          throw new ZipException("Invalid or corrupted ZIP archive.",
            new ZipException("Corrupted extra field in ZIP item header.",
            ArchiveProblemType.CorruptedArchive));
      }


      /// <summary>
      /// Builds a 20-byte field: the 8-byte base plus a 4-byte space subfield header and 16 - 8 = 8
      /// bytes of space. The private fields are set directly, skipping the djvjj setter's header
      /// check and totalLength update, so callers add sfrmd to totalLength themselves.
      /// </summary>
      public static bdbzn qremr(uwhce owner)
      {
        bdbzn field = new bdbzn(owner);

        field.spaceLength = (ushort)(16 - field.sfrmd);
        field.sfrmd += (ushort)(4 + field.spaceLength);

        return field;
      }


      /// <summary>
      /// The space bytes are skipped, not written, so they keep whatever the buffer holds;
      /// Rebuild's buffer is freshly allocated and therefore zero there.
      /// </summary>
      public override void zotnz(byte[] buffer, ref int offset)
      {
        lipcu = offset;

        xwusk.cakfl(0x5852, buffer, ref offset);
        xwusk.cakfl((ushort)(sfrmd - 4), buffer, ref offset);

        xwusk.coqwd(Signature, buffer, ref offset);

        if (djvjj > 0)
        {
          xwusk.cakfl(0x0001, buffer, ref offset);
          xwusk.cakfl(djvjj, buffer, ref offset);
          offset += djvjj;
        }

        ropuc = false;
      }
    }

    /// <summary>
    /// NTFS field: 4 reserved bytes, then subfields. The times subfield holds up to three 8-byte
    /// file times, and any other subfield is kept as raw bytes.
    /// </summary>
    public class ihljo : zshdy
    {
      private const ushort TimesTag = 0x0001;


      private DateTime? modifiedTime;

      private DateTime? accessedTime;

      private DateTime? createdTime;


      /// <summary>
      /// Byte length of the times subfield payload, a multiple of 8 up to 24 that selects how many
      /// times exist, or -1 when the field has no times subfield.
      /// </summary>
      private int timesLength;

      /// <summary>
      /// Non-time subfields; their lipcu values point into the owner's data and must be moved
      /// together with this field.
      /// </summary>
      private List<apvmv> otherFields;

      public bool htnbc
      {
        get { return timesLength >= 8; }
      }

      public bool urpiq
      {
        get { return timesLength >= 16; }
      }

      public bool ptedf
      {
        get { return timesLength >= 24; }
      }

      public DateTime? hstpj
      {
        get { return modifiedTime; }
        set
        {
          // For headers without neycz, a time can only be replaced where the subfield already has
          // room for it; with neycz, the subfield is grown to hold all three times.
          if (!aimej.header.neycz && !htnbc)
            throw new ZipException("Cannot perform operation. Last modification date is not present.",
              ArchiveProblemType.InternalError);

          ropuc = aimej.modified = true;

          // DateTime.MinValue is treated like null and later written as a zero file time.
          modifiedTime = (value != null && value != DateTime.MinValue) ? value : null;
          if (aimej.header.neycz)
            EnsureTimes();
        }
      }

      public DateTime? xregx
      {
        get { return accessedTime; }
        set
        {
          if (!aimej.header.neycz && !urpiq)
            throw new ZipException("Cannot perform operation. Last access date is not present.",
              ArchiveProblemType.InternalError);

          ropuc = aimej.modified = true;

          accessedTime = (value != null && value != DateTime.MinValue) ? value : null;
          if (aimej.header.neycz)
            EnsureTimes();
        }
      }

      public DateTime? eptpc
      {
        get { return createdTime; }
        set
        {
          if (!aimej.header.neycz && !ptedf)
            throw new ZipException("Cannot perform operation. Creation date is not present.",
              ArchiveProblemType.InternalError);

          ropuc = aimej.modified = true;

          createdTime = (value != null && value != DateTime.MinValue) ? value : null;
          if (aimej.header.neycz)
            EnsureTimes();
        }
      }



      /// <summary>
      /// Grows the times subfield to 24 bytes, updating both sizes; with no subfield (-1), it also
      /// adds the 4-byte subfield header. Example: from 8 the field grows by 16, and from -1 by 28.
      /// </summary>
      private void EnsureTimes()
      {
        const int fullLength = 24;

        if (timesLength == fullLength)
          return;

        int change = (timesLength < 0 ? 4 + fullLength : fullLength - timesLength);
        sfrmd += (ushort)change;
        aimej.totalLength += (ushort)change;

        timesLength = fullLength;
      }



      /// <summary>
      /// Size 36: 4-byte header, 4 reserved bytes, 4-byte subfield header and 24 bytes of times.
      /// </summary>
      public ihljo(uwhce owner)
        : base(owner, 0, (ushort)(4 + 32), true)
      {
        timesLength = 24;
      }

      /// <summary>
      /// Reads subfields until the payload end, checking that each header and payload fits. The
      /// times subfield must be a multiple of 8 no larger than 24, and its times are read in
      /// modified, accessed, created order.
      /// </summary>
      public ihljo(uwhce owner, ref int offset, ushort length)
        : base(owner, offset - 4, (ushort)(length + 4), false)
      {
        byte[] data = owner.data;
        int end = offset + length;

        if (length < 4)
          throw new ZipException("Invalid or corrupted ZIP archive.",
            new ZipException("Corrupted extra field in ZIP item header.",
            ArchiveProblemType.CorruptedArchive));

        offset += 4; // reserved

        timesLength = -1;
        while (offset < end)
        {
          if (offset + 4 > end)
            throw new ZipException("Invalid or corrupted ZIP archive.",
              new ZipException("Corrupted extra field in ZIP item header.",
              ArchiveProblemType.CorruptedArchive));

          ushort type = xwusk.twlzm(data, ref offset);
          ushort llen = xwusk.twlzm(data, ref offset);

          if (offset + llen > end)
            throw new ZipException("Invalid or corrupted ZIP archive.",
              new ZipException("Corrupted extra field in ZIP item header.",
              ArchiveProblemType.CorruptedArchive));

          if (type == TimesTag) // 0x0001
          {
            timesLength = llen;

            if (llen > 24 || (llen & 0x07) != 0)
              throw new ZipException("Invalid or corrupted ZIP archive.",
                new ZipException("Corrupted extra field in ZIP item header.",
                ArchiveProblemType.CorruptedArchive));

            if (htnbc)
              modifiedTime = ReadFileTime(data, ref offset);
            if (urpiq)
              accessedTime = ReadFileTime(data, ref offset);
            if (ptedf)
              createdTime = ReadFileTime(data, ref offset);
          }
          else
          {
            if (otherFields == null)
              otherFields = new List<apvmv>();

            otherFields.Add(new apvmv(aimej, ref offset, llen));
          }
        }
      }

      /// <summary>
      /// A zero file time means no value; other values are converted with DateTime.FromFileTime,
      /// which yields local time.
      /// </summary>
      private static DateTime? ReadFileTime(byte[] buffer, ref int offset)
      {
        long fileTime = xwusk.ayyvh(buffer, ref offset);

        if (fileTime == 0)
          return null;

        return DateTime.FromFileTime(fileTime);
      }


      /// <summary>
      /// The raw subfields hold absolute offsets into the owner's data, so they are shifted by the
      /// same distance as this field before the base copy changes lipcu.
      /// </summary>
      public override void oqlqg(byte[] buffer, ref int offset)
      {
        int shift = offset - lipcu;
        if (otherFields != null)
          for (int i = 0; i < otherFields.Count; i++)
            otherFields[i].lipcu += shift;
        base.oqlqg(buffer, ref offset);
      }

      /// <summary>
      /// Writes the header, zero reserved bytes, the times subfield when its length is positive,
      /// and then the kept subfields. Those are copied from the owner's current data, which Rebuild
      /// has not yet replaced.
      /// </summary>
      public override void zotnz(byte[] buffer, ref int offset)
      {
        lipcu = offset;

        xwusk.cakfl(0x000A, buffer, ref offset);
        xwusk.cakfl((ushort)(sfrmd - 4), buffer, ref offset);
        xwusk.coqwd(0, buffer, ref offset);

        if (timesLength > 0)
        {
          xwusk.cakfl(0x0001, buffer, ref offset);
          xwusk.cakfl((ushort)timesLength, buffer, ref offset);

          if (htnbc)
            WriteFileTime(modifiedTime, buffer, ref offset);

          if (urpiq)
            WriteFileTime(accessedTime, buffer, ref offset);

          if (ptedf)
            WriteFileTime(createdTime, buffer, ref offset);
        }

        if (otherFields != null)
          for (int i = 0; i < otherFields.Count; i++)
            otherFields[i].oqlqg(buffer, ref offset);

        ropuc = false;
      }

      /// <summary>
      /// Null and DateTime.MinValue are written as 0, matching the null that ReadFileTime returns
      /// for 0.
      /// </summary>
      private static void WriteFileTime(DateTime? value, byte[] buffer, ref int offset)
      {
        long x;

        if (value == null || value == DateTime.MinValue)
          x = 0;
        else
          x = value.Value.ToFileTime();

        xwusk.zriii(x, buffer, ref offset);
      }
    }

    /// <summary>
    /// Strong encryption field: 8 fixed payload bytes (a skipped first value, algorithm id, bit
    /// length, flags) followed by data kept as raw bytes.
    /// </summary>
    public class zswca : zshdy
    {
      private EncryptionAlgorithm algorithm;

      private zzbnn flags;

      private int bitLength;


      public EncryptionAlgorithm ghbmf
      {
        get { return algorithm; }
        private set { algorithm = value; }
      }

      public zzbnn pcstl
      {
        get { return flags; }
        private set { flags = value; }
      }

      public int ulzte
      {
        get { return bitLength; }
        private set { bitLength = value; }
      }



      private zswca(uwhce owner, ushort length)
        : base(owner, 0, length, true)
      { }

      /// <summary>
      /// The first ushort is skipped and the second is mapped through ftkwn to an algorithm, with
      /// anything unmatched giving Unknown; bytes after the first 8 are skipped.
      /// </summary>
      public zswca(uwhce owner, ref int offset, ushort length)
        : base(owner, offset - 4, (ushort)(length + 4), false)
      {
        if (length < 8)
          throw new ZipException("Invalid or corrupted ZIP archive.",
            new ZipException("Corrupted extra field in ZIP item header.",
            ArchiveProblemType.CorruptedArchive));

        byte[] data = owner.data;

        xwusk.twlzm(data, ref offset);
        switch ((ftkwn)xwusk.twlzm(data, ref offset))
        {
          case ftkwn.gtofo:
            ghbmf = EncryptionAlgorithm.Aes128;
            break;
          case ftkwn.tvgup:
            ghbmf = EncryptionAlgorithm.Aes192;
            break;
          case ftkwn.jndpm:
            ghbmf = EncryptionAlgorithm.Aes256;
            break;
          default:
            ghbmf = EncryptionAlgorithm.Unknown;
            break;
        }

        ulzte = xwusk.twlzm(data, ref offset);
        pcstl = (zzbnn)xwusk.twlzm(data, ref offset);

        offset += length - 8;
      }


      /// <summary>
      /// Before rewriting, the bytes past the 12-byte fixed part are copied from the old data when
      /// it still spans the whole field. Then the header and fixed part are written, and offset is
      /// set to the field end regardless of how much was written.
      /// </summary>
      public override void zotnz(byte[] buffer, ref int offset)
      {
        int i = aimej.data.Length;
        int k = lipcu + sfrmd;

        if (i >= k)
          Array.Copy(aimej.data, lipcu + 12, buffer, offset + 12, sfrmd - 12);

        lipcu = offset;
        xwusk.cakfl(0x0017, buffer, ref offset);
        xwusk.cakfl((ushort)(sfrmd - 4), buffer, ref offset);

        xwusk.cakfl(0x0002, buffer, ref offset);
        xwusk.cakfl((ushort)ghbmf, buffer, ref offset);
        xwusk.cakfl((ushort)ulzte, buffer, ref offset);
        xwusk.cakfl((ushort)pcstl, buffer, ref offset);
        offset = lipcu + sfrmd;

        ropuc = false;
      }
    }

    /// <summary>
    /// AES field: 7 payload bytes holding the vendor version, vendor id, strength and compression
    /// method.
    /// </summary>
    public class kohuo : zshdy
    {
      private const ushort VendorId = 0x4541;


      private ushort vendorVersion;

      private EncryptionAlgorithm encryptionAlgorithm;

      private CompressionMethod compressionMethod;


      public ushort ogvoi
      {
        get { return vendorVersion; }
      }

      public EncryptionAlgorithm grepn
      {
        get { return encryptionAlgorithm; }
      }

      public CompressionMethod dauav
      {
        get { return compressionMethod; }
      }



      private kohuo(uwhce owner, ushort length)
        : base(owner, 0, length, true)
      { }

      /// <summary>
      /// New field of 11 bytes: the 4-byte header plus the 7-byte payload.
      /// </summary>
      public kohuo(uwhce owner, EncryptionAlgorithm algorithm, int version, CompressionMethod method)
        : this(owner, 11)
      {
        encryptionAlgorithm = algorithm;
        vendorVersion = (ushort)version;
        compressionMethod = method;
      }

      /// <summary>
      /// Strength 1 to 3 maps to AES-128/192/256 only when the vendor id matches VendorId;
      /// otherwise the algorithm keeps its default value. Payload bytes beyond 7 are skipped.
      /// </summary>
      public kohuo(uwhce owner, ref int offset, ushort length)
        : base(owner, offset - 4, (ushort)(length + 4), false)
      {
        if (length < 7)
          throw new ZipException("Invalid or corrupted ZIP archive.",
            new ZipException("Corrupted extra field in ZIP item header.",
            ArchiveProblemType.CorruptedArchive));

        byte[] data = owner.data;

        vendorVersion = xwusk.twlzm(data, ref offset);
        ushort vendor = xwusk.twlzm(data, ref offset);
        byte strength = data[offset++];

        if (vendor == VendorId)
          switch (strength)
          {
            case 1:
              encryptionAlgorithm = EncryptionAlgorithm.Aes128;
              break;

            case 2:
              encryptionAlgorithm = EncryptionAlgorithm.Aes192;
              break;

            case 3:
              encryptionAlgorithm = EncryptionAlgorithm.Aes256;
              break;

            default:
              encryptionAlgorithm = EncryptionAlgorithm.Unknown;
              break;
          }

        compressionMethod = (CompressionMethod)xwusk.twlzm(data, ref offset);

        offset += length - 7;
      }


      /// <summary>
      /// Bytes after the 11-byte fixed part are carried over from the old data when it spans the
      /// field. The three AES algorithms write the vendor id and strength before falling through to
      /// the compression method; any algorithm other than these and Zip20 throws.
      /// </summary>
      public override void zotnz(byte[] buffer, ref int offset)
      {
        int i = aimej.data.Length;
        int k = lipcu + sfrmd;

        if (i >= k)
          Array.Copy(aimej.data, lipcu + 11, buffer, offset + 11, sfrmd - 11);

        lipcu = offset;
        xwusk.cakfl(0x9901, buffer, ref offset);
        xwusk.cakfl((ushort)(sfrmd - 4), buffer, ref offset);

        xwusk.cakfl(vendorVersion, buffer, ref offset);

        switch (encryptionAlgorithm)
        {
          case EncryptionAlgorithm.Aes128:
            xwusk.cakfl(0x4541, buffer, ref offset);
            buffer[offset++] = 1;
            goto case EncryptionAlgorithm.Zip20;

          case EncryptionAlgorithm.Aes192:
            xwusk.cakfl(0x4541, buffer, ref offset);
            buffer[offset++] = 2;
            goto case EncryptionAlgorithm.Zip20;

          case EncryptionAlgorithm.Aes256:
            xwusk.cakfl(0x4541, buffer, ref offset);
            buffer[offset++] = 3;
            goto case EncryptionAlgorithm.Zip20;

          case EncryptionAlgorithm.Zip20:
            xwusk.cakfl((ushort)compressionMethod, buffer, ref offset);
            break;

          default:
            throw new ZipException("Cannot perform operation. Invalid encryption algorithm.",
              ArchiveProblemType.InternalError);
        }

        offset = lipcu + sfrmd;
        ropuc = false;
      }
    }

    /// <summary>
    /// Unix field: a CRC-32 over the rest of the payload, then mode, size or device, user id and
    /// group id (14 fixed bytes including the CRC), and an optional link target encoded with the
    /// header's acmsk encoding.
    /// </summary>
    public class ykrhz : zshdy
    {
      private uint checksum;

      private ushort mode;

      private uint sizeDevice;

      private ushort userId;

      private ushort groupId;

      private string linkTarget;



      public long? wbexh
      {
        // Returns the size/device value only when boqdq.elaie accepts the mode, else null.
        get { return (boqdq.elaie(mode) ? (long)sizeDevice : (long?)null); }
      }

      public string dotcb
      {
        // Returns the link target only when boqdq.mqjcr accepts the mode, else null.
        get { return (boqdq.mqjcr(mode) ? linkTarget : null); }
      }


      public ushort qrjyd
      {
        get { return mode; }
        private set { mode = value; }
      }

      public uint xymol
      {
        get { return sizeDevice; }
        private set { sizeDevice = value; }
      }

      public ushort jldht
      {
        get { return userId; }
        private set { userId = value; }
      }

      public ushort dlzqb
      {
        get { return groupId; }
        private set { groupId = value; }
      }

      public string qdddd
      {
        get { return linkTarget; }
        private set { linkTarget = value; }
      }



      private ykrhz(uwhce owner, ushort length)
        : base(owner, 0, length, true)
      { }

      /// <summary>
      /// Builds a new Unix field: the 4-byte header, 14 fixed bytes and the link target's encoded
      /// bytes, as zotnz writes them.
      /// </summary>
      public ykrhz(uwhce owner, int permissions, int uid, int gid, int sizeDev, string symlink)
        : this(owner, (ushort)(18 + owner.header.acmsk.GetByteCount(symlink)))
      {
        // The check uses the uncast sum, since the size passed to this(...) was already cast to
        // ushort.
        if (owner.header.acmsk.GetByteCount(symlink) + 18 > ushort.MaxValue)
          throw new ZipException("Cannot perform operation. Symlink path is too long.",
            ArchiveProblemType.OperationFailure);

        qrjyd = (ushort)permissions;
        jldht = (ushort)uid;
        dlzqb = (ushort)gid;
        xymol = (uint)sizeDev;
        qdddd = symlink;
      }

      /// <summary>
      /// maxLength bounds how far this field, header included, may be read past its declared
      /// length.
      /// </summary>
      public ykrhz(uwhce owner, ref int offset, ushort length, int maxLength)
        : base(owner, offset - 4, (ushort)(length + 4), false)
      {
        int beginOffset = offset;
        byte[] data = owner.data;

        checksum = xwusk.eglws(data, ref offset);
        qrjyd = xwusk.twlzm(data, ref offset);
        xymol = xwusk.eglws(data, ref offset);
        jldht = xwusk.twlzm(data, ref offset);
        dlzqb = xwusk.twlzm(data, ref offset);

        //
        // WINZIP BUG: Some WINZIP versions don't set LocalHeader.ExtraFieldLength (and Extra Field Length
        //             in Central directory correctly). Set ExraFieldLength in Central Drectory to non-empty
        //             field, and check if field has been extended by 4 bytes (possible CRC of the field).
        //             Extend field length to total length of central directory Extra Field or maximal length
        //             if field would overlap other fields.
        //

        bool canExtend = length + 4 == maxLength || length + 4 <= maxLength - 4;
        // canExtend holds when the field exactly fills maxLength or leaves at least 4 more bytes.
        // isShort marks a payload too small for the 14 fixed bytes, which is then taken to be 4
        // bytes longer. Example: length 10 with maxLength 14, or with maxLength 18 or more,
        // extends to 14.
        bool isShort = length < 14;

        if (isShort)
        {
          if (!canExtend)
            throw new ZipException("Invalid or corrupted ZIP archive.",
              new ZipException("Corrupted extra field in ZIP item header.",
              ArchiveProblemType.CorruptedArchive));

          length += 4;
          sfrmd += 4;
        }

        // The CRC covers everything after the checksum, length - 4 bytes; the stored value is
        // compared with the complement of crc.kbnim.
        cthjn crc = new cthjn();
        crc.Process(data, beginOffset + 4, length - 4);

        if (checksum != (uint)~crc.kbnim)
        {
          // Extra field without fixed field (length is corrected) or extra CRC (WINZIP bug repair) included
          if (!isShort && canExtend)
            crc.Process(data, beginOffset + length, 4);

          // A second mismatch is treated as corruption; otherwise the field is counted as 4 bytes
          // longer, in both length and sfrmd.
          if (checksum != (uint)~crc.kbnim)
            throw new ZipException("Invalid or corrupted ZIP archive. CRC-32 check of the ASi Unix Extra Field failed.",
              new ZipException("Corrupted extra field in ZIP item header.",
              ArchiveProblemType.CorruptedArchive));

          length += 4;
          sfrmd += 4;
        }
			
        // With no bytes past the fixed 14, the link target is empty rather than null, which zotnz
        // relies on when it reads the target's Length.
        if (length <= 14)
        {
          qdddd = string.Empty;
          return;
        }

        qdddd = rdqcm.fatyn(data, ref offset, length - 14, owner.header.acmsk);
      }


      /// <summary>
      /// Writes the fixed values and link bytes after a 4-byte gap, computes the CRC over them,
      /// then moves back to the gap and fills in the checksum, so the stored CRC matches the bytes
      /// just written.
      /// </summary>
      public override void zotnz(byte[] buffer, ref int offset)
      {
        lipcu = offset;

        xwusk.cakfl(0x756e, buffer, ref offset);
        xwusk.cakfl((ushort)(sfrmd - 4), buffer, ref offset);
        offset += 4; // crc32

        int crc32Offset = offset;

        xwusk.cakfl(qrjyd, buffer, ref offset);
        xwusk.coqwd(xymol, buffer, ref offset);
        xwusk.cakfl(jldht, buffer, ref offset);
        xwusk.cakfl(dlzqb, buffer, ref offset);

        if (qdddd.Length > 0)
        {
          byte[] linkBytes = aimej.header.acmsk.GetBytes(qdddd);
          Array.Copy(linkBytes, 0, buffer, offset, linkBytes.Length);
          offset += linkBytes.Length;
        }

        cthjn crc = new cthjn();
        crc.Process(buffer, crc32Offset, offset - crc32Offset);
        checksum = (uint)(~crc.kbnim);
        crc32Offset -= 4;

        xwusk.coqwd(checksum, buffer, ref crc32Offset);

        ropuc = false;
      }
    }
  }
}
