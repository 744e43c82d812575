/*
 * Extends eqzlm with write operations. zcuex takes the base option set and adds handlers for
 * creating, deleting, renaming, moving, saving content and setting attributes or times, each bound
 * with an operation name and the shared executor. Each handler converts the incoming neqeo nodes
 * and forwards them to an abstract or virtual member. Where that member's converted result is
 * null, most handlers return the original node instead.
 */
using System;
using bovsh;
using System.IO;

namespace bovsh
{
    /// <summary>
    /// Custom virtual filesystem.
    /// </summary>
    public abstract class mgftq : eqzlm
    {
        private const string DeleteOperation = "Delete";
        private const string CreateDirectoryOperation = "CreateDirectory";
        private const string CreateFileOperation = "Createfile";
        private const string RenameOperation = "Rename";
        private const string MoveOperation = "Move";
        private const string SaveContentOperation = "SaveContent";
        private const string SetAttributesOperation = "SetAttributes";
        private const string SetDateTimeInfoOperation = "SetDateTimeInfo";

        /// <summary>
        /// Shared handler that throws NotSupportedException on every call; zcuex assigns it to
        /// axrtg.
        /// </summary>
        private static Func<eljof, neqeo, neqeo> unsupportedHandler = (parent, node) => throw new NotSupportedException();

        protected mgftq(abypx settings)
            : base(settings)
        { }

        protected mgftq()
            : base()
        { }

        internal mgftq(System.Lazy<sgani> lazyInitializer)
            : base(lazyInitializer)
        { }

        protected abstract ouefh yqdox(ouefh parent, ouefh directory);

        protected abstract rjtaj anmuz(ouefh parent, rjtaj file);

        protected abstract iakdq jamli(iakdq node);

        protected abstract iakdq olxzt(iakdq node, string newName);

        protected abstract iakdq sletk(iakdq node, crdvp content);

        protected abstract iakdq iruoi(iakdq node, urcvz dateTimeInfo);

        /// <summary>
        /// Default keeps the node unchanged, so setting attributes has no effect unless overridden.
        /// </summary>
        protected virtual iakdq rkahb(iakdq node, vthrf attributes)
        {
            return node;
        }

        protected virtual iakdq dnnqy(iakdq node, ouefh target)
        {
            // The move is carried out by the target directory's jmqfa.gphpu as an nxkon; clncb is
            // then called on the original node, and the moved node is converted back to an iakdq.
            neqeo moved = ((nxkon)target.jmqfa.gphpu).irhhu(node.saqoq(), target.saqoq());
            node.clncb();
            return htghj.qjvgc<iakdq>(moved);
        }

        internal override crdvp ybtiz(Stream stream)
        {
            return crdvp.kwvzu(stream);
        }

        internal override sgani zzpco()
        {
            return sgani.mayxn(this, guodc);
        }

        internal override dclha.cbjaz zcuex()
        {
            // Starts from the read-only options so every read handler stays in place and only
            // write slots are added.
            var options = base.zcuex();
            options.ontbq = jdacg.izetw<eljof, neqeo, neqeo>(OnCreateDirectory, CreateDirectoryOperation, liagh);
            options.jzvhs = jdacg.izetw<eljof, neqeo, neqeo>(OnCreateFile, CreateFileOperation, liagh);
            options.axrtg = unsupportedHandler;
            options.hrvsg = jdacg.jsqdm<neqeo>(OnDelete, DeleteOperation, liagh);
            options.bxvyb = jdacg.uatzs<string, neqeo>(OnRename, RenameOperation, liagh);
            options.zbwfs = jdacg.uatzs<crdvp, neqeo>(OnSaveContent, SaveContentOperation, liagh);
            options.mfsax = jdacg.uatzs<vthrf, neqeo>(OnSetAttributes, SetAttributesOperation, liagh);
            options.bgmyp = jdacg.uatzs<urcvz, neqeo>(OnSetDateTimeInfo, SetDateTimeInfoOperation, liagh);
            options.qlngp = jdacg.uatzs<neqeo, neqeo>(OnMove, MoveOperation, liagh);

            return options;
        }

        #region Virtual Nodes

        private neqeo OnCreateDirectory(eljof parent, neqeo directory)
        {
            neqeo created = fpzwc.fxijr(yqdox(htghj.qjvgc<ouefh>(parent), htghj.qjvgc<ouefh>(directory)));
            // If the subclass result converts to null, the incoming directory node is returned;
            // OnCreateFile does the same for files.
            return created ?? directory;
        }

        private neqeo OnCreateFile(eljof parent, neqeo file)
        {
            neqeo created = fpzwc.rybwy(anmuz(htghj.qjvgc<ouefh>(parent), htghj.qjvgc<rjtaj>(file)));
            return created ?? file;
        }

        private neqeo OnDelete(neqeo node)
        {
            return fpzwc.idtxq(jamli(htghj.qjvgc<iakdq>(node))) ?? node;
        }

        private neqeo OnRename(neqeo node, string newName)
        {
            // Unlike the other handlers, rename and move have no fallback to the original node.
            return olxzt(htghj.qjvgc<iakdq>(node), newName).saqoq();
        }

        private neqeo OnSaveContent(neqeo node, crdvp content)
        {
            // When psmci is set and dhjzk.kcwkv is off, the save is skipped and the node is
            // returned unchanged, matching OnGetContent.
            if (node.psmci && !dhjzk.kcwkv)
            {
                return node;
            }

            return fpzwc.idtxq(sletk(htghj.qjvgc<iakdq>(node), content)) ?? node;
        }

        private neqeo OnSetAttributes(neqeo node, vthrf attributes)
        {
            return fpzwc.idtxq(rkahb(htghj.qjvgc<iakdq>(node), attributes)) ?? node;
        }

        private neqeo OnSetDateTimeInfo(neqeo node, urcvz dateTimeInfo)
        {
            return fpzwc.idtxq(iruoi(htghj.qjvgc<iakdq>(node), dateTimeInfo)) ?? node;
        }

        private neqeo OnMove(neqeo node, neqeo target)
        {
            return fpzwc.idtxq(dnnqy(htghj.qjvgc<iakdq>(node), htghj.qjvgc<ouefh>(target)));
        }

        #endregion
    }
}
