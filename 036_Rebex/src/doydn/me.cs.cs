/*
 * Reads ZIP archive items one after another from a readable stream or file and extracts the
 * current item to a file or to a stream, using an options object (ogmgw) built from
 * platform-dependent defaults. The reader llcfl gets its options from ogmgw.bsdiw when it is
 * constructed. Each zuonc call may seek past the previous item's data and then builds the next
 * item from the input into currentItem. Item properties and the extract methods all go through
 * CurrentItem, so they throw until zuonc has returned true. Extraction stacks decryption,
 * length-limiting and decompression streams over the input and records progress in extractState,
 * which later decides whether to rewind or reposition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace doydn
{
    /// <summary>
    /// Options object for extraction. Its only constructor is private, so instances come from zkqok
    /// or bsdiw, and callers change the defaults afterwards through the public setters.
    /// </summary>
    public class ogmgw
    {
        /// <summary>
        /// Static, so every construction reassigns it from bxcsh.efyfg and all instances share the
        /// value last assigned.
        /// </summary>
        internal static Encoding ozlnw;

        private toiaf moveMode;

        private qcrxf linkMode;

        private lsexb restoreDateTime;

        private limce unsupportedFeatureExtractMode;

        private kncjb zip64Mode;

        private int bufferSize;

        private int threadCount;

        private bool checkInvalidChars;

        private bool acceptBackslash;

        private bool restoreFileAttributes;

        private int maxPasswordRetryCount;

        private Encoding passwordEncoding;

        private bool deleteFilesOnError;

        private bool extraOption;

        private bool createDirectoryEntries;

        private yedhg customSetting;

        private bool additionalOption;

        private bool openFlagA;

        private bool openFlagB;

        private string separatorString;

        private char[] separators;

        private char[] invalidChars;

        private char[] invalidPathChars;

        /// <summary>
        /// Forwards to foxoi by casting between nzkje and qcrxf, so the two enum types must keep
        /// matching underlying values. The true flag on Obsolete makes any use of it a compile
        /// error.
        /// </summary>
        [Obsolete("The ActionOnLinks property has been deprecated and will be removed. Use MultiFileLinkMode property instead.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public nzkje zfjru
        {
            get
            {
                return (nzkje)foxoi;
            }
            set
            {
                foxoi = (qcrxf)value;
            }
        }

        public qcrxf foxoi
        {
            get
            {
                return linkMode;
            }
            set
            {
                // Validation runs before the assignment, so a rejected value leaves the previous
                // linkMode in place.
                ngcmc.qvoqk(value, "value");
                linkMode = value;
            }
        }

        public toiaf daxqg
        {
            get
            {
                return moveMode;
            }
            set
            {
                ngcmc.hzavf(value, "value");
                moveMode = value;
            }
        }

        /// <summary>
        /// The getter is true only when taoww equals exactly (lsexb)7. Setting false stores 0, so
        /// reading, then writing back, collapses any other stored value to 0 or 7.
        /// </summary>
        [Obsolete("The RestoreFileDates property has been deprecated and will be removed. Use RestoreDateTime instead.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool wjcbr
        {
            get
            {
                return taoww == (lsexb)7;
            }
            set
            {
                taoww = (value ? ((lsexb)7) : ((lsexb)0));
            }
        }

        /// <summary>
        /// The default comes from zkqok: 0 when vptwm.cwqct or vptwm.djjav is true, otherwise 7.
        /// </summary>
        public lsexb taoww
        {
            get
            {
                return restoreDateTime;
            }
            set
            {
                ktchh.cuduc(value, "value");
                restoreDateTime = value;
            }
        }

        public bool fcxdm
        {
            get
            {
                return restoreFileAttributes;
            }
            set
            {
                restoreFileAttributes = value;
            }
        }

        public int xdkmq
        {
            get
            {
                return maxPasswordRetryCount;
            }
            set
            {
                maxPasswordRetryCount = value;
            }
        }

        public Encoding eksci
        {
            get
            {
                return passwordEncoding;
            }
            set
            {
                passwordEncoding = value;
            }
        }

        public bool taxku
        {
            get
            {
                return deleteFilesOnError;
            }
            set
            {
                deleteFilesOnError = value;
            }
        }

        public limce gqttp
        {
            get
            {
                return unsupportedFeatureExtractMode;
            }
            set
            {
                ktchh.cnqpq(value, "value");
                unsupportedFeatureExtractMode = value;
            }
        }

        public kncjb tybcl
        {
            get
            {
                return zip64Mode;
            }
            set
            {
                ktchh.akulo(value, "value");
                zip64Mode = value;
            }
        }

        /// <summary>
        /// A stored 0 means not yet set, because the constructor never assigns threadCount. The
        /// first get fills it from vptwm.phclz, and that value is not clamped the way the setter
        /// clamps.
        /// </summary>
        public int yqnvp
        {
            get
            {
                if (threadCount == 0)
                {
                    threadCount = vptwm.phclz();
                }
                return threadCount;
            }
            set
            {
                // Clamps to the range 1 to Environment.ProcessorCount. On an 8-processor machine,
                // 0 or -3 becomes 1, and 64 becomes 8.
                threadCount = Math.Max(1, Math.Min(value, Environment.ProcessorCount));
            }
        }

        public int drucl
        {
            get
            {
                return bufferSize;
            }
            set
            {
                // Clamps to the range 65536 to 1048576. For example, 10 becomes 65536, 2000000
                // becomes 1048576, and the constructor's 524288 is kept as it is.
                bufferSize = Math.Max(Math.Min(value, 1048576), 65536);
            }
        }

        public bool zplac
        {
            get
            {
                return extraOption;
            }
            set
            {
                extraOption = value;
            }
        }

        public bool mrzsy
        {
            get
            {
                return createDirectoryEntries;
            }
            set
            {
                createDirectoryEntries = value;
            }
        }

        public yedhg sddbp
        {
            get
            {
                return customSetting;
            }
            set
            {
                customSetting = value;
            }
        }

        public bool pjdns
        {
            get
            {
                return additionalOption;
            }
            set
            {
                additionalOption = value;
            }
        }

        /// <summary>
        /// Set only by the constructor from the wfdtj bit of the open flags.
        /// </summary>
        internal bool zbibr
        {
            get
            {
                return openFlagA;
            }
            private set
            {
                openFlagA = value;
            }
        }

        /// <summary>
        /// Set only by the constructor from the wilyo bit of the open flags.
        /// </summary>
        internal bool nwwnf
        {
            get
            {
                return openFlagB;
            }
            private set
            {
                openFlagB = value;
            }
        }

        /// <summary>
        /// Besides storing the flag, the setter derives pulnw and miegy. When true, both arrays
        /// come from gjjni. When false, pulnw is empty and miegy becomes the same array object as
        /// yhkjo.
        /// </summary>
        internal bool bfvzu
        {
            get
            {
                return checkInvalidChars;
            }
            private set
            {
                checkInvalidChars = value;
                if (value)
                {
                    pulnw = gjjni.jqpnz;
                    miegy = gjjni.hrzqb;
                }
                else
                {
                    pulnw = new char[0];
                    // During construction this runs before qesrd has set yhkjo, so miegy can be
                    // null here until qesrd's setter copies the array in.
                    miegy = yhkjo;
                }
            }
        }

        internal bool qesrd
        {
            get
            {
                return acceptBackslash;
            }
            private set
            {
                acceptBackslash = value;
                if (value)
                {
                    // The first element becomes ungjl. It is a backslash only when vptwm.gxzin is
                    // a backslash, and a forward slash otherwise.
                    if (vptwm.gxzin == '\\')
                    {
                        yhkjo = new char[2] { '\\', '/' };
                    }
                    else
                    {
                        yhkjo = new char[2] { '/', '\\' };
                    }
                }
                else
                {
                    yhkjo = new char[1] { '/' };
                }
                // Keeps miegy aligned with yhkjo when invalid-character checking is off. This is
                // needed because the constructor sets bfvzu before this setter has produced yhkjo.
                if (!bfvzu)
                {
                    miegy = yhkjo;
                }
                // ungjl always holds the first separator, so the order chosen above decides which
                // separator is produced.
                ungjl = yhkjo[0].ToString();
            }
        }

        /// <summary>
        /// Pool of reusable builders shared by cyies and vnmgz. Both lock the stack object itself,
        /// so they can be called from several threads.
        /// </summary>
        private Stack<StringBuilder> builderPool = new Stack<StringBuilder>();

        internal string ungjl
        {
            get
            {
                return separatorString;
            }
            private set
            {
                separatorString = value;
            }
        }

        internal char[] yhkjo
        {
            get
            {
                return separators;
            }
            private set
            {
                separators = value;
            }
        }

        internal char[] pulnw
        {
            get
            {
                return invalidChars;
            }
            private set
            {
                invalidChars = value;
            }
        }

        internal char[] miegy
        {
            get
            {
                return invalidPathChars;
            }
            private set
            {
                invalidPathChars = value;
            }
        }

        /// <summary>
        /// The setters run in this order on purpose: bfvzu must come before qesrd so that qesrd's
        /// setter can fix up miegy. threadCount, zplac, sddbp and pjdns are not assigned and keep
        /// their type defaults.
        /// </summary>
        private ogmgw(qcrxf linkMode, toiaf moveMode, lsexb restoreDateTime, bool restoreFileAttributes, bool createDirectoryEntries, bool deleteFilesOnError, xkxqi openFlags, int maxPasswordRetryCount, Encoding passwordEncoding, limce unsupportedFeatureExtractMode, kncjb zip64Mode)
        {
            // Reassigns the static ozlnw on every construction.
            ozlnw = bxcsh.efyfg(437);
            foxoi = linkMode;
            daxqg = moveMode;
            taoww = restoreDateTime;
            fcxdm = restoreFileAttributes;
            taxku = deleteFilesOnError;
            tybcl = zip64Mode;
            // Goes through the clamping setter. 524288 is already inside the range, so it is
            // stored unchanged.
            drucl = 524288;
            mrzsy = createDirectoryEntries;
            // Each flag bit is tested separately, so any combination of the four bits can be
            // passed in.
            zbibr = (openFlags & xkxqi.wfdtj) != 0;
            nwwnf = (openFlags & xkxqi.wilyo) != 0;
            bfvzu = (openFlags & xkxqi.cnjwz) != 0;
            qesrd = (openFlags & xkxqi.rrizj) != 0;
            xdkmq = maxPasswordRetryCount;
            eksci = passwordEncoding;
            gqttp = unsupportedFeatureExtractMode;
        }

        /// <summary>
        /// Default open flags. wilyo and cnjwz are always set, and rrizj is added when vptwm.gxzin
        /// or vptwm.wgafw is a backslash. So by default zbibr is false, while nwwnf and bfvzu are
        /// true.
        /// </summary>
        internal static xkxqi kqmkp()
        {
            xkxqi flags = xkxqi.wilyo | xkxqi.cnjwz;
            if (vptwm.gxzin == '\\' || vptwm.wgafw == '\\')
            {
                flags |= xkxqi.rrizj;
            }
            return flags;
        }

        internal static ogmgw bsdiw()
        {
            return zkqok(kqmkp());
        }

        /// <summary>
        /// Builds the default options for the given flags. Files are deleted on error, retries are
        /// capped at 5, the password encoding comes from bxcsh.arjeu("windows-1252"), and file
        /// attributes and directory entries are off.
        /// </summary>
        internal static ogmgw zkqok(xkxqi p0)
        {
            lsexb restoreDateTime = ((vptwm.cwqct || vptwm.djjav) ? ((lsexb)0) : ((lsexb)7));
            return new ogmgw(qcrxf.taogp, toiaf.wnrzk, restoreDateTime, restoreFileAttributes: false, createDirectoryEntries: false, deleteFilesOnError: true, p0, 5, bxcsh.arjeu("windows-1252"), limce.zsdbw, kncjb.ppteb);
        }

        /// <summary>
        /// Returns a pooled builder, or a new builder with capacity 256 when the pool is empty.
        /// Callers hand it back through vnmgz.
        /// </summary>
        internal StringBuilder cyies()
        {
            lock (builderPool)
            {
                if (builderPool.Count == 0)
                {
                    return new StringBuilder(256);
                }
                return builderPool.Pop();
            }
        }

        /// <summary>
        /// Setting Length to 0 empties the builder and keeps its capacity, so the next cyies caller
        /// gets an empty builder. Each builder must be returned only once, or two callers could
        /// share it.
        /// </summary>
        internal void vnmgz(StringBuilder p0)
        {
            lock (builderPool)
            {
                p0.Length = 0;
                builderPool.Push(p0);
            }
        }
    }

    /// <summary>
    /// Forward-only reader over an archive. It keeps one current item at a time, and methods that
    /// act on the item take the sync lock.
    /// </summary>
    public class llcfl : IDisposable
    {
        private ohylz input;

        /// <summary>
        /// Null until the first successful zuonc. A false result from zuonc does not clear it.
        /// </summary>
        private vdatl currentItem;

        private ogmgw settings;

        private nslos sync;

        /// <summary>
        /// Allocated on the first copy and reused for every later extraction by this reader.
        /// </summary>
        private byte[] copyBuffer;

        /// <summary>
        /// null means the current item's data is untouched, false means extraction started but did
        /// not finish, and true means it completed. ReadNextCore and ExtractCore decide whether to
        /// seek based on this value.
        /// </summary>
        private bool? extractState;

        private string password;

        /// <summary>
        /// Guards every public item property, so they throw InvalidOperationException before the
        /// first item has been read.
        /// </summary>
        private vdatl CurrentItem
        {
            get
            {
                if (currentItem == null)
                {
                    throw new InvalidOperationException("No item read currently.");
                }
                return currentItem;
            }
        }

        internal ohylz mtoiw => input;

        internal ogmgw dkmkb => settings;

        public string jceil
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        public bool ericw => CurrentItem.ssrnq;

        public gftfi iisfi => CurrentItem.lnuue;

        public wyjom rffcw => CurrentItem.nrltw;

        public bool dnvlg => CurrentItem.nrltw == wyjom.vyyjf;

        public bool mihnt => CurrentItem.nrltw == wyjom.weohj;

        public bool ztkgx => CurrentItem.nrltw == wyjom.qjrvo;

        public string hbvxv => CurrentItem.buusr;

        public string vklln => CurrentItem.rgkae;

        /// <summary>
        /// Returns null unless stdgi is set, instead of exposing an unset fnmsc.
        /// </summary>
        public long? usgbj
        {
            get
            {
                if (!CurrentItem.stdgi)
                {
                    return null;
                }
                return CurrentItem.fnmsc;
            }
        }

        /// <summary>
        /// Returns null unless uvcnr is set. OpenEntryStream needs uvcnr for encrypted and stored
        /// items, so a null here marks items it cannot extract.
        /// </summary>
        public long? kcupv
        {
            get
            {
                if (!CurrentItem.uvcnr)
                {
                    return null;
                }
                return CurrentItem.bmhgp;
            }
        }

        public long? vgtby
        {
            get
            {
                if (!CurrentItem.hvird)
                {
                    return null;
                }
                return CurrentItem.rqprx;
            }
        }

        public lgaka wjvjx => CurrentItem.wcwty;

        public bool pxmib => CurrentItem.pcebz();

        public DateTime? qkhgb => CurrentItem.cctwx;

        public DateTime? sckxl => CurrentItem.pvxmt;

        public DateTime? ubfdi => CurrentItem.hdumv;

        public llcfl(Stream zipStream)
            : this(zipStream, tjwla.uhtia)
        {
        }

        /// <summary>
        /// vptwm.lwqjt runs before any argument check, so it also runs for invalid arguments.
        /// </summary>
        public llcfl(Stream zipStream, tjwla closeMode)
        {
            vptwm.lwqjt();
            if (zipStream == null)
            {
                throw new ArgumentNullException("zipStream", "Stream cannot be null.");
            }
            if (!zipStream.CanRead)
            {
                throw new ArgumentException("Only readable streams are supported.", "zipStream");
            }
            ktchh.gxpqb(closeMode, "closeMode");
            Init(zipStream, closeMode);
        }

        /// <summary>
        /// The path is normalised by hmslw.hewnz before it is opened. The file is shared for
        /// reading only, and the uhtia close mode is used.
        /// </summary>
        public llcfl(string zipFilePath)
        {
            vptwm.lwqjt();
            if (zipFilePath == null)
            {
                throw new ArgumentNullException("zipFilePath", "Path cannot be null.");
            }
            if (zipFilePath.Trim().Length == 0)
            {
                throw new ArgumentException("Path cannot be empty.", "zipFilePath");
            }
            zipFilePath = hmslw.hewnz(zipFilePath);
            Stream zipStream = hmslw.jhtit(zipFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            Init(zipStream, tjwla.uhtia);
        }

        private void Init(Stream stream, tjwla closeMode)
        {
            sync = new nslos();
            settings = ogmgw.bsdiw();
            // ohylz gets true only when closeMode is tjwla.gmwta.
            input = new ohylz(stream, closeMode == tjwla.gmwta);
        }

        /// <summary>
        /// Throws with redos.fttft when the item cannot be extracted, choosing the message by
        /// kzbsm. targetPath is null when the target is a stream.
        /// </summary>
        private void EnsureExtractable(string targetPath)
        {
            if (!CurrentItem.pcebz())
            {
                string reason = (CurrentItem.kzbsm ? "This file uses PKWARE's proprietary encryption algorithm." : "Compression method or encryption method is not supported.");
                throw new xjzsj("File cannot be extracted: " + reason, redos.fttft, vklln, targetPath);
            }
        }

        /// <summary>
        /// Swallows only access and I/O failures, so the exception that triggered the cleanup is
        /// the one the caller sees. Any other exception type still propagates.
        /// </summary>
        private static void TryDeleteFile(string path)
        {
            try
            {
                megrf file = new megrf(path);
                if (file.tmszy)
                {
                    file.kxhtk();
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Checks for a directory before checking for an existing file. A null result tells the
        /// caller to rethrow the original exception unchanged.
        /// </summary>
        private static xjzsj CreateTargetException(Exception innerException, string itemPath, string targetPath)
        {
            if (hmslw.mviow(targetPath))
            {
                return new xjzsj(ltdhf.pmjjy("Target path refers to a directory but file path was expected ('{0}').", targetPath), innerException, redos.qtksf, itemPath, targetPath);
            }
            if (hmslw.kdrmi(targetPath))
            {
                return new xjzsj(ltdhf.pmjjy("Target file already exists ('{0}').", targetPath), innerException, redos.goznf, itemPath, targetPath);
            }
            return null;
        }

        /// <summary>
        /// For an encrypted item, p0 is dropped and a wrong-password error with redos.wzaxb is
        /// reported. Otherwise p0 becomes an inner redos.squlq exception under a generic
        /// corrupted-archive message.
        /// </summary>
        internal static xjzsj wgyat(string p0, Exception p1, vdatl p2, string p3)
        {
            if (p2.ssrnq)
            {
                return new xjzsj("Specified password is incorrect or encrypted data is corrupted.", p1, redos.wzaxb, p2.rgkae, p3);
            }
            return new xjzsj("Invalid or corrupted ZIP archive.", new xjzsj(p0, p1, redos.squlq, p2.rgkae, p3));
        }

        /// <summary>
        /// Returns false when no further item header is found. The item properties are valid only
        /// after a true result.
        /// </summary>
        public bool zuonc()
        {
            input.zwkay();
            return ReadNextCore();
        }

        private bool ReadNextCore()
        {
            using (sync.gmhnw())
            {
                // When the previous item was not fully extracted, the input is seekable and bmhgp
                // is positive, this jumps to xnuho so the next header is read after that item's
                // data. After a completed extraction, reading continues from the current position.
                if (!extractState.GetValueOrDefault() && ((Stream)input).CanSeek && currentItem != null && currentItem.bmhgp > 0)
                {
                    ((Stream)input).Position = currentItem.xnuho;
                }
                extractState = null;
                // ngsgm searches for either of the two values. A new item is built only when the
                // first one is found, and finding the second one or neither ends reading.
                if (!input.ngsgm(67324752u, 33639248u, out var result))
                {
                    return false;
                }
                if (result != 67324752)
                {
                    return false;
                }
                currentItem = new vdatl(this, input);
                return true;
            }
        }

        public void ueraz(string p0)
        {
            qdbgz(p0, jvimu.pjxla);
        }

        /// <summary>
        /// Checks run in order: input state, the path, the action value, then the item kind.
        /// Directories get a separate message that points to another API. The password used is
        /// jceil as it is at the time of the call.
        /// </summary>
        public void qdbgz(string p0, jvimu p1)
        {
            input.zwkay();
            if (p0 == null)
            {
                throw new ArgumentNullException("targetFilePath", "Path cannot be null.");
            }
            if (p0.Trim().Length == 0)
            {
                throw new ArgumentException("Path cannot be empty.", "targetFilePath");
            }
            ktchh.rzhxg(p1, "defaultActionOnExistingFiles");
            if (mihnt)
            {
                throw new InvalidOperationException(ltdhf.pmjjy("Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.", vklln));
            }
            if (!dnvlg)
            {
                throw new InvalidOperationException(ltdhf.pmjjy("Cannot extract item other than file to a file ('{0}').", vklln));
            }
            string targetPath = hmslw.hewnz(p0);
            EnsureExtractable(targetPath);
            ExtractToFileCore(targetPath, p1, jceil);
        }

        /// <summary>
        /// Maps the action to a file mode. Some actions may return without writing anything, and in
        /// that case extractState stays unchanged.
        /// </summary>
        private void ExtractToFileCore(string targetPath, jvimu action, string itemPassword)
        {
            using (sync.gmhnw())
            {
                FileMode mode;
                switch (action)
                {
                    case jvimu.pjxla:
                    case jvimu.tjbth:
                    case jvimu.hennb:
                        // CreateNew makes an existing target raise an IOException, which the open
                        // loop below turns into a skip, a rename or an error depending on the
                        // action.
                        mode = FileMode.CreateNew;
                        break;
                    case jvimu.ckoda:
                        mode = FileMode.Create;
                        break;
                    case jvimu.zwohq:
                    case jvimu.tbjsl:
                    case jvimu.vedbd:
                        {
                            megrf existingFile = new megrf(targetPath);
                            // The three conditional actions apply only when the target already
                            // exists. Otherwise the target is created or overwritten.
                            if (existingFile.bbhpu)
                            {
                                switch (action)
                                {
                                    case jvimu.vedbd:
                                        // Skips only when hvird is set and both the length and
                                        // vgtby match the existing file. A null usgbj never
                                        // matches.
                                        if (CurrentItem.hvird && usgbj == existingFile.maqfq && vgtby == existingFile.luddm())
                                        {
                                            return;
                                        }
                                        break;
                                    case jvimu.tbjsl:
                                        {
                                            long? itemLength = usgbj;
                                            long fileLength = existingFile.maqfq;
                                            // Skips when the length is known and equals the
                                            // existing file's length. For example, 1200 against
                                            // 1200 returns, and 1200 against 900 overwrites.
                                            if (itemLength.GetValueOrDefault() == fileLength && itemLength.HasValue)
                                            {
                                                return;
                                            }
                                            break;
                                        }
                                    case jvimu.zwohq:
                                        {
                                            int? comparison = vptwm.ottuk(qkhgb, existingFile.ynbqg);
                                            int zero = 0;
                                            // Skips when vptwm.ottuk returns zero or a negative
                                            // number, and overwrites when it returns a positive
                                            // number. A null result means the file is overwritten.
                                            if (comparison.GetValueOrDefault() <= zero && comparison.HasValue)
                                            {
                                                return;
                                            }
                                            break;
                                        }
                                }
                            }
                            mode = FileMode.Create;
                            break;
                        }
                    default:
                        throw new xjzsj("Invalid ActionOnExistingFiles value.", redos.knsti);
                }
                Stream stream;
                // Creates the parent directory when it is missing, then opens the target. The loop
                // repeats only for the rename case.
                while (true)
                {
                    try
                    {
                        string directoryName = Path.GetDirectoryName(targetPath);
                        if (!hmslw.mviow(directoryName))
                        {
                            hmslw.xxhid(directoryName);
                        }
                        stream = hmslw.jhtit(targetPath, mode, FileAccess.Write, FileShare.Read);
                        break;
                    }
                    catch (UnauthorizedAccessException accessException)
                    {
                        xjzsj targetException = CreateTargetException(accessException, CurrentItem.rgkae, targetPath);
                        if (targetException != null)
                        {
                            throw targetException;
                        }
                        throw;
                    }
                    catch (IOException ioException)
                    {
                        // With tjbth, an existing target ends the call without extracting.
                        if (action == jvimu.tjbth && hmslw.kdrmi(targetPath))
                        {
                            return;
                        }
                        if (action == jvimu.hennb && hmslw.kdrmi(targetPath))
                        {
                            string fileName = Path.GetFileName(targetPath);
                            // Keeps the directory part and replaces only the file name. For
                            // example, for "out/a.txt" the prefix "out/" is joined with
                            // hmslw.jitjj("a.txt"), and opening is tried again.
                            targetPath = targetPath.Substring(0, targetPath.Length - fileName.Length) + hmslw.jitjj(fileName);
                            continue;
                        }
                        xjzsj targetException = CreateTargetException(ioException, CurrentItem.rgkae, targetPath);
                        if (targetException != null)
                        {
                            throw targetException;
                        }
                        throw;
                    }
                }
                try
                {
                    try
                    {
                        ExtractCore(stream, targetPath, itemPassword);
                    }
                    finally
                    {
                        // The target is closed before the catch blocks run, so TryDeleteFile can
                        // remove it.
                        stream.Close();
                    }
                }
                catch (xjzsj extractException)
                {
                    // A wrong-password failure deletes the partly written file even when taxku is
                    // false. Other errors delete it only when taxku is true.
                    if (extractException.zkapv == redos.wzaxb || settings.taxku)
                    {
                        TryDeleteFile(targetPath);
                    }
                    throw;
                }
                catch
                {
                    if (settings.taxku)
                    {
                        TryDeleteFile(targetPath);
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// The caller owns the output stream; only data is written to it here. EnsureExtractable
        /// gets null because there is no target path.
        /// </summary>
        public void davzo(Stream p0)
        {
            input.zwkay();
            if (p0 == null)
            {
                throw new ArgumentNullException("outputStream", "Stream cannot be null.");
            }
            if (!p0.CanWrite)
            {
                throw new InvalidOperationException("Output stream is not opened for writing.");
            }
            if (mihnt)
            {
                throw new InvalidOperationException(ltdhf.pmjjy("Cannot extract directory to a stream ('{0}'). Use the ZipArchive.Extract method instead.", vklln));
            }
            if (!dnvlg)
            {
                throw new InvalidOperationException(ltdhf.pmjjy("Cannot extract item other than file to a stream ('{0}').", vklln));
            }
            EnsureExtractable(null);
            ExtractToStreamCore(p0, jceil);
        }

        private void ExtractToStreamCore(Stream output, string itemPassword)
        {
            using (sync.gmhnw())
            {
                ExtractCore(output, null, itemPassword);
            }
        }

        /// <summary>
        /// When the item was already touched, a seekable input is rewound to hpirb so it can be
        /// extracted again. A non-seekable input throws, with the message depending on whether the
        /// earlier extraction finished.
        /// </summary>
        private void ExtractCore(Stream output, string targetPath, string itemPassword)
        {
            if (extractState.HasValue)
            {
                if (((Stream)input).CanSeek)
                {
                    ((Stream)input).Position = currentItem.hpirb;
                }
                else
                {
                    if (extractState == true)
                    {
                        throw new InvalidOperationException("Cannot extract file. The file was already extracted.");
                    }
                    throw new InvalidOperationException("Cannot extract file. Some data were already read.");
                }
            }
            // Set before copying so that a failure part-way leaves false, which ReadNextCore
            // treats as not fully read.
            extractState = false;
            using (Stream inputStream = OpenEntryStream(targetPath, itemPassword))
            {
                CopyStream(inputStream, output);
            }
            // Reached only after the entry stream has been fully copied and disposed without
            // error.
            extractState = true;
        }

        /// <summary>
        /// Builds the entry stream from inside to outside: raw input, then decryption or a length
        /// limit, then decompression, then bqitp.
        /// </summary>
        private Stream OpenEntryStream(string targetPath, string itemPassword)
        {
            // leaveOpen keeps the archive input open when the entry stream chain is disposed.
            knemu rawStream = new knemu(input, leaveOpen: true);
            Stream stream2;
            bool flag = true;
            if (CurrentItem.ssrnq)
            {
                // Encrypted items need uvcnr and a non-null password before any decryption stream
                // is created.
                if (!CurrentItem.uvcnr)
                {
                    throw new xjzsj("Data descriptor is not supported for encrypted item.", redos.fttft);
                }
                if (itemPassword == null)
                {
                    throw new xjzsj("Password required.", redos.wzaxb, CurrentItem.rgkae, targetPath);
                }
                try
                {
                    byte[] passwordKey = settings.eksci.GetBytes(itemPassword);
                    switch (CurrentItem.lnuue)
                    {
                        case gftfi.timdi:
                            {
                                // When zpnid is set, the low 16 bits of vqwkg are moved into the
                                // upper half. For example, 0x1234 becomes 0x12340000. Otherwise
                                // rqprx is passed.
                                uint managedCrc = (CurrentItem.zpnid ? ((CurrentItem.vqwkg << 16) & 0xFFFF0000u) : CurrentItem.rqprx);
                                stream2 = new vxstv(rawStream, drrnj.bkjkh, passwordKey, CurrentItem.bmhgp, managedCrc);
                                break;
                            }
                        case gftfi.hmdda:
                        case gftfi.skrbt:
                        case gftfi.zphvh:
                            if (CurrentItem.lgroz.jjlkr != null)
                            {
                                // flag is true only when ypjga equals 1. It stays true for every
                                // other path and is handed to bqitp.
                                flag = CurrentItem.lgroz.jjlkr.ypjga == 1;
                                stream2 = new iaqtq(rawStream, drrnj.bkjkh, CurrentItem.lnuue, passwordKey, CurrentItem.bmhgp);
                                break;
                            }
                            throw new xjzsj("Cannot perform operation. No encryption extra field.", redos.knsti);
                        default:
                            throw new xjzsj("Cannot perform operation. Unsupported encryption algorithm.", redos.knsti);
                    }
                }
                catch (System.Security.Cryptography.CryptographicException cryptoException)
                {
                    // Cryptographic failures while setting up the decryption stream are turned
                    // into the reader's own exception through wgyat.
                    throw wgyat("Specified password is incorrect or encrypted data is corrupted.", cryptoException, CurrentItem, targetPath);
                }
            }
            else if (CurrentItem.uvcnr)
            {
                // An unencrypted item with a known length is limited to bmhgp bytes.
                stream2 = new ktwlv(rawStream, CurrentItem.bmhgp);
            }
            else
            {
                stream2 = rawStream;
            }
            switch (CurrentItem.wcwty)
            {
                case lgaka.xyddb:
                    // Items stored without compression also need uvcnr. Otherwise the end of their
                    // data would not be known.
                    if (!CurrentItem.uvcnr)
                    {
                        throw new xjzsj("Data descriptor is not supported for uncompressed item.", redos.fttft);
                    }
                    break;
                case lgaka.nijjf:
                case lgaka.rnqis:
                    stream2 = new bfqsi(stream2, drrnj.bkjkh, seuiq.vviyg, CurrentItem.wcwty);
                    break;
                default:
                    throw new xjzsj("Cannot perform operation. Unsupported compression method.", redos.knsti);
            }
            // bqitp receives the reader, the full stream chain, the raw stream, flag, the item and
            // the target path.
            return new bqitp(this, new knemu(stream2), rawStream, flag, CurrentItem, targetPath);
        }

        /// <summary>
        /// Copies in chunks of up to 49152 bytes until Read returns zero or less. The destination
        /// is neither flushed nor closed here.
        /// </summary>
        private void CopyStream(Stream source, Stream destination)
        {
            if (copyBuffer == null)
            {
                copyBuffer = new byte[49152];
            }
            while (true)
            {
                int num = source.Read(copyBuffer, 0, copyBuffer.Length);
                if (num <= 0)
                {
                    break;
                }
                destination.Write(copyBuffer, 0, num);
            }
        }

        /// <summary>
        /// Closes the archive input only when p0 is true. Whether the underlying stream is closed
        /// depends on the close mode passed to ohylz.
        /// </summary>
        protected void tfsbl(bool p0)
        {
            if (p0)
            {
                ((kbmch)input).Close();
            }
        }

        /// <summary>
        /// Public close method. It closes the input and suppresses finalization.
        /// </summary>
        public void ikgwy()
        {
            tfsbl(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Explicit interface implementation, so Dispose is reachable only through IDisposable,
        /// such as in a using statement. It forwards to ikgwy.
        /// </summary>
        void IDisposable.Dispose()
        {
            ikgwy();
        }
    }
}
