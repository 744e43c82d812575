/*
 * Holds the storage for one opened ZIP archive. The constructor builds the item collection qrecw
 * and the end-of-central-directory reader jjppn, then may read every central directory header into
 * qrecw and check the archive start. Later methods create, delete and rename items through qrecw
 * and commit each change with a fotqu value. directoryState becomes ipndf when a delete or rename
 * reports a change, and xbkxx calls qrecw.eaxsg and sets it to nxvdg only when it is not already
 * nxvdg. iscsj clears qrecw and jjppn, after which no member that uses them may be called.
 */
using System.IO;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;

namespace sjqkt
{
    internal class bkoip
    {
        public readonly ZipArchive azkzh;
        public ionkq jjppn;
        public oihxa qrecw;
        private scvwc directoryState;

        public ojrzm pnxvp { get { return azkzh.bfhlb; } }

        public scvwc qwaqn { get { return directoryState; } }

        /// <summary>
        /// Creates ZIP archive storage. If parameter 'readItems' is false, all items are read from the central directory and the items collection is initialized.
        /// </summary>
        public bkoip(ZipArchive file, bool readItems)
        {
            this.azkzh = file;
            // qrecw is created before jjppn, so it already exists while ionkq is being built from
            // this instance.
            qrecw = new oihxa(this);
            jjppn = new ionkq(this, readItems);
            if (jjppn.nkncd)
            {
                azkzh.uoqpg();
            }
            azkzh.axfav(LogLevel.Debug, "EOCD read (zip-start={0}; EOCD-pos={1}; zip-end={2}; stream-len={3}).", jjppn.aamli, jjppn.tblta, jjppn.ytjix, pnxvp.Length);

            if (!readItems)
            {
                // read items
                int itemCount = 0;
                // Every header read here gets the same limit, the offset mespf.
                long itemEnd = jjppn.mespf;
                pnxvp.Seek(jjppn.mxvnl, SeekOrigin.Begin);
                // 46 bytes is the fixed size of a central directory header in the ZIP format. For
                // example, with mxvnl 1000 and mespf 1100, a header is read at 1000 (1046 <=
                // 1100), but one starting at 1060 is not (1106 > 1100).
                while (pnxvp.Position + 46 <= jjppn.mespf)
                {
                    const uint CENTRAL_HEADER_SIGNATURE = 0x02014B50;   // "PK\x01\x02"
                    if (pnxvp.tgpya() != CENTRAL_HEADER_SIGNATURE)
                    {
                        // A wrong signature ends reading without an error of its own; any
                        // shortfall is then caught by the count check below.
                        break;
                    }

                    // read item
                    pmhxj item = new pmhxj(this, itemEnd);

                    // include item
                    qrecw.jgppb(item);
                    itemCount++;

                    // log it
                    if (azkzh.qkfdc(LogLevel.Info))
                    {
                        azkzh.axfav(LogLevel.Info, " - item read: [{0}] {1}", item.tcoeb, azkzh.ktynr(item.xnugv));
                        if (azkzh.qkfdc(LogLevel.Debug))
                        {
                            azkzh.axfav(LogLevel.Debug, " * {0}", item.homod());
                        }
                    }
                    if ((item.lykwk != null) && (item.lykwk.tdpxz > 0))
                    {
                        azkzh.shlam(LogLevel.Debug, " * extra fields:", item.lykwk.pdnrt(), 0, item.lykwk.tdpxz);
                    }
                    else
                    {
                        azkzh.heidl(LogLevel.Debug, " * no extra fields.");
                    }
                }
                azkzh.axfav(LogLevel.Info, "{0} items read in total.", itemCount);

                // The number of headers read must equal jjppn.taelz. On a mismatch jjppn.mtass
                // runs first, then an exception is thrown with a CorruptedArchive cause.
                if (itemCount != jjppn.taelz)
                {
                    jjppn.mtass();
                    throw new ZipException(
                            "Invalid or corrupted ZIP archive.",
                            new ZipException(
                                "Number of files within the ZIP archive doesn't correspond to the value specified in the ZIP archive header.",
                                ArchiveProblemType.CorruptedArchive)
                        );
                }
            }

            // do we needed to save an empty ZIP archive?
            if (!azkzh.IsReadOnly && !readItems)
            {
                // For writable archives whose items were read here, the start is checked when
                // there are no items but mxvnl is not 0, or when the first item's ajtrx is not 0.
                if (jjppn.taelz == 0)
                {
                    if (jjppn.mxvnl != 0)
                    {
                        VerifyArchiveStart();
                    }
                }
                else if (qrecw[0].ajtrx != 0)
                {
                    VerifyArchiveStart();
                }
            }

            qrecw.jrdfp();
        }

        private void VerifyArchiveStart()
        {
            // An empty stream is accepted without calling uoqpg. Otherwise the first four bytes
            // must equal the local header signature, or uoqpg is called.
            if (pnxvp.Length == 0)
            {
                return;
            }
            pnxvp.Seek(0, SeekOrigin.Begin);
            const uint HEADER_SIGNATURE = 0x04034B50;    // "PK\x03\x04"
            if (HEADER_SIGNATURE != pnxvp.tgpya())
            {
                azkzh.uoqpg();
            }
        }

        public pmhxj tmeij(string path, kiofh state)
        {
            return pmhxj.hqrdf(this, path, state);
        }

        public ZipItem kvwzo(string path, kiofh state, fotqu commit)
        {
            // init a directory item

            // create ZIP item (optionally as part of a batch operation)
            pmhxj item = pmhxj.omvpa(this, path, state);
            // jgppb returns the public ZipItem for the new directory, and the commit follows in
            // the same call.
            ZipItem publicItem = qrecw.jgppb(item);
            qrecw.cgigp(commit);
            return publicItem;
        }

        public pmhxj yotvv(string path, lvmjt fileTime, kiofh state, CompressionMethod method, ehuzi encryptionType, dznbw extraFieldBlock, FileAttributes fileAttributes)
        {
            // When bwpvh is set, the central directory is brought up to date and committed before
            // the new item is created.
            if (azkzh.bwpvh)
            {
                xbkxx(ArchiveOperation.Add, fotqu.mgtwu);
            }
            return pmhxj.cptro(this, path, fileTime, method, state, encryptionType, extraFieldBlock, fileAttributes);
        }

        public ZipItem vsgfd(pmhxj item, fotqu commit)
        {
            // obtain zip-info and header for item
            item.rajgo.qqmvk();
            // The item's rajgo runs qqmvk and then blebu before the item is added to qrecw.
            item.rajgo.blebu();

            // create and store a zip item (optionally as part of a batch operation)
            ZipItem publicItem = qrecw.jgppb(item);
            qrecw.cgigp(commit);

            // refresh Length
            item.aszfq(jjppn.mxvnl);

            return publicItem;
        }

        public void ujkkg(pmhxj item, fotqu commit)
        {
            // check
            if (item.dqbie)
            {
                throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
            }
            // A directory can be deleted only when its child count bgjot is 0.
            if (item.tcoeb == ArchiveItemType.Directory && ((uyool.noncb)item.euuvy).bgjot > 0)
            {
                throw new ZipException(okgsh.hbwtj("Directory ('{0}') is not empty.", item.sviof), ArchiveProblemType.CannotDeleteNotEmptyDirectory, item.sviof, null);
            }
            // An item no longer in the collection is a quiet no-op rather than an error.
            if (item.bobgg)
            {
                // the item is not associated with the collection, i.e. collection doesn't contain the item (could be deleted by a wildcard Delete method).
                // We can allow this to don't break eventual user:
                // foreach (ZipItem i in Items) { i.Delete(); }
                return;
            }

            // create info
            uyool.noncb collectionsDirectory = item.euuvy.dthsn;

            // perform & commit operation
            if (qrecw.rzwkz(item))
            {
                directoryState = scvwc.ipndf;
            }

            // Don't Add directory entry to ZIP archive, if directory has no children, and user explicitly hasn't created it with Zip.CreateDirectory() method.
            if ((collectionsDirectory.bgjot == 0) && (!collectionsDirectory.Item.IsRootDirectory) && (!collectionsDirectory.Item.jrlzm.bzjug))
            {
                // Delete directory entry from Items Collection.
                collectionsDirectory.Item.jrlzm.tramy();
            }

            qrecw.cgigp(commit);
        }

        public void dfqjy(ZipItem item, string name)
        {
            // check
            if (item.IsDeleted)
            {
                throw new ZipException("Cannot perform move or rename operation. Item is already deleted.", ArchiveProblemType.InternalError);
            }
            if (item.IsRootDirectory)
            {
                throw new ZipException("Cannot perform move or rename operation. Item is a root directory.", ArchiveProblemType.InternalError);
            }
            // A clash only counts when the existing item is a different one, so renaming an item
            // to its current name passes.
            if (qrecw.vdhds(name) != null && qrecw.vdhds(name) != item)
            {
                throw new ZipException("Cannot move or rename an item because another item with the same new name already exists.", ArchiveProblemType.FileExists);
            }

            // write-check the new name
            CheckPathLengths(item.jrlzm, item.jrlzm.fjqbz, name);

            // create info
            pmhxj zipInfo = item.jrlzm;
            uyool.noncb collectionsDirectory = zipInfo.euuvy.dthsn;

            // perform & commit operation
            qrecw.zfooa(zipInfo);
            // RenamePaths runs between qrecw.zfooa and qrecw.hyjxv.
            if (RenamePaths(zipInfo, zipInfo.fjqbz, name))
            {
                directoryState = scvwc.ipndf;
            }
            qrecw.hyjxv(zipInfo);

            // Don't Add directory entry to ZIP archive, if directory has no children, and user explicitly hasn't created it with Zip.CreateDirectory() method.
            if ((collectionsDirectory.bgjot == 0) && (!collectionsDirectory.Item.jrlzm.bzjug))
            {
                // Delete directory entry from Items Collection.
                collectionsDirectory.Item.jrlzm.tramy();
            }

            // The rename is committed immediately only when bwpvh is set.
            if (azkzh.bwpvh)
            {
                qrecw.cgigp(fotqu.jqhbg);
            }
        }

        private void CheckPathLengths(pmhxj item, string fromPath, string toPath)
        {
            // Swaps the fromPath prefix of each path for toPath. For example, "a/x.txt" moved from
            // "a/" to "b/c/" becomes "b/c/x.txt".
            string newPath = toPath;
            if (item.fjqbz.Length > fromPath.Length)
            {
                newPath += item.fjqbz.Substring(fromPath.Length);
            }
            // The ZIP name length field is 16 bits, so the encoded name may be at most 65535 bytes
            // in the item's own encoding hlopu.
            if (item.hlopu.GetByteCount(newPath) > 65535)
            {
                throw nfjsr.eypzp("New path is too long ('{0}').", newPath);
            }

            uyool.noncb directory = item.euuvy as uyool.noncb;
            if (directory != null)
            {
                for (int i = 0; i < directory.bgjot; i++)
                {
                    CheckPathLengths(directory[i].Item.jrlzm, fromPath, toPath);
                }
            }
        }

        private bool RenamePaths(pmhxj item, string fromPath, string toPath)
        {
            bool needsUpdate = false;
            // The code lixan is kept only for items with bzjug set, so it can be compared with
            // dyfkk after the rename.
            ushort originalCode = item.bzjug ? item.rajgo.lixan : (ushort)0;

            if (item.fjqbz.Length == fromPath.Length)
            {
                item.xnugv = toPath;
            }
            else
            {
                item.xnugv = toPath + item.fjqbz.Substring(fromPath.Length);
            }

            if (item.bzjug && (originalCode != item.dyfkk))
            {
                needsUpdate = true;
            }

            uyool.noncb directory = item.euuvy as uyool.noncb;
            if (directory != null)
            {
                for (int i = 0; i < directory.bgjot; i++)
                {
                    // Every child is renamed even after one has already asked for an update.
                    if (RenamePaths(directory[i].Item.jrlzm, fromPath, toPath))
                    {
                        needsUpdate = true;
                    }
                }
            }

            return needsUpdate;
        }

        public void xbkxx(ArchiveOperation operation, fotqu action)
        {
            // update CD
            if (directoryState != scvwc.nxvdg)
            {
                // Repeated calls rewrite the central directory only once until a delete or rename
                // sets ipndf again; the commit runs every time.
                directoryState = scvwc.nxvdg;
                qrecw.eaxsg(operation);
            }

            // commit operation
            qrecw.cgigp(action);
        }

        public void idmni()
        {
            // Callable only while bwpvh is clear.
            if (azkzh.bwpvh)
            {
                throw new ZipException("Cannot perform operation. ZIP archive should already be saved.", ArchiveProblemType.InternalError);
            }

            // if there is an open write-stream, just clean-up and exit.
            if (qrecw.wsvge)
            {
                // With an open write stream, the pending work is committed and jjppn is not
                // touched.
                qrecw.cgigp(fotqu.jqhbg);
                return;
            }

            if (jjppn.tdlpt)
            {
                jjppn.wcnfc(true);
            }
        }

        public void iscsj()
        {
            // close all items
            qrecw = null;

            // close eocd
            jjppn = null;
        }
    }
}
