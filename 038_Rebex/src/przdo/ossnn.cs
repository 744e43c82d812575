/*
 * Runs a batch upload, download, delete or listing between the local file system and a remote side
 * that subclasses supply through the abstract members. hapmq is the entry point: it stores the
 * options, picks the separator set for each side, checks the source root and target path, and then
 * has Traverse walk the source tree depth-first, using cflat as a stack and collecting nodes into
 * qglpf in post-order. Process then walks qglpf backwards, so each directory is created before its
 * contents, and transfers files and deletes sources or emptied directories as the mode asks;
 * Listing only refreshes the collected items. Every problem goes through odbww or ptneh, which
 * build a ggkts for the subclass's xthwe handler and either return its chosen action (skip, retry,
 * rename, overwrite, resume and others) or throw. Progress lives in the shared magrc object: each
 * step updates its current item, paths and counters, and kmnhk turns them into events.
 */
using vjist = Rebex.IO.FileSetMatchMode;
using System;
using System.Collections.Generic;
using ffmtn = Rebex.IO.FileSystemItem;

namespace przdo
{
    internal abstract class ossnn
    {
        /// <summary>
        /// Shared state of the running batch, created anew by every hapmq call. It holds the
        /// action, the direction flags, the current item with its remote path (wptwf) and local
        /// path (zwnex), and the byte and item counters that traversal, processing and deletion
        /// update.
        /// </summary>
        protected liyaf magrc;
        
        /// <summary>
        /// Separators of the source side: primary then alternate, or only one entry when both are
        /// the same character. hapmq fills this before any path is handled.
        /// </summary>
        protected char[] jhcal;
        /// <summary>
        /// Separators of the target side, built the same way as jhcal.
        /// </summary>
        protected char[] vlluq;

        /// <summary>
        /// Root of the batch. tkvbf holds the source root path, rewritten to its normalized form in
        /// AddSourceRoot, and jspey holds the target path that hapmq derives for it.
        /// </summary>
        private wcuae root;
        /// <summary>
        /// Target directory as passed to hapmq, replaced by its normalized form in CheckTargetPath.
        /// </summary>
        private string targetPath;
        private hxjlm transferMethod;
        private mmvbw moveMode;
        private idlxt symlinkMode;
        private knkkz overwriteMode;
        /// <summary>
        /// Index into qglpf of the node that Process is handling. SkipSubtree moves it, and xtuws
        /// reads it.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// Separator pair per side. Whether a pair comes from xrpcj or from iaeer/sidet depends on
        /// zpvjm and is decided in hapmq.
        /// </summary>
        private char sourceSeparator;
        private char sourceAltSeparator;
        private char targetSeparator;
        private char targetAltSeparator;

        protected abstract bool hwvpp { get; }
        /// <summary>
        /// Primary and alternate separators of the remote side. hapmq assigns them to the target
        /// when the local side is the source, and to the source otherwise.
        /// </summary>
        protected abstract char iaeer { get; }
        protected abstract char sidet { get; }
        /// <summary>
        /// Characters that make a name invalid on the remote side. yvaml and ptneh use this set
        /// when the local side is the source, and gnxaf otherwise.
        /// </summary>
        protected abstract char[] oubhp { get; }

        /// <summary>
        /// Normalizes a remote path. NormalizePath hands remote-side paths to it and applies its
        /// own rules only to local paths.
        /// </summary>
        protected abstract string bszwz(string path);
        /// <summary>
        /// Detailed remote lookup. GetItem uses it when detail is requested and hwvpp is set, and
        /// ResolveLink uses it to learn what a remote link points to.
        /// </summary>
        protected abstract terlp cfokg(string path, bool detailed, terlp hint);
        /// <summary>
        /// Plain remote lookup. GetItem returns its result as is, and RefreshItems treats null as
        /// an item that no longer exists.
        /// </summary>
        protected abstract terlp rpowp(string path, terlp hint);
        /// <summary>
        /// Remote counterpart of ListLocalDirectory. With addItems it must push the children onto
        /// cflat, because Expand trims cflat back when listing fails. Without addItems only the
        /// returned count matters, and zero lets DeleteItem remove the directory.
        /// </summary>
        protected abstract int dkqtj(oouxk node, bool addItems);
        /// <summary>
        /// When this returns false, odbww throws the wrapped error at once instead of consulting
        /// the handler.
        /// </summary>
        protected abstract bool cpidk();
        protected abstract Exception gemnl(string message);
        protected abstract Exception uyjwg(string message, Exception inner, ahiok kind);
        /// <summary>
        /// Creates a remote directory. CreateDirectory calls it with magrc.wptwf when the local
        /// side is the source.
        /// </summary>
        protected abstract void yfpih(string path);
        /// <summary>
        /// Whole-file copies from local to remote (drtra) and from remote to local (aqcsq). The
        /// overwrite flag is passed to both of them.
        /// </summary>
        protected abstract long drtra(terlp source, terlp target, string sourcePath, string destinationPath, bool overwrite);
        /// <summary>
        /// Partial copies starting at an offset, used for rewrite (offset 0) and resume (offset
        /// equal to the target length). pnznp is used when the local side is the source, bkhso
        /// otherwise.
        /// </summary>
        protected abstract long pnznp(terlp source, terlp target, string sourcePath, string destinationPath, long offset, long length);
        protected abstract long aqcsq(terlp source, terlp target, string sourcePath, string destinationPath, bool overwrite);
        protected abstract long bkhso(terlp source, terlp target, string sourcePath, string destinationPath, long offset, long length);
        protected abstract void ylbbl(terlp item, string path);
        /// <summary>
        /// Called at the top of every loop step in traversal, processing, copying and deletion
        /// retries, before that step does any work.
        /// </summary>
        protected abstract void aiewp();
        /// <summary>
        /// Receives each error before the handler sees it. A non-null result is thrown immediately
        /// by ptneh; null lets ptneh go on and ask the handler.
        /// </summary>
        protected abstract Exception uwxit(Exception error);

        /// <summary>
        /// Hands a problem to the handler. The choice must be left in args.hrsvd, plus a new name
        /// in args.eafme for a rename, and ptneh validates both against the allowed set.
        /// </summary>
        protected abstract void xthwe(ggkts args, terlp remoteItem, terlp localItem);

        /// <summary>
        /// Copied into magrc.kizzz by hapmq and passed into every ggkts that ptneh builds.
        /// </summary>
        protected abstract object oahfe { get; }
        /// <summary>
        /// Switches for events: nceji gates traversal events sent through jchtw, ayizm gates
        /// transfer events sent through khxjn, and fawfy gates deletion events sent through wyphf.
        /// </summary>
        protected abstract bool nceji { get; }
        protected abstract bool ayizm { get; }
        protected abstract bool fawfy { get; }
        protected abstract void jchtw(object args);
        protected abstract void khxjn(object args);
        protected abstract void wyphf(object args);

        /// <summary>
        /// brxer holds the separators of the local side and gopkd those of the remote side, chosen
        /// by direction from jhcal and vlluq.
        /// </summary>
        protected char[] brxer { get { return wwlxw(jhcal, vlluq);  } }
        protected char[] gopkd { get { return rtcbj( jhcal,vlluq); } }

        /// <summary>
        /// zpvjm is true when the local side is the source. Most side-choosing helpers below are
        /// built on it.
        /// </summary>
        protected bool zpvjm { get { return magrc.koiff; } }
        protected bool mjowq { get { return magrc.ehljt; } }
        /// <summary>
        /// True for a transfer in either direction. frfpt repeats it and decides whether target
        /// paths are computed at all.
        /// </summary>
        protected bool ntenw { get { return magrc.koiff || magrc.ehljt; } }
        protected bool vxqor { get { return magrc.dqmte; } }
        protected bool elcpk { get { return magrc.enwmp; } }
        protected bool frfpt { get { return ntenw; } }
        /// <summary>
        /// lrkev makes Process delete each source file after it was copied. ckiyb adds source
        /// directories to that, through the pending stack.
        /// </summary>
        protected bool lrkev { get { return transferMethod == hxjlm.lpzyr; } }
        protected bool ckiyb { get { return transferMethod == hxjlm.lpzyr && moveMode == mmvbw.patyl; } }

        /// <summary>
        /// Any value other than nitfv makes CopyFile apply attributes to the target after each
        /// successful copy.
        /// </summary>
        protected virtual osjxd otxws { get { return osjxd.nitfv; } }
        /// <summary>
        /// Passed to xrpcj.gqqkn when the eaoev overwrite action compares modification times.
        /// </summary>
        protected virtual mvyls xkpvx { get { return mvyls.cibdw; } }

        protected virtual Rebex.IO.ChecksumAlgorithm nupeo { get { return default(Rebex.IO.ChecksumAlgorithm); } }

        /// <summary>
        /// When true, the source item is fetched again before it is expanded, transferred or
        /// deleted, even when the remote side is the source.
        /// </summary>
        protected virtual bool eqzfy { get { return false; } }
        /// <summary>
        /// When true, local paths keep their trailing separators after normalization.
        /// </summary>
        protected virtual bool hkotm { get { return false; } }
        /// <summary>
        /// When true, remote entries that are neither files nor directories count as files in wnetg
        /// and ResolveLink.
        /// </summary>
        protected virtual bool trsix { get { return false; } }
        /// <summary>
        /// txmrm for uploads and xzubv for downloads decide whether a missing target directory is
        /// an error in CheckTargetPath.
        /// </summary>
        protected virtual bool txmrm { get { return true; } }
        protected virtual bool xzubv { get { return true; } }

        /// <summary>
        /// A local path left out of an upload. AddSourceRoot rejects a root equal to it, and
        /// ListLocalDirectory skips entries whose path equals it, ignoring case.
        /// </summary>
        protected virtual string sgbnx { get { return null; } }

        protected virtual string lbyoh(string path)
        {
            return roihn.ihwnc(bg.ck(40637), path);
        }

        private static char[] localInvalidChars;
        /// <summary>
        /// Invalid local name characters, fetched from xrpcj.rftgs on first use and cached in a
        /// static field for all instances.
        /// </summary>
        protected static char[] gnxaf
        {
            get
            {
                if (localInvalidChars == null)
                    localInvalidChars = xrpcj.rftgs();
                return localInvalidChars;
            }
        }

        protected ossnn()
        {
        }

        /// <summary>
        /// Maps the configured overwrite mode to the action offered first when the target exists.
        /// For ggbct with a 40-byte target file: a 100-byte source gives zvuem, so TransferFile
        /// resumes at offset 40; a 30-byte source gives znhzt, which skips the file. A directory
        /// target gives cdcwq, which ptneh turns into rethrowing the error.
        /// </summary>
        private static watoz GetOverwriteAction(knkkz mode, bool targetIsFile, bool canResume)
        {
            switch (mode)
            {
                case knkkz.fbofx:
                    return watoz.znhzt;
                case knkkz.jiyhc:
                    return watoz.rdobx;
                case knkkz.mpjsv:
                    return watoz.eaoev;
                case knkkz.zbzup:
                    return watoz.lyyvx;
                case knkkz.cvkqi:
                    return watoz.xxnld;
                case knkkz.ggbct:
                    if (!targetIsFile)
                        return watoz.cdcwq;
                    else if (!canResume)
                        return watoz.znhzt;
                    else
                        return watoz.zvuem;
                case knkkz.mjlld:
                    return watoz.lfdct;
                case knkkz.wmpyh:
                    return watoz.cdcwq;
                default:
                    throw new ArgumentException(bg.ck(40824), bg.ck(40734));
            }
        }

        /// <summary>
        /// Maps the link mode to the default action in ResolveLink. qkxrj is the action under which
        /// a link is resolved, znhzt skips it, and cdcwq rethrows the error.
        /// </summary>
        private static watoz GetSymlinkAction(idlxt mode)
        {
            switch (mode)
            {
                case idlxt.nhste:
                    return watoz.qkxrj;
                case idlxt.cdglo:
                    return watoz.znhzt;
                case idlxt.wiiad:
                    return watoz.cdcwq;
                default:
                    throw new ArgumentException(bg.ck(40719), bg.ck(40740));
            }
        }

        /// <summary>
        /// True when the given side is the local one. For example, with zpvjm true, vznpd(true) is
        /// true because the source is local.
        /// </summary>
        protected bool vznpd(bool isSource)
        {
            return zpvjm == isSource;
        }

        /// <summary>
        /// Opposite of vznpd: true when the given side is the remote one.
        /// </summary>
        protected bool sbulu(bool isSource)
        {
            return zpvjm != isSource;
        }

        /// <summary>
        /// Returns whichever argument belongs to the local side: the source value when zpvjm is
        /// true, the target value otherwise. rtcbj below returns the remote one. The string and
        /// terlp wrappers only fix the type.
        /// </summary>
        protected T wwlxw<T>(T sourceValue, T targetValue)
        {
            return zpvjm ? sourceValue : targetValue;
        }

        protected T rtcbj<T>(T sourceValue, T targetValue)
        {
            return zpvjm ? targetValue : sourceValue;
        }

        protected string nzmzn(string sourceValue, string targetValue)
        {
            return wwlxw(sourceValue, targetValue);
        }

        protected string lcald(string sourceValue, string targetValue)
        {
            return rtcbj(sourceValue, targetValue);
        }

        protected terlp rmyej(terlp sourceValue, terlp targetValue)
        {
            return wwlxw(sourceValue, targetValue);
        }

        protected terlp jtrdo(terlp sourceValue, terlp targetValue)
        {
            return rtcbj(sourceValue, targetValue);
        }

        protected virtual void zbaeg()
        {
            krmbl(bg.ck(40918));
        }
        
            
        /// <summary>
        /// Completion hook. Every action except Listing reports fswkg. hapmq calls this only when
        /// traversal and processing finished without throwing.
        /// </summary>
        protected virtual void sheyw()
        {
            if (magrc.bpzxl != Rebex.IO.TransferAction.Listing)
                kmnhk(bknrk.fswkg);

            krmbl(bg.ck(40944));
        
        }

        protected virtual string pphsx(Rebex.IO.TransferAction action)
        {
            return action.ToString();
        }

        /// <summary>
        /// An empty path becomes the constant bg.ck(22393), and remote paths go to bszwz. A local
        /// path is normalized, then its trailing separators are dropped only when the result is
        /// non-empty and normalizes to itself. For example, "/" trims to the empty string and is
        /// kept as "/".
        /// </summary>
        private string NormalizePath(string path, bool isSource)
        {
            if (string.IsNullOrEmpty(path))
                path = bg.ck(22393);
            if (!vznpd(isSource))
                return bszwz(path);

            path = gcjxi.bqvvm(path);
            if (hkotm)
                return path;

            string s = path.TrimEnd(brxer);
            if ((s.Length > 0) && (s == gcjxi.bqvvm(s)))
                return s;
            else 
                return path;
        }

        /// <summary>
        /// Takes the last segment: trailing separators are trimmed, and the text after the position
        /// roihn.kjmud reports is kept. A separator is appended when some were trimmed and either
        /// keepSeparator is set or nothing else was left. For example, "dir/" gives "dir" plus
        /// separator when keepSeparator is set and "dir" otherwise; "/" gives the separator alone.
        /// </summary>
        protected static string xnpwc(string path, char[] separators, char separator, bool keepSeparator)
        {
            string s = path.TrimEnd(separators);
            bool trimmed = path.Length > s.Length;
            int x = roihn.kjmud(s, separators);
            if (x < 0)
                path = s;
            else
                path = s.Substring(x + 1);

            if ((keepSeparator || s.Length == 0) && trimmed)
                return path + separator;
            else
                return path;
        }

        /// <summary>
        /// Swaps the final segment of a path for name after trimming trailing separators. Callers
        /// use it for renames the handler asks for; a path without separators becomes the name
        /// itself.
        /// </summary>
        private static string ReplaceName(string path, char[] separators, string name)
        {
            path = path.TrimEnd(separators);

            int x = roihn.kjmud(path, separators);
            if (x >= 0)
                return path.Substring(0, x + 1) + name;
            else
                return name;
        }

        /// <summary>
        /// Maps a collected source node to its target path. With wc.utlsd.uyaif, every directory
        /// maps to the root target and each file to the root target plus its last segment.
        /// Otherwise the source root prefix is stripped and the rest is appended. Example: root
        /// "C:\src" to "/dest", node "C:\src\a\b.txt", with source separator '\' and target '/':
        /// the rest "\a\b.txt" becomes "/a/b.txt", joined into "/dest/a/b.txt".
        /// </summary>
        private string GetTargetPath(oouxk node)
        {
            string s = node.egiwq;
            wcuae wc = node.htwgq;
            string r;
            if (wc.utlsd.uyaif)
            {
                if (node.Item.IsDirectory)
                    return wc.jspey;
                r = xnpwc(s, jhcal, targetSeparator, false);
            }
            else
            {
                // The node is the root itself, or shorter, so it lands on the root target
                // unchanged.
                if (s.Length <= wc.tkvbf.Length)
                    return wc.jspey;

                // The prefix test ignores case. A node outside the root means the tree and root
                // disagree, so processing stops instead of writing to a wrong place.
                if (!s.StartsWith(wc.tkvbf, StringComparison.OrdinalIgnoreCase))
                    throw new InvalidOperationException(roihn.ozcij(bg.ck(40943), s, wc.tkvbf));

                r = s.Substring(wc.tkvbf.Length);
            }

            if (r.Length == 0)
                return wc.jspey;

            bool sourceSep = (r[0] == sourceSeparator) || (r[0] == sourceAltSeparator);
            bool targetSep = (r[0] == targetSeparator) || (r[0] == targetAltSeparator);

            // A leading character that is a target separator but not a source separator is literal
            // name text. xrxqi would take it as the joining separator and lose the boundary, so
            // one separator is inserted explicitly.
            if (targetSep && !sourceSep)
                return wc.jspey.TrimEnd(vlluq) + targetSeparator + ToTargetSeparators(r);
            else
                return xrxqi(wc.jspey, ToTargetSeparators(r), false);
        }

        /// <summary>
        /// Replaces both source separators with the primary target separator. Each replacement is
        /// skipped when it would change nothing or repeat the first one.
        /// </summary>
        private string ToTargetSeparators(string path)
        {
            if (sourceSeparator != targetSeparator)
                path = path.Replace(sourceSeparator, targetSeparator);
            if ((sourceAltSeparator != targetSeparator) && (sourceSeparator != sourceAltSeparator))
                path = path.Replace(sourceAltSeparator, targetSeparator);
            return path;
        }

        /// <summary>
        /// Joins basePath and name with exactly one separator of the chosen side. "/a/" with "/b"
        /// drops the base's trailing separator, "/a" with "b" inserts one, and an empty base
        /// returns name as is.
        /// </summary>
        protected string xrxqi(string basePath, string name, bool useSource)
        {
            if (basePath.Length == 0)
                return name;

            char ch = useSource ? sourceSeparator : targetSeparator;
            char ch2 = useSource ? sourceAltSeparator : targetAltSeparator;
            bool endsWithSeparator = basePath[basePath.Length - 1] == ch || basePath[basePath.Length - 1] == ch2;
            bool startsWithSeparator = name.Length > 0 && (name[0] == ch || name[0] == ch2);
            if (startsWithSeparator && endsWithSeparator)
                return basePath.TrimEnd(new char[]
                {
                ch,
                ch2
                }) + name;
            if (!startsWithSeparator && !endsWithSeparator)
                return basePath + ch + name;
            return basePath + name;
        }

        /// <summary>
        /// Valid means non-empty and free of the target side's invalid characters: the remote set
        /// when the local side is the source, the local set otherwise.
        /// </summary>
        protected bool yvaml(string name)
        {
            return (name.Length > 0) && (name.IndexOfAny(zpvjm ? oubhp : gnxaf) < 0);
        }

        /// <summary>
        /// Returns the display name for a remote path: the path itself when it has no remote
        /// separator, the item's Name when the item's path matches apart from outer separators, and
        /// otherwise the last segment.
        /// </summary>
        protected string ekkua(terlp item, string path)
        {
            int x = path.IndexOfAny(gopkd);
            if (x < 0)
                return path;
            if (item != null)
                if (item.Path.Trim(gopkd) == path.Trim(gopkd))
                    return item.Name;

            return xnpwc(path, gopkd, iaeer, false);
        } 

        /// <summary>
        /// Splits path against basePath on the source side. When path contains source separators
        /// and holds basePath, case-insensitive, with more after it, the relative part begins one
        /// character past the base; "/home" in "/home/u/f" gives "u/f". Otherwise path is taken as
        /// relative and joined onto basePath.
        /// </summary>
        protected void owope(string basePath, string path, out string fullPath, out string relativePath)
        {
            if ((path.IndexOfAny(jhcal)) >= 0)
            {
                int x = path.IndexOf(basePath, StringComparison.OrdinalIgnoreCase);
                if (x >= 0 && path.Length > x + basePath.Length)
                {
                    fullPath = path;
                    relativePath = fullPath.Substring(x + basePath.Length + 1);
                    return;
                }
            }
            fullPath = xrxqi(basePath, (relativePath = path), true);
        }

        /// <summary>
        /// Pushes a child of parent onto the traversal stack under the same root. The third
        /// constructor argument extends the parent's nelvc with a separator and the child's name;
        /// when the parent has none it becomes a link child's own path, and it stays null for other
        /// children.
        /// </summary>
        protected void cjdtm(oouxk parent, terlp item)
        {
            string s = parent.nelvc;
            if (s != null)
                s += sourceSeparator + item.Name;
            else if (item.IsLink)
                s = item.Path;
            cflat.Add(new oouxk(item, parent.htwgq, s));
        }

        /// <summary>
        /// Normalizes the root source path, checks it, and pushes the root as the first traversal
        /// node. A lookup failure is wrapped with kind heyic, a missing item goes through moupz,
        /// and an item that is neither directory, link nor transferable file is an error.
        /// </summary>
        private void AddSourceRoot(terlp hint)
        {
            wcuae wc = root;
            krmbl(bg.ck(40869), wc.tkvbf);
            string s = NormalizePath(wc.tkvbf, true);
            wc.tkvbf = s;

            krmbl(bg.ck(40010), wc.tkvbf);

            // On uploads a root equal to the excluded local path sgbnx is refused before any
            // lookup.
            if (zpvjm && sgbnx != null && sgbnx.Equals(wc.tkvbf, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException(lbyoh(wc.tkvbf));

            terlp item;
            try
            {
                item = GetItem(wc.tkvbf, true, false, hint);
            }
            catch (Rebex.IO.BatchTransferException ex)
            {
                throw uyjwg(roihn.ihwnc(bg.ck(40036), wc.tkvbf), ex, ahiok.heyic);
            }

            if (item == null)
                throw moupz(roihn.ihwnc(bg.ck(39996), wc.tkvbf));
            else if (item.IsDirectory || item.IsLink || wnetg(item.Item, true))
                cflat.Add(new oouxk(item, wc, item.IsLink ? wc.tkvbf : null));
            else
                throw gemnl(roihn.ihwnc(bg.ck(40128), wc.tkvbf));
        }

        /// <summary>
        /// Normalizes the target path and requires it to be an existing directory. An empty path,
        /// or one equal to bg.ck(22393) after trimming target separators, is accepted without a
        /// lookup. A missing target is an error only when txmrm (uploads) or xzubv (downloads) asks
        /// for it; an existing non-directory always is.
        /// </summary>
        private void CheckTargetPath()
        {
            krmbl(bg.ck(40080), targetPath);
            string s = NormalizePath(targetPath, false);
            targetPath = s;

            krmbl(bg.ck(40113), targetPath);
            s = targetPath.TrimEnd(vlluq);
            if ((s.Length == 0) || s.Equals(bg.ck(22393), StringComparison.Ordinal))
                return;

            terlp item;
            try
            {
                item = FindItem(targetPath, false, true);
            }
            catch (Rebex.IO.BatchTransferException ex)
            {
                throw uyjwg(roihn.ihwnc(bg.ck(40275), targetPath), ex, ahiok.heyic);
            }

            if (item == null)
            {
                if ((zpvjm && txmrm) || (!zpvjm && xzubv))
                    throw gemnl(roihn.ihwnc(bg.ck(40300), targetPath));
                return;
            }
            else
                if (!item.IsDirectory)
                    throw gemnl(roihn.ihwnc(bg.ck(40245), targetPath));
        }

        /// <summary>
        /// After a directory fails or is skipped in Process, advances past what Process would
        /// handle next. Example: qglpf [f2, sub, f1, d] with sub failing at index 1: f2 is counted
        /// as processed and its bytes added, the walk runs off the start, and currentIndex ends at
        /// 0, so Process's decrement ends the loop. Files are counted without a path test; only the
        /// first directory outside the skipped path stops the walk.
        /// </summary>
        private void SkipSubtree()
        {
            string s = qglpf[currentIndex].egiwq;
            krmbl(bg.ck(40413), s);
            while (--currentIndex >= 0)
            {
                oouxk node = qglpf[currentIndex];
                if (node.Item.IsFile)
                {
                    magrc.cwdih++;
                    magrc.nbrfw += node.Item.Length;
                }
                else if (!IsWithin(node.egiwq, s))
                    break;
            }
            // Steps back onto the directory that stopped the walk, so that the decrement in
            // Process's loop lands exactly on it.
            currentIndex++;
        }
        
        /// <summary>
        /// Prefix test on the raw strings, ignoring case, with no check for a separator boundary.
        /// </summary>
        private bool IsWithin(string path, string parent)
        {
            return path.StartsWith(parent, StringComparison.OrdinalIgnoreCase);
        }
        
        /// <summary>
        /// Returns the node that Process handles after the current one, because Process walks
        /// downward; null when the current node is at index 0.
        /// </summary>
        protected oouxk xtuws()
        {
            return (currentIndex == 0) ? null : qglpf[currentIndex - 1];
        }

        /// <summary>
        /// Used only for Listing. Items flagged iolig are looked up again on the remote side, and
        /// an item that can no longer be found stops the listing.
        /// </summary>
        private void RefreshItems()
        {
            for (int x = 0; x < qglpf.Count; x++)
            {
                terlp item = qglpf[x].Item;
                if (item.iolig)
                    item = rpowp(qglpf[x].Item.Path, null);
                if (item == null)
                    throw gemnl(roihn.ozcij(bg.ck(40441), qglpf[x].Item.Path, (qglpf[x].Item.IsFile) ? bg.ck(40364) : bg.ck(40358)));

                qglpf[x].crnzi(item);
            }
        }

        /// <summary>
        /// Runs one whole batch. It sets up state and separators, validates both ends, computes the
        /// root's target path, traverses, then processes or refreshes, and finally reports
        /// completion. An unknown action throws only after traversal has run.
        /// </summary>
        protected void hapmq(Rebex.IO.TransferAction action, wcuae source, string target, hxjlm method, mmvbw mode, idlxt linkMode, knkkz existsMode, terlp hint)
        {
            krmbl(bg.ck(39505), pphsx(action), source.tkvbf, target, method, mode, linkMode, existsMode);
            // A new magrc for each call. zpvjm and the other direction flags read from it, so it
            // has to exist before the separators are chosen below.
            magrc = new liyaf(action, false, false);
            magrc.kizzz = oahfe;
            root = source;
            targetPath = target;
            transferMethod = method;
            moveMode = mode;
            symlinkMode = linkMode;
            overwriteMode = existsMode;

            // The local side takes its separators from xrpcj and the remote side from iaeer/sidet;
            // which side is the source decides the assignment.
            if (zpvjm)
            {
                sourceSeparator = xrpcj.sxqts;
                sourceAltSeparator = xrpcj.gdoga;
                targetSeparator = iaeer;
                targetAltSeparator = sidet;
            }
            else
            {
                sourceSeparator = iaeer;
                sourceAltSeparator = sidet;
                targetSeparator = xrpcj.sxqts;
                targetAltSeparator = xrpcj.gdoga;
            }
       
            if (sourceSeparator == sourceAltSeparator) {
                jhcal = new[] {
                    sourceSeparator
                };
            }
            else {
                jhcal = new[] {
                    sourceSeparator,
                    sourceAltSeparator
                };
            }
            
            if (targetSeparator == targetAltSeparator) {
                vlluq = new[] {
                    targetSeparator
                };
            }
            else {
                vlluq = new[] {
                    targetSeparator,
                    targetAltSeparator
                };
            }
            
            // Transfers validate both ends. Uploads check the source root before the target,
            // downloads the other way round. Delete and list actions only need the source.
            if (frfpt)
            {
                if (zpvjm)
                {
                    AddSourceRoot(hint);
                    CheckTargetPath();
                }
                else
                {
                    CheckTargetPath();
                    AddSourceRoot(hint);
                }
                wcuae item = root;
                // With fsnsp, the root directory itself is recreated under the target as its last
                // segment; an invalid name is appended with a plain separator instead of through
                // xrxqi. Otherwise the root's contents go straight into targetPath.
                if (item.fsnsp)
                {
                    string name = xnpwc(item.tkvbf, jhcal, targetSeparator, true);
                    if (yvaml(name))
                        item.jspey = xrxqi(targetPath, name, false);
                    else
                        item.jspey = (targetPath + targetSeparator + name);
                }
                else
                    item.jspey = targetPath;
            }
            else
                AddSourceRoot(hint);
            
            zbaeg();
            Traverse();

            switch (action)
            {
                case Rebex.IO.TransferAction.Uploading:
                case Rebex.IO.TransferAction.Downloading:
                case Rebex.IO.TransferAction.Deleting:
                    Process();
                    break;
                case Rebex.IO.TransferAction.Listing:
                    RefreshItems();
                    break;
                default:
                    throw new ArgumentException(bg.ck(39628), bg.ck(29970));
            }

            sheyw();
        }

        /// <summary>
        /// Depth-first walk with cflat as an explicit stack. Each node is seen twice: on the first
        /// visit it is filtered and expanded, which pushes its children; on the second it is
        /// popped, and a directory may then be added to qglpf after its descendants.
        /// </summary>
        private void Traverse()
        {
            if (cflat.Count == 0)
                return;

            ffmtn first = cflat[0].Item.Item;
            string remotePath = lcald(root.tkvbf, root.jspey), localPath = nzmzn(root.tkvbf, root.jspey);

            magrc.rhsyf(first, remotePath, localPath);

            // Snapshot of the current item and paths, restored in finally, so Process starts from
            // the same state even after an exception.
            var saved = magrc.rrtpx();
            kmnhk(bknrk.xpovi);
            // Stays frdzq unless the loop completes, which lets kmnhk tell a broken traversal from
            // a finished one.
            var finalState = bknrk.frdzq;
            try
            {
                while (cflat.Count > 0)
                {
                    aiewp();

                    oouxk node = cflat[cflat.Count - 1];

                    // Item was already processed, check if it is done
                    if (node.psbvl)
                    {
                        // Excluded nodes (vpzqm) are only popped. Directories whose traversal was
                        // skipped (worxo) get no done report but can still be included.
                        if (node.Item.IsDirectory && !node.vpzqm)
                        {
                            if (!node.worxo)
                            {
                                magrc.rhsyf(node.Item.Item, lcald(node.egiwq, node.tuisk), nzmzn(node.egiwq, node.tuisk));
                                kmnhk(bknrk.ndwsu);
                            }
                            // Added only now, after its descendants, which gives qglpf its
                            // post-order.
                            if (IsDirectoryIncluded(node))
                                qglpf.Add(node);
                        }
                        cflat.RemoveAt(cflat.Count - 1);
                    }
                    else
                    {
                        node.psbvl = true;
                        // Remembers how many nodes were collected so far, so IsDirectoryIncluded
                        // can tell whether anything under this directory was added.
                        node.spcea = qglpf.Count;

                        if (frfpt)
                            node.tuisk = GetTargetPath(node);

                        if (!node.Item.IsLink)
                        {
                            // A plain directory outside the traversal mask is not listed. It stays
                            // on the stack, and its second visit decides whether it is included.
                            if (!node.Item.IsFile && node.Item.IsDirectory && !node.rgxny(jhcal, vjist.TraverseDirectory))
                            {
                                node.worxo = true;
                                continue;
                            }
                        }
                        else if (!node.Item.IsFile)
                        {
                            if (node.Item.IsDirectory)
                            {
                                if (!node.rgxny(jhcal, vjist.TraverseDirectory) && !IsDirectoryIncluded(node))
                                {
                                    node.vpzqm = true;
                                    continue;
                                }
                            }
                            else if (!node.rgxny(jhcal, vjist.MatchFile) && !node.rgxny(jhcal, vjist.TraverseDirectory) && !IsDirectoryIncluded(node))
                            {
                                node.vpzqm = true;
                                continue;
                            }
                        }
                        // Expand may push children. The loop then handles them before it comes
                        // back to this node, which is still below them on the stack.
                        Expand(node);                        
                    }
                }

                finalState = bknrk.tvkag;
            }
            finally
            {
                // Restore current path
                magrc.rhsyf(saved.Item, saved.wptwf, saved.zwnex);
                kmnhk(finalState);
            }
        }

        /// <summary>
        /// Decides whether a directory is itself collected. The root uses its fsnsp flag, and
        /// delete mode uses the directory mask alone. Otherwise "changed" means descendants were
        /// collected. With utlsd.rirrm or in transfer mode, that alone includes the directory, and
        /// an unchanged one is included only with abrhw and a mask match. In the remaining cases
        /// the mask decides, and only when changed or abrhw holds.
        /// </summary>
        private bool IsDirectoryIncluded(oouxk node)
        {
            if (node.egiwq.Length <= node.htwgq.tkvbf.Length)
                return (node.htwgq.fsnsp);

            if (vxqor)
                return node.rgxny(jhcal, vjist.MatchDirectory);

            bool changed = node.spcea != qglpf.Count;
            if (node.htwgq.utlsd.rirrm || ntenw)
            {
                if (changed)
                    return true;
                if (node.htwgq.utlsd.abrhw)
                    return node.rgxny(jhcal, vjist.MatchDirectory);
                return false;
            }

            if (changed || node.htwgq.utlsd.abrhw)
                return node.rgxny(jhcal, vjist.MatchDirectory);
            return false;
        }

        /// <summary>
        /// First-visit work for a node. It refreshes the item where required, resolves links, lists
        /// directories by pushing their children, collects files and adds their size to the total,
        /// and reports unsupported entries. Retry clears psbvl so the next loop step visits the
        /// node again, and skip sets vpzqm.
        /// </summary>
        private void Expand(oouxk node)
        {
            magrc.rhsyf(node.Item.Item, lcald(node.egiwq, node.tuisk), nzmzn(node.egiwq, node.tuisk));

            // Refreshes the source item from its side, using the stored item as hint. A null
            // result is raised as a BatchTransferException without an inner exception, so it takes
            // the same handler path as a failed lookup.
            if (zpvjm || eqzfy)
            {
                try
                {
                    terlp item = GetItem(node.egiwq, true, false, node.Item);
                    if (item == null)
                        throw new Rebex.IO.BatchTransferException(null, null);
                    node.crnzi(item);
                    magrc.rhsyf(item.Item, magrc.wptwf, magrc.zwnex);
                }
                catch (Rebex.IO.BatchTransferException ex)
                {
                    string msg = roihn.ozcij(bg.ck(40441), node.egiwq, node.Item.IsLink ? bg.ck(39656) : (node.Item.IsDirectory ? bg.ck(40358) : bg.ck(40364)));
                    watoz action;
                    odbww(ex.InnerException, msg, node.Item.IsLink ? ahiok.hnmpm : (node.Item.IsDirectory ? ahiok.vfrcj : ahiok.jmwfq), jtrdo(node.Item, null), rmyej(node.Item, null), watoz.mvfjf, out action);
                    // Any other chosen action also returns here, leaving the node visited but
                    // without children.
                    if (action == watoz.znhzt)
                        node.vpzqm = true;
                    if (action == watoz.rguyw)
                        node.psbvl = false;
                    return;
                }
            }

            if (node.Item.IsLink)
            {
                watoz action;
                // The return value of ResolveLink decides the rest: skip and retry end here, and a
                // resolved directory outside the traversal mask is marked as not traversed.
                ResolveLink(node, watoz.egjdg, out action);
                if (action == watoz.znhzt)
                {
                    node.vpzqm = true;
                    return;
                }
                else if (action == watoz.rguyw)
                {
                    node.psbvl = false;
                    return;
                }
                else if (node.Item.IsDirectory && !node.rgxny(jhcal, vjist.TraverseDirectory))
                {
                    node.worxo = true;
                    return;
                }
            }

            if (node.Item.IsDirectory)
            {
                // Matches GetTargetPath: under uyaif every directory targets the root target, and
                // the current paths are updated to match.
                if (node.htwgq.utlsd.uyaif)
                {
                    node.tuisk = node.htwgq.jspey;
                    magrc.rhsyf(magrc.Item, lcald(node.egiwq, node.tuisk), nzmzn(node.egiwq, node.tuisk));
                }

                // In delete mode a link to a directory is counted as one item and is not listed,
                // so nothing behind it is collected.
                if (vxqor && node.Item.IsLink)
                {
                    magrc.lkytq++;
                    return;
                }

                bool listed = false;
                int count = cflat.Count;
                try
                {
                    krmbl(bg.ck(39661), node.egiwq);
                    kmnhk(bknrk.zwysw);
                    if (zpvjm)
                        ListLocalDirectory(node, true);
                    else
                        dkqtj(node, true);
                    listed = true;
                }
                catch (Rebex.IO.BatchTransferException ex)
                {
                    watoz action;
                    odbww(ex.InnerException, ex.Message, ahiok.xkouc, jtrdo(node.Item, null), rmyej(node.Item, null), watoz.mvfjf, out action);
                    // Drops children pushed before the listing failed, so a retry does not add
                    // them twice.
                    if (count != cflat.Count)
                        cflat.RemoveRange(count, cflat.Count - count);
                    if (action == watoz.rguyw)
                        node.psbvl = false;
                    else
                        kmnhk(bknrk.whtus);
                }
                finally
                {
                    // kmnhk reports hkrdd whenever listing did not finish, even when whtus was
                    // just reported; the base kmnhk ignores both.
                    if (!listed)
                        kmnhk(bknrk.hkrdd);
                }
            }
            else if (wnetg(node.Item.Item, true))
            {
                // A root that is a single file is refused unless the root's nroxc flag allows it.
                if ((node.egiwq.Length <= node.htwgq.tkvbf.Length) && !node.htwgq.nroxc)
                    throw gemnl(roihn.ihwnc(bg.ck(39604), node.egiwq));
                qglpf.Add(node);
                magrc.dqlwp += node.Item.Length;
                magrc.lkytq++;
            }
            else
            {
                // An entry that is neither directory nor transferable file can only be skipped, or
                // its error rethrown.
                Exception error = uyjwg(roihn.ihwnc(bg.ck(39748), node.egiwq), null, ahiok.zdnag);
                watoz action;
                ptneh(error, ahiok.zdnag, jtrdo(node.Item, null), rmyej(node.Item, null), watoz.cdcwq, watoz.znhzt, out action);
            }
        }

        /// <summary>
        /// Resolves a link after asking the handler, with a default from the link mode. If the
        /// chosen action is not qkxrj, it is returned as is. Otherwise the link is checked for a
        /// loop, its target type is found out if unknown, and the node's item is replaced. A target
        /// directory returns qkxrj, and a file outside the file mask returns znhzt.
        /// </summary>
        private void ResolveLink(oouxk node, watoz allowed, out watoz action)
        {
            krmbl(bg.ck(39786), node.egiwq);

            watoz defaultAction = GetSymlinkAction(symlinkMode);
            // On downloads without hwvpp, resolving is not offered, and a default of qkxrj falls
            // back to cdcwq.
            if (mjowq && !hwvpp)
            {
                allowed &= ~watoz.qkxrj;
                if (defaultAction == watoz.qkxrj)
                    defaultAction = watoz.cdcwq;
            }

            Exception error = uyjwg(roihn.ihwnc(bg.ck(39682), node.egiwq), null, ahiok.oaaje);
            ptneh(error, ahiok.oaaje, jtrdo(node.Item, null), rmyej(node.Item, null), defaultAction, allowed, out action);

            if (action != watoz.qkxrj)
                return;

            // uylbj runs before tljzi on the same separators. A detected loop is reported, and
            // only qkxrj from the handler lets resolution go on.
            node.uylbj(jhcal);
            if (node.tljzi(jhcal))
            {
                ReportLinkLoop(node, allowed, out action);
                if (action != watoz.qkxrj)
                    return;
            }

            terlp item;
            item = node.Item;

            // On downloads, a link whose target type is unknown is looked up in detail when hwvpp
            // is set.
            if (!zpvjm && hwvpp && !item.IsFile && !item.IsDirectory)
            {
                try
                {
                    item = cfokg(node.egiwq, true, item);
                }
                catch (Rebex.IO.BatchTransferException ex)
                {
                    // In delete mode a failed lookup does not stop deletion: a zero-length
                    // placeholder item from hdlit.iemec with the link's path and name stands in.
                    if (vxqor)
                    {
                        item = new terlp((ffmtn)hdlit.iemec(item.Path, item.Name, 0L), item.Name, item.Path);
                    }
                    else
                    {
                        string msg = roihn.ozcij(bg.ck(39733), node.egiwq, ex.Message);
                        odbww(ex.InnerException, msg, ahiok.tjlfx, jtrdo(node.Item, null), rmyej(node.Item, null), allowed & watoz.mvfjf, out action);
                        return;
                    }
                }
            }

            // The resolved item keeps the original link item in gwbtw before it replaces the
            // node's item.
            item.gwbtw = node.Item.Item;

            node.crnzi(item);
            magrc.rhsyf(item.Item, magrc.wptwf, magrc.zwnex);

            if (item.IsDirectory)
            {
                krmbl(bg.ck(39898), node.egiwq);
                return;
            }
            else if (item.IsFile)
            {
                krmbl(bg.ck(39921), node.egiwq);
                if (node.rgxny(jhcal, vjist.MatchFile))
                    return;
                action = watoz.znhzt;
                return;
            }
            else if (trsix && !zpvjm)
            {
                krmbl(bg.ck(39915), node.egiwq);
                if (node.rgxny(jhcal, vjist.MatchFile))
                    return;
                action = watoz.znhzt;
                return;
            }
            else if (item.IsLink)
            {
                krmbl(bg.ck(39842), node.egiwq);
            }
            else
            {
                krmbl(bg.ck(38981), node.egiwq);
            }

            // A link whose target is still a link, or of unknown type, ends in an error whose
            // default is rethrowing; only the actions in allowed & mvfjf are offered.
            error = uyjwg(roihn.ihwnc(bg.ck(38930), node.egiwq), null, ahiok.zdnag);
            ptneh(error, ahiok.zdnag, jtrdo(node.Item, null), rmyej(node.Item, null), watoz.cdcwq, allowed & watoz.mvfjf, out action);
        }

        /// <summary>
        /// Decides whether an item counts as a file. Files always do and directories never do. A
        /// non-file, non-directory item on the local side never does, a link on the remote side
        /// does not when hwvpp is set, and any other item counts only when trsix is set.
        /// </summary>
        protected bool wnetg(ffmtn item, bool isSource)
        {
            if (item.IsFile)
                return true;
            if (item.IsDirectory)
                return false;
            if (!sbulu(isSource))
                return false;
            if (hwvpp && item.IsLink)
                return false;
            return trsix;
        }

        /// <summary>
        /// Walks qglpf from the end, so a directory comes before its contents. pending is a stack
        /// of directories to delete once their subtree is done; before each node, entries whose
        /// path does not contain the node are deleted from the top. Example move of d holding f1
        /// and sub/f2: d and sub are pushed, f1 and f2 are copied and deleted, and the final loop
        /// deletes sub, then d.
        /// </summary>
        private void Process()
        {
            krmbl(bg.ck(38949), vxqor ? bg.ck(39113) : bg.ck(39132));
            var saved = magrc.rrtpx();
            try
            {
                twroe<oouxk, vkxah<oouxk>> pending = iqqoe.pjaue<oouxk>(8);
                for (currentIndex = qglpf.Count - 1; currentIndex >= 0; currentIndex--)
                {
                    aiewp();
                    oouxk node = qglpf[currentIndex];
                    int n;
                    for (n = pending.mjxoz - 1; n >= 0; n--)
                    {
                        if (IsWithin(node.egiwq, pending[n].egiwq))
                            break;
                        this.DeleteItem(pending[n]);
                        pending.wfzhf(n);
                    }
                    bool ok = true;
                    if (node.Item.IsDirectory)
                    {
                        EnterDirectory(node);
                        // Under uyaif, files go straight into the root target, so no directories
                        // are created.
                        if (!vxqor && !node.htwgq.utlsd.uyaif)
                            ok = CreateDirectory(node);
                        // Delete mode queues every directory. A move queues only those created or
                        // found, and only when ckiyb is set.
                        if (vxqor || (ok && ckiyb))
                            pending.tokew(node);
                    }
                    else
                    {
                        if (!vxqor)
                            ok = TransferFile(node);
                        // The source file is deleted right away in delete mode, or after a
                        // successful copy when moving.
                        if (vxqor || (ok && lrkev))
                            DeleteItem(node);
                    }
                }

                // Remaining directories are deleted from the top of the stack, innermost first.
                for (int n = pending.mjxoz - 1; n >= 0; n--)
                {
                    this.DeleteItem(pending[n]);
                }
                pending.qbyas();
            }
            finally
            {
                // Restore current path
                magrc.rhsyf(saved.Item, saved.wptwf, saved.zwnex);
            }
        }

        /// <summary>
        /// Sets the directory as current item with both its paths and reports ilayy, which kmnhk
        /// turns into a transfer or deletion event.
        /// </summary>
        private void EnterDirectory(oouxk node)
        {
            string remotePath = lcald(node.egiwq, node.tuisk),
                localPath = nzmzn(node.egiwq, node.tuisk);

            magrc.rhsyf(node.Item.Item, remotePath, localPath);
            kmnhk(bknrk.ilayy);
        }

        /// <summary>
        /// Ensures the target directory exists. On true, Process goes on into it. On false,
        /// SkipSubtree has already moved past its contents. An existing directory returns true
        /// without any state report, a missing one is created, and an existing file causes an error
        /// offered to the handler.
        /// </summary>
        private bool CreateDirectory(oouxk node)
        {
            bool report = true;
            bknrk state = bknrk.qlgvs;
            try
            {
                CheckName(false, node, ref state);

                // CheckName sets pombe when the handler chose to skip an invalid name.
                if (state == bknrk.pombe)
                {
                    SkipSubtree();
                    return false;
                }

                while (true)
                {
                    aiewp();

                    try
                    {
                        terlp item;
                        try
                        {
                            item = FindItem(magrc.lbnhg, false, true);
                        }
                        catch (Rebex.IO.BatchTransferException ex)
                        {
                            throw new Rebex.IO.BatchTransferException(roihn.ihwnc(bg.ck(39158), magrc.lbnhg), ex.InnerException);
                        }

                        if (item == null)
                        {
                            if (zpvjm)
                                yfpih(magrc.wptwf);
                            else
                                CreateLocalDirectory(magrc.zwnex);

                            state = bknrk.ujpyz;
                        }
                        else if (item.IsDirectory)
                            report = false;
                        else
                        {
                            // The conflict is wrapped as the inner exception of a
                            // BatchTransferException, so the catch below gives it to the handler
                            // with kind wktcu.
                            Exception error = uyjwg(roihn.ihwnc(bg.ck(39054), magrc.lbnhg), null, ahiok.agpnl);
                            throw new Rebex.IO.BatchTransferException(roihn.ihwnc(bg.ck(39083), magrc.lbnhg), error);
                        }

                        return true;
                    }
                    catch (Rebex.IO.BatchTransferException ex)
                    {
                        watoz action;
                        ggkts args = odbww(ex.InnerException, ex.Message, ahiok.wktcu, jtrdo(node.Item, null), rmyej(node.Item, null), watoz.erqyq, out action);
                        if (action == watoz.rguyw)
                            continue;
                        // Rename replaces the last segment of the target path, on the remote side
                        // when the local side is the source, then tries again.
                        if (action == watoz.lfdct)
                        {
                            var path = ReplaceName(magrc.lbnhg, vlluq, args.eafme);
                            if (zpvjm)
                                magrc.wptwf = path;
                            else
                                magrc.zwnex = path;
                            continue;
                        }
                        state = bknrk.pqsby;
                        SkipSubtree();
                        return false;
                    }
                }
            }
            finally
            {
                // report is false only when the directory already existed, so that case produces
                // no state event.
                if (report)
                    kmnhk(state);
            }
        }

        /// <summary>
        /// Copies one file. It checks the target name, refreshes the source where required, looks
        /// up the target, and resolves an existing target through the handler. Skips end with state
        /// bzcnd. Whatever the outcome, finally counts the file and its bytes, counts a success
        /// (dizzo), and reports the state. Returns true only after a successful copy.
        /// </summary>
        private bool TransferFile(oouxk node)
        {
            bool rewrite = false;
            bool resume = false;
            bool overwrite = false;

            magrc.rhsyf(node.Item.Item, lcald(node.egiwq, node.tuisk), nzmzn(node.egiwq, node.tuisk));
            krmbl(bg.ck(39199), node.egiwq);
            kmnhk(bknrk.fiwnz);

            bknrk state = bknrk.osztb;
            try
            {

                CheckName(true, node, ref state);

                if (state == bknrk.bzcnd)
                    return false;

                terlp source;
                while (true)
                {
                    aiewp();

                    // When the remote side is the source and eqzfy is not set, the listed item is
                    // used without another lookup.
                    if (!zpvjm && !eqzfy)
                    {
                        source = node.Item;
                        break;
                    }

                    try
                    {
                        source = GetItem(node.egiwq, true, true, node.Item);
                        if (source == null)
                            throw new Rebex.IO.BatchTransferException(null, null);
                        if (source.IsDirectory)
                            throw uyjwg(bg.ck(39200), null, ahiok.mlbmm);
                        // A size change since listing corrects the byte total by the difference.
                        // Listed at 100 and now 80, the total drops by 20.
                        if (source.Length != node.Item.Length)
                            magrc.dqlwp += (source.Length - node.Item.Length); // may be negative!
                        node.crnzi(source);
                        magrc.rhsyf(source.Item, magrc.wptwf, magrc.zwnex);
                        break;
                    }
                    catch (Rebex.IO.BatchTransferException ex)
                    {
                        string msg = (ex.InnerException == null)
                            ? roihn.ihwnc(bg.ck(39374), node.egiwq)
                            : roihn.ihwnc(bg.ck(39348), node.egiwq);
                        watoz choice;
                        odbww(ex.InnerException, msg, ahiok.mlbmm, jtrdo(node.Item, null), rmyej(node.Item, null), watoz.mvfjf, out choice);
                        if (choice == watoz.rguyw)
                            continue;
                        state = bknrk.bzcnd;
                        return false;
                    }
                }

                terlp target;
                terlp localItem;
                terlp remoteItem;
                while (true)
                {
                    aiewp();

                    krmbl(bg.ck(34380), magrc.lbnhg);

                    try
                    {
                        target = FindItem(magrc.lbnhg, false, true);
                    }
                    catch (Rebex.IO.BatchTransferException ex)
                    {
                        watoz choice;
                        odbww(ex.InnerException, roihn.ihwnc(bg.ck(39158), magrc.lbnhg), ahiok.jvzls, jtrdo(node.Item, null), rmyej(node.Item, null), watoz.mvfjf, out choice);
                        if (choice == watoz.rguyw)
                            continue;
                        state = bknrk.bzcnd;
                        return false;
                    }

                    localItem = rmyej(source, target);
                    remoteItem = jtrdo(source, target);

                    if (target == null)
                        break;

                    Exception error = uyjwg(roihn.ozcij(bg.ck(34331), magrc.lbnhg, target.IsDirectory ? bg.ck(34351) : bg.ck(34346)), null, ahiok.agpnl);

                    // canResume needs the target to be a file shorter than the source. A 40-byte
                    // target with a 100-byte source can resume; equal lengths cannot.
                    bool targetIsFile = target.IsFile;
                    bool canResume = targetIsFile && (source.Length > target.Length);
                    watoz allowed = watoz.erqyq;
                    if (canResume)
                        allowed |= watoz.zvuem;

                    // Only a file target allows the overwrite variants. A directory target offers
                    // just erqyq, plus the two actions ptneh always adds.
                    if (target.IsFile)
                        allowed |= watoz.qfbyk | watoz.rdobx | watoz.eaoev | watoz.lyyvx | watoz.xxnld;

                    watoz defaultAction = GetOverwriteAction(overwriteMode, targetIsFile, canResume);
                    // A default that the target cannot support, such as resume on a directory,
                    // falls back to rethrowing.
                    if ((allowed & defaultAction) == 0)
                        defaultAction = watoz.cdcwq;

                    watoz action;
                    ggkts args = ptneh(error, ahiok.agpnl, remoteItem, localItem, defaultAction, allowed, out action);

                    bool resolved = false;
                    bool retry = false;
                    // This loop repeats only when the xxnld comparison failed and the handler gave
                    // a new action. Retry and rename leave it to look up the target again.
                    while (!resolved && !retry)
                    {
                        switch (action)
                        {
                            case watoz.znhzt:
                                state = bknrk.bzcnd;
                                return false;
                            case watoz.qfbyk:
                                rewrite = true;
                                resolved = true;
                                break;
                            case watoz.rdobx:
                                overwrite = true;
                                resolved = true;
                                break;
                            case watoz.eaoev:
                                // A result of zero or less from the time comparison skips the
                                // file. A null result, meaning no comparison, overwrites.
                                int? newer = xrpcj.gqqkn(source.LastWriteTime, target.LastWriteTime, xkpvx);
                                if (newer.HasValue && newer.Value <= 0)
                                {
                                    state = bknrk.bzcnd;
                                    return false;
                                }
                                overwrite = true;
                                resolved = true;
                                break;
                            case watoz.lyyvx:
                                // lyyvx skips when the lengths are equal and overwrites otherwise.
                                if (source.Length == target.Length)
                                {
                                    state = bknrk.bzcnd;
                                    return false;
                                }
                                overwrite = true;
                                resolved = true;
                                break;
                            case watoz.lfdct:
                                var path = ReplaceName(magrc.lbnhg, vlluq, args.eafme);
                                if (zpvjm)
                                    magrc.wptwf = path;
                                else
                                    magrc.zwnex = path;
                                retry = true;
                                break;
                            case watoz.rguyw:
                                retry = true;
                                break;
                            case watoz.zvuem:
                                resume = true;
                                resolved = true;
                                break;
                            case watoz.xxnld:
                                try
                                {
                                    // hgcew is asked only when the lengths match. A
                                    // BatchTransferException from it asks the handler again with
                                    // the same allowed set.
                                    if (source.Length == target.Length && hgcew(localItem, remoteItem))
                                    {
                                        state = bknrk.bzcnd;
                                        return false;
                                    }
                                    overwrite = true;
                                    resolved = true;
                                }
                                catch (Rebex.IO.BatchTransferException ex)
                                {
                                    args = odbww(ex.InnerException ?? error, ex.Message, ahiok.vwrex, remoteItem, localItem, allowed, out action);
                                }
                                break;
                            default:
                                throw new InvalidOperationException(roihn.ihwnc(bg.ck(34517), action));
                        }
                    }

                    if (resolved)
                        break;
                }

                state = CopyFile(node.egiwq, magrc.lbnhg, source, target, remoteItem, localItem, rewrite, resume, overwrite);

            }
            finally
            {
                magrc.nbrfw += node.Item.Length;
                magrc.cwdih++;
                if (state == bknrk.dizzo)
                    magrc.oezox++;
                kmnhk(state);

            }

            return (state == bknrk.dizzo);
        }

        /// <summary>
        /// Performs the copy chosen in TransferFile, retrying while the handler picks retry.
        /// Rewrite starts at offset 0, resume at the target's current length, and otherwise a full
        /// copy runs with the overwrite flag. Returns dizzo on success and bzcnd when the handler
        /// gives up.
        /// </summary>
        private bknrk CopyFile(string sourcePath, string destinationPath, terlp source, terlp target, terlp remoteItem, terlp localItem, bool rewrite, bool resume, bool overwrite)
        {
            krmbl(bg.ck(34557), sourcePath, destinationPath);
            kmnhk(bknrk.dxdxz);

            while (true)
            {
                aiewp();

                try
                {
                    if (rewrite)
                        if (zpvjm)
                            pnznp(source, target, sourcePath, destinationPath, 0L, target.Length);
                        else
                            bkhso(source, target, sourcePath, destinationPath, 0L, target.Length);
                    else if (resume)
                        if (zpvjm)
                            pnznp(source, target, sourcePath, destinationPath, target.Length, target.Length);
                        else
                            bkhso(source, target, sourcePath, destinationPath, target.Length, target.Length);
                    else if (zpvjm)
                        drtra(source, target, sourcePath, destinationPath, overwrite);
                    else
                        aqcsq(source, target, sourcePath, destinationPath, overwrite);
                    // Attributes are set on the target side: through wmyfj on uploads, on the
                    // local file on downloads.
                    if (otxws != osjxd.nitfv)
                    {
                        if (zpvjm)
                            wmyfj(destinationPath, source);
                        else
                            SetLocalAttributes(destinationPath, source);
                    }

                    return bknrk.dizzo;
                }
                catch (Rebex.IO.BatchTransferException ex)
                {
                    watoz choice;
                    odbww(ex.InnerException, ex.Message, ahiok.jvzls, remoteItem, localItem, watoz.mvfjf, out choice);
                    if (choice == watoz.rguyw)
                        continue;
                    return bknrk.bzcnd;
                }
            }
        }

        private terlp FindItem(string path, bool isSource, bool detailed)
        {
            return GetItem(path, isSource, detailed, null);
        }

        /// <summary>
        /// Local paths go to GetLocalItem. A remote path that is empty or equal to bg.ck(22393)
        /// after trimming remote separators is built with terlp.tmbzm without a lookup. Other
        /// remote paths use the detailed lookup only when detailed is set and hwvpp holds.
        /// </summary>
        private terlp GetItem(string path, bool isSource, bool detailed, terlp hint)
        {
            if (vznpd(isSource))
                return GetLocalItem(path);

            string s = path.TrimEnd(gopkd);

            if (s.Length == 0)
            {
                return terlp.tmbzm(path);
            }
            else if (s.Equals(bg.ck(22393), StringComparison.Ordinal))
            {
                return terlp.tmbzm(path);
            }

            return (detailed && hwvpp) ? cfokg(path, false, hint) : rpowp(path, hint);
        }

        /// <summary>
        /// Deletes a source node. In delete mode it may refresh the item first, correcting the byte
        /// total: by the size difference for a file, plus the new length if a directory became a
        /// file, minus the old one in the reverse case. When moving, a directory is deleted only if
        /// it holds no entries. Delete mode counts files and links, and deletions that succeeded,
        /// in finally.
        /// </summary>
        private void DeleteItem(oouxk node)
        {
            bool canDelete = true;
            string path = node.egiwq;
            string localPath = nzmzn(path, null);
            string remotePath = lcald(path, null);

            magrc.rhsyf(node.Item.Item, remotePath, localPath);
            krmbl(bg.ck(34439), path);

            if (vxqor && node.Item.IsFile)
                kmnhk(bknrk.fiwnz);

            // Initial states used when no deletion happens: for example, a refresh that the
            // handler skipped still reports them.
            bknrk state = node.Item.IsFile ? bknrk.yfyiq : bknrk.wexcb;
            try
            {
                if (vxqor)
                {
                    while (true)
                    {
                        aiewp();
                        if (!eqzfy)
                            break;
                        try
                        {
                            terlp item = GetItem(path, true, true, node.Item);
                            if (item == null)
                                throw new Rebex.IO.BatchTransferException(null, null);
                            if (node.Item.IsFile == item.IsFile)
                            {
                                if (item.IsFile && item.Length != node.Item.Length)
                                    magrc.dqlwp += item.Length - node.Item.Length;
                            }
                            else if (item.IsFile)
                                magrc.dqlwp += item.Length;
                            else
                                magrc.dqlwp -= node.Item.Length;

                            node.crnzi(item);
                            magrc.rhsyf(item.Item, remotePath, null);
                            break;
                        }
                        catch (Rebex.IO.BatchTransferException ex)
                        {
                            string msg = (ex.InnerException == null)
                                ? roihn.ozcij(bg.ck(40441), path, node.Item.IsFile ? bg.ck(40364) : bg.ck(40358))
                                : roihn.ozcij(bg.ck(34494), path, node.Item.IsFile ? bg.ck(40364) : bg.ck(40358));
                            watoz choice;
                            odbww(ex.InnerException, msg, node.Item.IsFile ? ahiok.jmwfq : ahiok.vfrcj, node.Item, null, watoz.mvfjf, out choice);
                            if (choice == watoz.rguyw)
                                continue;
                            return;
                        }
                    }
                }
                else
                {
                    if (node.Item.IsDirectory)
                        if (zpvjm)
                            canDelete = ListLocalDirectory(node, false) == 0;
                        else
                            canDelete = dkqtj(node, false) == 0;
                }

                if (canDelete)
                    state = DeleteItemCore(path, node.Item);
            }
            finally
            {
                if (vxqor)
                {
                    if (node.Item.IsFile || node.Item.IsLink)
                    {
                        magrc.cwdih++;
                        if (node.Item.IsFile)
                            magrc.nbrfw += node.Item.Length;

                        if (state == bknrk.nuzsj)
                            magrc.oezox++;
                        if ((state == bknrk.zztbi) && node.Item.IsLink)
                            magrc.oezox++;
                    }
                }

                if (canDelete)
                    kmnhk(state);
            }
        }

        /// <summary>
        /// Deletes on the source side, locally when the local side is the source, retrying on
        /// request. Success gives nuzsj for files and zztbi for others; giving up gives bzcnd or
        /// pombe.
        /// </summary>
        private bknrk DeleteItemCore(string path, terlp item)
        {
            bknrk state;
            while (true)
            {
                aiewp();

                try
                {
                    if (zpvjm)
                        DeleteLocalItem(item);
                    else
                        ylbbl(item, path);
                    state = (item.IsFile) ? bknrk.nuzsj : bknrk.zztbi;
                }
                catch (Rebex.IO.BatchTransferException ex)
                {
                    watoz choice;
                    odbww(ex.InnerException, ex.Message, (item.IsFile) ? ahiok.lzqob : ahiok.ryvwt, item, null, watoz.mvfjf, out choice);
                    if (choice == watoz.rguyw)
                        continue;
                    state = (item.IsFile) ? bknrk.bzcnd : bknrk.pombe;
                }
                break;
            }
            return state;
        }

        /// <summary>
        /// Asks the handler about a link loop, offering rethrowing as the default.
        /// </summary>
        private void ReportLinkLoop(oouxk node, watoz allowed, out watoz action)
        {
            Exception error = uyjwg(roihn.ihwnc(bg.ck(34673), node.egiwq), null, ahiok.uypsd);
            ptneh(error, ahiok.uypsd, jtrdo(node.Item, null), rmyej(node.Item, null), watoz.cdcwq, allowed, out action);
        }

        /// <summary>
        /// Leaves state unchanged for a valid name. For an invalid one, the handler may skip, which
        /// sets bzcnd for files or pombe for directories, or rename. A rename replaces the name's
        /// length at the end of magrc.lbnhg with args.eafme. For example, "/t/a:b" with name "a:b"
        /// and new name "a_b" becomes "/t/a_b".
        /// </summary>
        private void CheckName(bool isFile, oouxk node, ref bknrk state)
        {
            string name = node.Item.Name;
            if (yvaml(name))
                return;

            ahiok kind = isFile ? ahiok.rbdez : ahiok.kxiqv;

            Exception error;
            if (isFile)
                error = uyjwg(roihn.ihwnc(bg.ck(34590), name), null, kind);
            else
                error = uyjwg(roihn.ihwnc(bg.ck(34770), name), null, kind);

            watoz action;
            ggkts args = ptneh(error, kind, jtrdo(node.Item, null), rmyej(node.Item, null), watoz.cdcwq, watoz.dvocn, out action);
            if (action == watoz.znhzt)
            {
                state = isFile ? bknrk.bzcnd : bknrk.pombe;
                return;
            }
            else if (action == watoz.lfdct)
            {
                var path = magrc.lbnhg.Remove(magrc.lbnhg.Length - name.Length, name.Length) + args.eafme;
                if (zpvjm)
                    magrc.wptwf = path;
                else
                    magrc.zwnex = path;
            }
        }

        /// <summary>
        /// Wraps inner with message and kind, then asks the handler, offering rethrowing as the
        /// default. When cpidk is false, the wrapped error is thrown at once.
        /// </summary>
        protected ggkts odbww(Exception inner, string message, ahiok kind, terlp remoteItem, terlp localItem, watoz allowed, out watoz action)
        {
            Exception error = uyjwg(message, inner, kind);
            if (!cpidk())
                throw error;
            return ptneh(error, kind, remoteItem, localItem, watoz.cdcwq, allowed, out action);
        }

        /// <summary>
        /// Asks the handler and validates its answer. cdcwq and giytw are always allowed: cdcwq
        /// rethrows error, and giytw throws a new error of kind bmuad around it. Any other action
        /// must be in allowed; a rename must also carry a name. Anything else becomes
        /// InvalidOperationException. The item in args is the remote one when the local side is the
        /// source, and the local one otherwise.
        /// </summary>
        protected ggkts ptneh(Exception error, ahiok kind, terlp remoteItem, terlp localItem, watoz defaultAction, watoz allowed, out watoz action)
        {
            Exception pending = uwxit(error);
            if (pending != null)
                throw pending;

            allowed |= watoz.cdcwq | watoz.giytw;
            ggkts args = new ggkts(zpvjm ? remoteItem : localItem, error, magrc.bpzxl, kind, magrc.zwnex, localItem == null ? null : (qdtbd)localItem.Item, magrc.wptwf, remoteItem == null ? null : remoteItem.Item, defaultAction, allowed, zpvjm ? oubhp : gnxaf, nupeo, magrc.kizzz);
            xthwe(args, remoteItem, localItem);
            switch (args.hrsvd)
            {
                case watoz.giytw:
                    throw uyjwg(bg.ck(40538), error, ahiok.bmuad);
                case watoz.cdcwq:
                    throw error;
                case watoz.znhzt:
                case watoz.qfbyk:
                case watoz.rdobx:
                case watoz.eaoev:
                case watoz.lyyvx:
                case watoz.rguyw:
                case watoz.qkxrj:
                case watoz.zvuem:
                case watoz.xxnld:
                    if ((allowed & args.hrsvd) == 0)
                        break;
                    action = args.hrsvd;
                    return args;
                case watoz.lfdct:
                    if ((allowed & watoz.lfdct) == 0)
                        break;
                    if (args.eafme == null)
                        throw new InvalidOperationException(bg.ck(34795), error);
                    action = watoz.lfdct;
                    return args;
                default:
                    throw new InvalidOperationException(roihn.ihwnc(bg.ck(34728), args.hrsvd), error);
            }
            throw new InvalidOperationException(roihn.ozcij(bg.ck(33904), args.hrsvd, kind), error);
        }

        /// <summary>
        /// Returns null when the local entry does not exist. Security, access and I/O errors become
        /// BatchTransferException, so callers can offer retry or skip; other exceptions pass
        /// through.
        /// </summary>
        private terlp GetLocalItem(string path)
        {
            try
            {
                qdtbd info = new qdtbd(path);
                if (!info.rfcsj)
                    return null;

                return new terlp(info);
            }
            catch (System.Security.SecurityException ex)
            {
                throw new Rebex.IO.BatchTransferException(ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new Rebex.IO.BatchTransferException(ex);
            }
            catch (System.IO.IOException ex)
            {
                throw new Rebex.IO.BatchTransferException(ex);
            }
        }

        private void DeleteLocalItem(terlp item)
        {
            try
            {
                ((qdtbd)item.Item).qmfpw();
            }
            catch (System.Security.SecurityException ex)
            {
                throw new Rebex.IO.BatchTransferException(roihn.ozcij(bg.ck(33847) + ex.Message, item.Path, item.IsFile ? bg.ck(40364) : bg.ck(40358)), ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new Rebex.IO.BatchTransferException(roihn.ozcij(bg.ck(33847) + ex.Message, item.Path, item.IsFile ? bg.ck(40364) : bg.ck(40358)), ex);
            }
            catch (System.IO.IOException ex)
            {
                throw new Rebex.IO.BatchTransferException(roihn.ozcij(bg.ck(33847) + ex.Message, item.Path, item.IsFile ? bg.ck(40364) : bg.ck(40358)), ex);
            }
        }

        /// <summary>
        /// With addItems, pushes the matching files and then every subdirectory except the excluded
        /// path onto cflat. The subdirectories are therefore popped first, and their masks apply
        /// during traversal. The count returned includes entries that were filtered out. Without
        /// addItems it only counts files and subdirectories, and DeleteItem uses that count.
        /// </summary>
        private int ListLocalDirectory(oouxk node, bool addItems)
        {
            qdtbd directory = (qdtbd)node.Item.Item;
            try
            {
                if (addItems)
                {
                    qdtbd[] directories = directory.hlnno();
                    qdtbd[] files = directory.lvdta();
                    foreach (qdtbd entry in files)
                    {
                        if ((this.sgbnx == null) || (string.Compare(this.sgbnx, entry.kyaze, StringComparison.OrdinalIgnoreCase) != 0))
                        {
                            if (node.htwgq.lmvnt(entry.kyaze, jhcal, vjist.MatchFile))
                            {
                                cjdtm(node, new terlp(entry));
                                krmbl(bg.ck(34005), entry.kyaze);
                            }
                        }
                    }
                    foreach (qdtbd entry in directories)
                    {
                        if ((this.sgbnx == null) || (string.Compare(this.sgbnx, entry.kyaze, StringComparison.OrdinalIgnoreCase) != 0))
                        {
                            cjdtm(node, new terlp(entry));
                            krmbl(bg.ck(34047), entry.kyaze);
                        }
                    }
                    return files.Length + directories.Length;
                }
                else
                    return System.IO.Directory.GetFiles(directory.kyaze).Length + System.IO.Directory.GetDirectories(directory.kyaze).Length;
            }
            catch (System.Security.SecurityException ex)
            {
                throw new Rebex.IO.BatchTransferException(roihn.ihwnc(bg.ck(33930) + ex.Message, node.egiwq), ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new Rebex.IO.BatchTransferException(roihn.ihwnc(bg.ck(33930) + ex.Message, node.egiwq), ex);
            }
            catch (System.IO.IOException ex)
            {
                string message;
                // An I/O error while listing a link for which gcjxi.qlqgk reports true gets its
                // own message text.
                if (node.Item.IsLink && gcjxi.qlqgk(node.egiwq))
                    message = roihn.ihwnc(bg.ck(34141) + ex.Message, node.egiwq);
                else
                    message = roihn.ihwnc(bg.ck(33930) + ex.Message, node.egiwq);
                throw new Rebex.IO.BatchTransferException(message, ex);
            }
        }

        private void CreateLocalDirectory(string path)
        {
            try
            {
                gcjxi.ptyug(xrpcj.lspjd(path));
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new Rebex.IO.BatchTransferException(roihn.ihwnc( bg.ck(34070) + ex.Message, path), ex);
            }
            catch (System.IO.IOException ex)
            {
                throw new Rebex.IO.BatchTransferException(roihn.ihwnc(bg.ck(34070) + ex.Message, path), ex);
            }
        }

        private void SetLocalAttributes(string path, terlp item)
        {
            try
            {
                gcjxi.rtihp(path, item, otxws);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new Rebex.IO.BatchTransferException(roihn.ihwnc( bg.ck(34100) + ex.Message, path), ex);
            }
            catch (System.IO.IOException ex)
            {
                throw new Rebex.IO.BatchTransferException(roihn.ihwnc(bg.ck(34100) + ex.Message, path), ex);
            }
        }

        /// <summary>
        /// CopyFile calls this only on uploads, and only when otxws is not nitfv.
        /// </summary>
        protected virtual void wmyfj(string path, terlp item)
        {
            //inheriting classes should implement this
            throw new System.NotImplementedException(bg.ck(34264));
        }

        /// <summary>
        /// Builds the error for a root source that does not exist; by default the same as gemnl.
        /// </summary>
        protected virtual Exception moupz(string message)
        {
            return gemnl(message);
        }

        /// <summary>
        /// Unless overridden, choosing xxnld ends the batch with this NotSupportedException,
        /// because TransferFile catches only BatchTransferException around the call.
        /// </summary>
        protected virtual bool hgcew(terlp localItem, terlp remoteItem)
        {
            throw new NotSupportedException(bg.ck(34277));
        }

        /// <summary>
        /// Logging hook that takes a format and its arguments; the base version discards them.
        /// </summary>
        protected virtual void krmbl(string format, params object[] args)
        {
        }
        /// <summary>
        /// Turns states into events. Traversal states (xpovi, tvkag, zwysw, ndwsu) go to jchtw when
        /// nceji holds, and a group of internal states is ignored. For deletions, fawfy gates a
        /// fixed set that goes to wyphf. Otherwise ayizm gates transfer events: fiwnz sets the
        /// expected size to the item length, and directory states set it to -1.
        /// </summary>
        protected virtual void kmnhk(bknrk state)
        {
            switch (state)
            {
                case bknrk.xpovi:
                case bknrk.tvkag:
                case bknrk.zwysw:
                case bknrk.ndwsu:
                    if (nceji)
                        jchtw(efqjv.pcfex(nihiu.cnljl(state), magrc));
                    return;
                case bknrk.frdzq:
                case bknrk.dxdxz:
                case bknrk.bzcnd:
                case bknrk.osztb:
                case bknrk.ujpyz:
                case bknrk.pqsby:
                case bknrk.qlgvs:
                case bknrk.whtus:
                case bknrk.hkrdd:
                    return;
            }

            if (magrc.bpzxl == Rebex.IO.TransferAction.Deleting)
            {
                if (!fawfy)
                    return;
                switch (state)
                {
                    case bknrk.fiwnz:
                    case bknrk.ilayy:
                    case bknrk.nuzsj:
                    case bknrk.zztbi:
                    case bknrk.fswkg:
                        wyphf(efqjv.moiat(nihiu.nndcl(state), magrc));
                        return;
                }
                return;
            }

            if (!ayizm)
                return;
            switch (state)
            {
                case bknrk.dizzo:
                    break;
                case bknrk.wexcb:
                    throw new InvalidOperationException(bg.ck(34224));
                case bknrk.fiwnz:
                    magrc.tzrmr = magrc.Item.Length;
                    magrc.irerq = 0L;
                    break;
                case bknrk.ilayy:
                case bknrk.fswkg:
                    magrc.tzrmr = -1L;
                    magrc.irerq = 0L;
                    break;
                default:
                    return;
            }
            khxjn(efqjv.tnvjp(nihiu.vfasu(state), magrc, 0L, 0));
        }

        /// <summary>
        /// Traversal stack: the last entry is the next node to visit, and Expand pushes children
        /// onto it.
        /// </summary>
        protected List<oouxk> cflat = new List<oouxk>();
        /// <summary>
        /// Nodes collected by Traverse in post-order, so descendants precede their directory;
        /// Process reads it from the end.
        /// </summary>
        protected List<oouxk> qglpf = new List<oouxk>();

    }
}
