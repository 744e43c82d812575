/*
 * Opens, edits and saves a ZIP archive held in a ZipArchive stream. The fyfie constructor has
 * marre read the end-of-central-directory data. Unless the archive is new, it then reads central
 * directory entries from the stream into the xrpse collection, and it rejects the archive when
 * their count differs from the header. Add, delete, rename and save methods change that collection
 * and the shared state field, then call ycujv.amxoe with the caller's save mode. sktxy and armjh
 * read and write the ZIP64 end-of-central-directory record and its locator through marre.zjvih.
 */
using System.IO;

using pvqmv;

using Rebex.IO.Compression;

using svtds;
using kdbmv.ljefy;
using Rebex;

namespace kdbmv
{
    /// <summary>
    /// ZIP archive for internal use.
    /// </summary>
    internal class fyfie
    {
        /// <summary>
        /// Owning archive; it supplies the stream (tifem), logging and the dwyio and IsReadOnly
        /// flags used throughout.
        /// </summary>
        public readonly ZipArchive zevbc;
        /// <summary>
        /// End-of-central-directory data: the entry count tcdyh, the central directory bounds pviiy
        /// and mfcyj, and the logged positions.
        /// </summary>
        public marre rnyzs;
        /// <summary>
        /// Collection of all items, built here from the central directory and saved through amxoe.
        /// </summary>
        public xrpse ycujv;
        /// <summary>
        /// Set to usobl by delete or rename and to qxlmf by tsdvy, unless it is already kbnej.
        /// </summary>
        private jnduk state;

        public xbdkj kqdcc
        {
            get { return zevbc.tifem; }
        }

        public jnduk jxhjg
        {
            get { return state; }
        }

        /// <summary>
        /// With createNew the central directory is not read, so the collection starts empty before
        /// ehrjl runs.
        /// </summary>
        public fyfie(ZipArchive zip, bool createNew)
        {
            zevbc = zip;
            // Created before marre so that marre and later wvmvx entries can reach this instance's
            // collection.
            ycujv = new xrpse(this);

            // read zip header
            rnyzs = new marre(this, createNew);
            if (rnyzs.vqola)
            {
                zevbc.qtjnf();
            }
            zevbc.dvfis(LogLevel.Debug, "EOCD read (zip-start={0}; EOCD-pos={1}; zip-end={2}; stream-len={3}).", rnyzs.vxmcn, rnyzs.cnnzv, rnyzs.kvvon, kqdcc.Length);

            if (createNew == false)
            {
                // read end of zip
                int itemCountRead = 0;
                // Each entry receives the end of the central directory as a bound for its own
                // reading.
                long centralDirPositionEnd = rnyzs.mfcyj;

                kqdcc.Seek(rnyzs.pviiy, SeekOrigin.Begin);
                // Reads from pviiy until fewer than 46 bytes remain before mfcyj. A wrong
                // signature value also ends the loop early, and the item count check below then
                // catches the shortfall.
                while (kqdcc.Position + 46 <= rnyzs.mfcyj)
                {
                    // try to read next zip item
                    if (kqdcc.kbusm() != 0x02014b50)
                        break;

                    wvmvx ent = new wvmvx(this, centralDirPositionEnd);
                    ycujv.uclpq(ent);

                    itemCountRead++;

                    // log 'item read' message
                    if (zevbc.aliqh(LogLevel.Info))
                    {
                        zevbc.dvfis(LogLevel.Info, " - item read: [{0}] {1}", ent.ccnum, zevbc.xixxo(ent.fimlu));
                        if (zevbc.aliqh(LogLevel.Debug))
                        {
                            zevbc.dvfis(LogLevel.Debug, " * {0}", ent.gotrd());
                        }
                    }

                    // log extra fields
                    if (ent.obhcn != null && ent.obhcn.spovh > 0)
                    {
                        zevbc.upopz(LogLevel.Debug, " * extra fields:", ent.obhcn.dujdu(), 0, ent.obhcn.spovh);
                    }
                    else
                    {
                        zevbc.ekxsl(LogLevel.Debug, " * no extra fields.");
                    }
                }

                // log number of items read
                zevbc.dvfis(LogLevel.Info, "{0} items read in total.", itemCountRead);

                // check the number of items
                if (itemCountRead != rnyzs.tcdyh)
                {
                    rnyzs.xoibc();
                    throw new ZipException(
                        "Invalid or corrupted ZIP archive.",
                        new ZipException(
                            "Number of files within the ZIP archive doesn't correspond to the value specified in the ZIP archive header.",
                            ArchiveProblemType.CorruptedArchive));
                }
            }

            // check the start of the archive (if ZIP archive is not read only)
            if (!zevbc.IsReadOnly && !createNew)
            {
                // The archive start is checked only when the archive is not read-only, either when
                // it is empty but its central directory does not begin at offset 0, or when the
                // first item's hqvrm is not 0.
                if (rnyzs.tcdyh == 0)
                {
                    if (rnyzs.pviiy != 0)
                        CheckArchiveStart();
                }
                else if (ycujv[0].hqvrm != 0)
                {
                    CheckArchiveStart();
                }
            }

            // normalize the structure of zip archive
            ycujv.ehrjl();
        }

        /// <summary>
        /// Reads the first four bytes of a non-empty stream; if they differ from the expected local
        /// header signature value, the archive's qtjnf is called. A zero-length stream is left
        /// unread.
        /// </summary>
        private void CheckArchiveStart()
        {
            long zlen = kqdcc.Length;
            if (zlen == 0)
                return;

            kqdcc.Seek(0, SeekOrigin.Begin);
            if (0x04034b50 != kqdcc.kbusm())
            {
                zevbc.qtjnf();
            }
        }

        public wvmvx dvtno(string filename, ogxgf options)
        {
            return wvmvx.lizfg(this, filename, options);
        }

        /// <summary>
        /// Adds the specified item to the archive.
        /// </summary>
        public ZipItem alnjs(string path, ogxgf options, qejvi save)
        {
            // The item is created first and only then added; the ZipItem returned is the one the
            // collection produced, not the wvmvx.
            wvmvx item = wvmvx.ommwv(this, path, options);
            ZipItem zipItem = ycujv.uclpq(item);

            ycujv.amxoe(save);
            return zipItem;
        }

        public wvmvx dxeob(string path, mqwyi sourceStream, ogxgf options, CompressionMethod method, shpfv encryption, ksrko zipTime, System.IO.FileAttributes attributes)
        {
            // When dwyio is set, pending changes are flushed through tsdvy (Add operation, swcjq
            // mode) before the new item is built.
            if (zevbc.dwyio)
            {
                tsdvy(ArchiveOperation.Add, qejvi.swcjq);
            }

            return wvmvx.comsy(this, path, sourceStream, method, options, encryption, zipTime, attributes);
        }

        public ZipItem plskl(wvmvx item, qejvi save)
        {
            // Both calls on hjsaw run before the item joins the collection.
            igsud info = item.hjsaw;
            info.sfgfv();
            item.hjsaw.qqagq();

            ZipItem zipItem = ycujv.uclpq(item);

            ycujv.amxoe(save);

            // Runs after amxoe, so tllsm receives whatever pviiy holds once the save step has
            // finished.
            item.tllsm(rnyzs.pviiy);

            return zipItem;
        }

        public void iftil(wvmvx item, qejvi save)
        {
            if (item.kbnmp)
            {
                throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
            }

            // cannot delete not empty directory
            if (item.ccnum == ArchiveItemType.Directory && ((fkqqx.ymdoy)item.jhkmf).svxfi > 0)
            {
                throw new ZipException(svqax.pgisr("Directory ('{0}') is not empty.", item.vimyc), ArchiveProblemType.CannotDeleteNotEmptyDirectory, item.vimyc, (string)null);
            }
            
            // When gqmuk is set the method returns here, before removal and before any save.
            if (item.gqmuk) 
            {
                return;
            }

            // The parent is captured before removal, because after jlyal the item may no longer
            // link to it.
            fkqqx.ymdoy parent = item.jhkmf.wdjuw;

            if (ycujv.jlyal(item))
                state = jnduk.usobl;

            // cannot delete root directory
            if (parent.svxfi == 0 && !parent.Item.IsRootDirectory && !parent.Item.edpfu.cglgh)
            {
                parent.Item.edpfu.ngoau();
            }

            ycujv.amxoe(save);
        }

        /// <summary>
        /// Rename specified item to specified name.
        /// </summary>
        /// <param name="item">Item to rename. </param>
        /// <param name="newPath">New path for the item. </param>
        public void ovwpr(ZipItem item, string newPath)
        {
            // cannot save deleted item
            if (item.IsDeleted)
            {
                throw new ZipException("Cannot perform move or rename operation. Item is already deleted.", ArchiveProblemType.InternalError);
            }

            if (item.IsRootDirectory)
            {
                throw new ZipException("Cannot perform move or rename operation. Item is a root directory.", ArchiveProblemType.InternalError);
            }

            // A match on the same item is allowed, so renaming an item to its current path does
            // not throw. The lookup is compared by reference.
            if (ycujv.epymu(newPath) != null && (object)ycujv.epymu(newPath) != (object)item)
            {
                throw new ZipException("Cannot move or rename an item because another item with the same new name already exists.", ArchiveProblemType.FileExists);
            }

            // Runs over the whole subtree before any path is changed, so a too-long descendant
            // path aborts the rename with nothing modified.
            CheckNewPath(item.edpfu, item.edpfu.nvcuf, newPath);

            // guarded changing the path
            wvmvx h = item.edpfu;
            fkqqx.ymdoy parent = h.jhkmf.wdjuw;
            
            // iyjeb and dqxkg bracket the path change of h and its subtree inside the collection.
            ycujv.iyjeb(h);
            if (UpdatePath(h, h.nvcuf, newPath))
            {
                state = jnduk.usobl;
            }
            ycujv.dqxkg(h);

            // Unlike delete, this check does not exclude the root directory.
            if (parent.svxfi == 0 && !parent.Item.edpfu.cglgh)
            {
                parent.Item.edpfu.ngoau();
            }

            // save central directory if required
            if (zevbc.dwyio)
            {
                ycujv.amxoe(qejvi.thrqy);
            }
        }

        /// <summary>
        /// Builds the path each item would get: the new name plus the item's part of nvcuf beyond
        /// the old name. For example, old "docs/", item "docs/a/b.txt" and new "papers/" give
        /// "papers/a/b.txt". The byte count in the item's acmsk encoding must not exceed 65535.
        /// Children reuse the original old and new names.
        /// </summary>
        private void CheckNewPath(wvmvx p_item, string p_oldRelativeName, string p_newFullName)
        {
            string newFullName = p_newFullName;

            // for new names suitable path must be stored                            
            string inArchiveName = newFullName;
            if (p_item.nvcuf.Length > p_oldRelativeName.Length)
            {
                inArchiveName += p_item.nvcuf.Substring(p_oldRelativeName.Length);
            }

            // check maximum path length
            if (p_item.acmsk.GetByteCount(inArchiveName) > 65535)
            {
                throw vgvow.xerpd("New path is too long ('{0}').", inArchiveName);
            }

            fkqqx.ymdoy l_Dir = p_item.jhkmf as fkqqx.ymdoy;
            if (l_Dir != null)
            {
                for (int i = 0; i < l_Dir.svxfi; i++)
                {
                    CheckNewPath(l_Dir[i].Item.edpfu, p_oldRelativeName, p_newFullName);
                }
            }
        }

        /// <summary>
        /// Rewrites fimlu the same way for the item and, recursively, for every child. It returns
        /// true if any directory's mmaww differs from the oxows value read before its path changed,
        /// which makes the caller set state to usobl.
        /// </summary>
        private bool UpdatePath(wvmvx p_item, string p_oldName, string p_newName)
        {
            bool result = false;

            // Captured before fimlu changes, so the comparison below sees the value from before
            // the rename.
            ushort directoryPermissions = p_item.cglgh ? p_item.hjsaw.oxows : (ushort)0;

            // update path
            if (p_item.nvcuf.Length == p_oldName.Length)
                p_item.fimlu = p_newName;
            else
                p_item.fimlu = p_newName + p_item.nvcuf.Substring(p_oldName.Length);

            // any other changes for objects in central directory
            if (p_item.cglgh && directoryPermissions != p_item.mmaww)
                result = true;

            fkqqx.ymdoy dir = p_item.jhkmf as fkqqx.ymdoy;
            if (dir != null)
            {
                for (int i = 0; i < dir.svxfi; i++)
                {
                    if (UpdatePath(dir[i].Item.edpfu, p_oldName, p_newName))
                        result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Marks the archive as changed and notifies the collection of op unless state is already
        /// kbnej. The collection is saved with the given mode in every case.
        /// </summary>
        public void tsdvy(ArchiveOperation op, qejvi save)
        {
            if (state != jnduk.kbnej)
            {
                state = jnduk.qxlmf;

                ycujv.bwsgt(op);
            }

            ycujv.amxoe(save);
        }

        /// <summary>
        /// Must not be called while dwyio is set. Otherwise it writes the central directory when
        /// the collection reports changes (vfhro), else it lets marre write its own data when mmikn
        /// is set.
        /// </summary>
        public void ajlun()
        {
            if (zevbc.dwyio)
            {
                throw new ZipException("Cannot perform operation. ZIP archive should already be saved.", ArchiveProblemType.InternalError);
            }

            if (ycujv.vfhro == true)
            {
                ycujv.amxoe(qejvi.thrqy);
            }
            else if (rnyzs.mmikn)
            {
                rnyzs.oyusi(true);
            }
            // ELSE nothing to save
        }

        // pro uvoleneni
        public void inkke()
        {
            // After this call, any member that uses ycujv or rnyzs throws NullReferenceException.
            ycujv = null;
            rnyzs = null;
        }
    }

    /// <summary>
    /// Holds the ZIP64 end-of-central-directory record. One constructor takes its counts and sizes
    /// from marre for writing; the other parses the record from the stream. otfhv writes it back,
    /// followed by the locator.
    /// </summary>
    internal class sktxy
    {
        private const uint Zip64EocdSignature = 0x06064b50;

        public const long shjsb = 56;

        private readonly marre owner;
        
        private long recordSize;     // size of ZIP64 EOCD without the leading 12 bytes
        private ksrko versionMadeBy;
        private zfgat hostSystem;
        public ksrko kzsgi;
        private uint diskNumber;
        private uint centralDirectoryDiskNumber;
        /// <summary>
        /// autzc and dvfep are entry counts; fuxhl and faswi are the two 64-bit central directory
        /// values taken from marre's dfnso and xujtt.
        /// </summary>
        public long autzc;   // cdir ENTRIES
        public long dvfep; // total number of entries
        public long fuxhl;
        public long faswi;
        public readonly long ejpxo;   // total size of ZIP64 EOCD

        private byte[] extensibleData;

        /// <summary>
        /// A new record gets the fixed 56-byte size, jztgc versions and no extensible data.
        /// </summary>
        public sktxy(marre owner)
        {
            this.owner = owner;
            ejpxo = shjsb;
            recordSize = shjsb - 12;
            versionMadeBy = ksrko.jztgc;
            kzsgi = ksrko.jztgc;
            autzc = owner.dxowl;
            dvfep = owner.tcdyh;
            fuxhl = owner.dfnso;
            faswi = owner.xujtt;

            extensibleData = new byte[0];
        }

        public sktxy(marre owner, long offsetPosition, long endPosition)
        {
            this.owner = owner;

            // read ZIP64 End of central directory record:
            this.owner.zjvih.Seek(offsetPosition, SeekOrigin.Begin);

            long signaturePosition = offsetPosition;
            long lastPosition = endPosition - shjsb;
            // At least 56 bytes must remain between the offset and endPosition; for endPosition
            // 1000 the offset may be at most 944.
            if (offsetPosition > lastPosition)
            {
                throw new ZipException(
                    "Invalid or corrupted ZIP archive.",
                    new ZipException(
                        "Offset in ZIP64 end-of-central-directory record refers to illegal position.",
                        ArchiveProblemType.CorruptedArchive));
            }

            // read signature - scan the field
            if (Zip64EocdSignature != this.owner.zjvih.kbusm())
            {
                // If the signature is not at the stated offset, it is searched for with
                // lastPosition and the distance back to the offset; a negative result means it was
                // not found.
                signaturePosition = this.owner.zjvih.skaxn(Zip64EocdSignature, lastPosition, lastPosition - offsetPosition);
                if (signaturePosition < 0)
                {
                    throw new ZipException(
                        "Invalid or corrupted ZIP archive.",
                        new ZipException(
                            "ZIP archive doesn't contain ZIP64 end-of-central-directory record.",
                            ArchiveProblemType.CorruptedArchive));
                }
            }

            // length if ZIP64 EOCD record (from 'Size of zip64 end of central directory record' to 'file comment')
            recordSize = this.owner.zjvih.zwxvm();
            // The stored size excludes the signature and the size field itself, so it must be at
            // least 44.
            if (recordSize < shjsb - 12)
            {
                throw new ZipException(
                    "Invalid or corrupted ZIP archive.",
                    new ZipException(
                        "Size in ZIP64 end-of-central-directory record is invalid.",
                        ArchiveProblemType.CorruptedArchive));
            }

            // version made by
            versionMadeBy = (ksrko)(ushort)this.owner.zjvih.ReadByte();
            hostSystem = (zfgat)(byte)this.owner.zjvih.ReadByte();

            // version needed to extract
            kzsgi = (ksrko)this.owner.zjvih.adoif();

            // multi-disk number
            diskNumber = this.owner.zjvih.kbusm();
            centralDirectoryDiskNumber = this.owner.zjvih.kbusm();

            // central dir variables
            autzc = this.owner.zjvih.zwxvm();
            dvfep = this.owner.zjvih.zwxvm();
            fuxhl = this.owner.zjvih.zwxvm();
            faswi = this.owner.zjvih.zwxvm();

            // end position of (...) according to record length
            long recordEnd = signaturePosition + recordSize;

            if (recordEnd > endPosition)
            {
                throw new ZipException(
                    "Invalid or corrupted ZIP archive.",
                    new ZipException(
                        "Size in ZIP64 end-of-central-directory record refers beyond the valid position range.",
                        ArchiveProblemType.CorruptedArchive));
            }
            else if (recordEnd == endPosition
                || (recordEnd + 12 == endPosition && recordSize == shjsb - 12))
            {
                // valid endings, no anomaly
                extensibleData = new byte[0];
                ejpxo = shjsb;
                return;
            }
            else if (recordEnd + 12 <= endPosition)
            {
                // anomaly (probably Floating Point field) was detected
                recordEnd += 12;
            }

            ejpxo = recordEnd - signaturePosition;

            // security brake to avoid endless alocation
            if (ejpxo - shjsb > 8388608)
            {
                throw new ZipException(
                    "ZIP64 end-of-central-directory record is too long.",
                    ArchiveProblemType.UnsupportedFeature);
            }

            // recordSize is recomputed from ejpxo, so the value written back matches the bytes
            // actually kept.
            recordSize = ejpxo - 12;
            extensibleData = new byte[ejpxo - shjsb];
            this.owner.zjvih.Read(extensibleData, 0, extensibleData.Length);
        }

        /// <summary>
        /// Requires the stream to be at the offset the locator records. Fields are written in the
        /// same order the reading constructor parses them, then the locator follows at once.
        /// </summary>
        public void otfhv(armjh locRecord)
        {
            long pos = owner.zjvih.Position;
            if (pos != locRecord.zkiyv)
            {
                throw new ZipException("Cannot perform operation. Position within the stream is invalid.", ArchiveProblemType.InternalError);
            }

            // write zip record
            owner.zjvih.wlmwt(Zip64EocdSignature);

            // save ZIP64 EOCD
            long size = recordSize;
            owner.zjvih.mpyuv(size);
            owner.zjvih.WriteByte((byte)(ushort)versionMadeBy);
            owner.zjvih.WriteByte((byte)hostSystem);
            owner.zjvih.dkntz((ushort)kzsgi);
            owner.zjvih.wlmwt(diskNumber);
            owner.zjvih.wlmwt(centralDirectoryDiskNumber);
            owner.zjvih.mpyuv(autzc);
            owner.zjvih.mpyuv(dvfep);
            owner.zjvih.mpyuv(fuxhl);
            owner.zjvih.mpyuv(faswi);

            if (extensibleData.Length > 0)
            {
                owner.zjvih.Write(extensibleData, 0, extensibleData.Length);
            }

            // This check runs after the record bytes are written; when it throws, the locator is
            // not written.
            if (dvfep > 2147483647)
            {
                throw new ZipException("Too many entries in the ZIP archive.", ArchiveProblemType.UnsupportedFeature);
            }

            // update info about location
            locRecord.wxaba();
        }
    } // class

    /// <summary>
    /// ZIP64 locator pointing at the ZIP64 record through zkiyv. Reading it rejects any archive
    /// whose disk number is not 0 or whose disk count is above 1.
    /// </summary>
    internal class armjh
    {
        
        private const uint LocatorSignature = 0x07064b50;

        public const long ymaus = 20;

        private uint diskNumber;
        public long zkiyv;
        private uint totalDisks;

        private readonly marre owner;

        /// <summary>
        /// A new locator reports one disk and disk number 0; zkiyv is set by its user before otfhv.
        /// </summary>
        public armjh(marre owner)
        {
            this.owner = owner;
            totalDisks = 1;
        }

        public armjh(marre owner, long position)
        {
            this.owner = owner;

            // find and read ZIP64 EOCD locator 
            this.owner.zjvih.Seek(position, SeekOrigin.Begin);
            if (LocatorSignature != this.owner.zjvih.kbusm())
            {
                throw new ZipException(
                    "Invalid or corrupted ZIP archive.",
                    new ZipException(
                        "Cannot find ZIP64 end-of-central-directory record.",
                        ArchiveProblemType.CorruptedArchive));
            }

            // read data
            diskNumber = this.owner.zjvih.kbusm();
            zkiyv = this.owner.zjvih.zwxvm();
            totalDisks = this.owner.zjvih.kbusm();

            // Either value means a multi-volume archive, which is rejected right after parsing.
            if (diskNumber > 0 || totalDisks > 1)
            {
                throw new ZipException("Multidisk archives are not supported.", ArchiveProblemType.UnsupportedFeature);
            }
        }

        /// <summary>
        /// Finds whether ZIP64 EOCD locator is stored at the specified position.
        /// </summary>
        /// <param name="owner">Owner of the stream. </param>
        /// <param name="position">Position of the locator. </param>
        /// <returns>Returns true if Zip64EOCD locator was found or false if it wasn't. </returns>
        public static bool nguat(marre owner, long position)
        {
            // A negative position, as a computed offset before the stream start, returns false
            // without seeking.
            if (position < 0)
            {
                return false;
            }

            // go to the begin of locator
            owner.zjvih.Seek(position, SeekOrigin.Begin);

            // if locator found (returns true) else probably not ZIP64 EOCD (returns false)
            return LocatorSignature == owner.zjvih.kbusm();
        }

        /// <summary>
        /// Writes at the current stream position, so it must follow directly after the ZIP64 record
        /// that otfhv has just written.
        /// </summary>
        public void wxaba()
        {
            xbdkj fileStream = owner.zjvih;

            fileStream.wlmwt(LocatorSignature);
            owner.zjvih.wlmwt(diskNumber);
            owner.zjvih.mpyuv(zkiyv);
            owner.zjvih.wlmwt(totalDisks);
        }
    }
}
