#if !(COMPACT_FRAMEWORK || MF)
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.IO;
using System.Security;
using System.Security.Permissions;            
using IO = System.IO;
using Rebex.IO;
using System.Runtime.CompilerServices;

namespace Rebex
{
    internal abstract partial class WRH
    {
        protected List<LRH> C;
		protected List<LRH> I;
        protected KMH U;
		protected char[] D;
		protected char[] V;
		XRH N;
		string M;
		TransferMethod T;
		MoveMode Q;
		LinkProcessingMode O;
		ActionOnExistingFiles L;
		int Z;
		char W;
		char J;
		char CK;
		char KK;
		static char[] YK;

        protected abstract bool TK { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        protected abstract char PK { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        protected abstract char QK { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        protected abstract char[] FK { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract string XK(string path);
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract ORH LK(string path, bool flag, ORH parent);
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract ORH ZK(string path, ORH parent);
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract int JK(LRH entry, bool flag);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract bool CY();

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract Exception KY(string path);
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract Exception SY(string path, Exception error, TransferProblemType problem);
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void BY(string path);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract long HY(ORH source, ORH target, string sourcePath, string targetPath, bool flag);
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract long HY(ORH source, ORH target, string sourcePath, string targetPath, long offset, long length);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract long IY(ORH source, ORH target, string sourcePath, string targetPath, bool flag);
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract long IY(ORH source, ORH target, string sourcePath, string targetPath, long offset, long length);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void UY(ORH item, string path);
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void DY();
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract Exception AY(Exception error);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void RY(SMH state, ORH source, ORH target);

        protected abstract object MY { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        protected abstract bool TY { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        protected abstract bool PY { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        protected abstract bool QY { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void FY(object state);
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void GY(object state);
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void EY(object state);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected WRH()
		{
            this.C = new List<LRH>();
			this.I = new List<LRH>();
            this.D = new char[] { PK, QK };
            this.V = new char[] { PK, QK, Path.VolumeSeparatorChar, Path.PathSeparator, Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
			this.Z = 0;
            this.U = new KMH(TransferAction.Additive, false, false);
		}

        protected char[] OY { [MethodImpl(MethodImplOptions.NoInlining)] get { return (char[])(this.D.Clone()); } }

        protected char[] LY { [MethodImpl(MethodImplOptions.NoInlining)] get { return (char[])(this.V.Clone()); } }

        protected bool ZY { [MethodImpl(MethodImplOptions.NoInlining)] get { return (this.Q == Rebex.IO.MoveMode.Prefer) && this.WY; } }

        protected bool WY { [MethodImpl(MethodImplOptions.NoInlining)] get { return (this.Q == Rebex.IO.MoveMode.Prefer) ? (this.AK || this.VK) : (this.Q == Rebex.IO.MoveMode.Always); } }

        protected bool JY { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.YS; } }
		protected bool CS { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0 < (this.L & ActionOnExistingFiles.OverwriteDifferent); } }
		protected bool KS { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0 < (this.L & ActionOnExistingFiles.OverwriteOlder); } }
		protected bool YS { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0 < (this.L & ActionOnExistingFiles.OverwriteNewer); } }
		protected bool SS { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0 < (this.L & ActionOnExistingFiles.OverwriteOlderInArchive); } }
		protected bool BS { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0 < (this.L & ActionOnExistingFiles.OverwriteNewerInArchive); } }

        protected virtual ItemDateTimes BK
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
		get
        {
            return (ItemDateTimes.MDate | ItemDateTimes.Attributes);
        }
        }
        protected virtual TimeComparisonGranularity HK
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
		get
        {
            return TimeComparisonGranularity.NtfsFsDateTime;
        }
        }
        protected virtual Nullable<int> IK
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
		get
        {
            return new Nullable<int>();
        }
        }
        protected virtual bool UK
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
		get
        {
            return true;
        }
        }
        protected virtual bool DK
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
		get
        {
            return false;
        }
        }
        protected virtual bool AK
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
		get
        {
            return false;
        }
        }
        protected virtual bool VK
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
		get
        {
            return false;
        }
        }
        protected virtual bool NK
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
		get
        {
            return false;
        }
        }
        protected virtual string RK
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
		get
        {
            return null;
        }
        }

        protected static char[] HS
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
		get
        {
            char[] separators = new char[] { '\0' };
            return separators;
        }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void GK()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void EK()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void QS(string path, string destination, out string resolvedPath, out string resolvedDestination)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            if (this.MY == null)
                resolvedPath = path;
            else
                resolvedPath = this.XK(path);
            if (destination == null)
            {
                if (this.YS)
                {
                    throw new ArgumentNullException("destination", "No ActionOnExistingFiles was specified too (was set to OverwriteNewer). This combination is not supported. Specify Overwrite for a combination of always overwrite, or set ActionOnExistingFiles to Rename (the default) to use remote name alteration.");
                }
                resolvedDestination = null;
                return;
            }

            if (this.MY == null)
                resolvedDestination = destination;
            else
                resolvedDestination = this.XK(destination);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void FS(LRH entry, ORH target)
		{
            try
			{
                this.U.DK(target, entry.Z, entry.J);
                this.U.IsUnrecoverable = true;
				if (entry.N)
				{
                    this.U.ResetBytesTransferred();
                    this.U.ResetBytesTotal();
                    this.U.ResetCurrentFileBytesTransferred();
					this.U.CurrentFileBytesTotal
					  = this.U.Item.Length;
                    this.U.IsUnrecoverable = false;
				}
			}
			finally
			{
				if (entry.N)
				{
                        DY();
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GS(ORH item)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ES()
        {
            this.YD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OS()
		{
            DY();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WS()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void JS(TransferAction action, XRH filters, string destination, TransferMethod method, MoveMode moveMode, LinkProcessingMode linkMode, ActionOnExistingFiles existingFiles, ORH target)
        {
            if (filters == null)
            {
                throw new ArgumentNullException("filters");
            }
            if (destination == null)
            {
                throw new ArgumentNullException("destination");
            }
            this.N = filters;
            this.M = destination;
            this.T = method;
            this.Q = moveMode;
            this.O = linkMode;
            this.L = existingFiles;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CB()
        {
            if (this.N == null)
            {
                return;
            }

            while (this.C.Count > 0)
            {
                this.YB(this.C[0]);
                this.C.RemoveAt(0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void YB(LRH entry)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SB(LRH entry, BatchProblemReactions current, out BatchProblemReactions result)
        {
            result = current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BB()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HB(LRH entry)
        {
            ORH item = null;
            if (entry.N)
            {
                item = this.VD(entry.O, true);
            }
            else
            {
                item = this.UB(entry.J);
            }

            if (item == null)
            {
                throw new RessourceNotFoundException(entry.J);
            }
            if (item.IsFile)
            {
                this.WB(entry.J, item, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VB(LRH entry)
        {
            if (entry.N)
            {
                this.PB(entry.O);
            }
            else
            {
                XD(this.UB(entry.J));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RB(LRH entry, BatchProblemReactions current, out BatchProblemReactions result)
        {
            if (BatchProblemReactions.ReportAndAbort == current)
            {
                result = current;
            }
            else
            {
                result = BatchProblemReactions.ReportAndAbort;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MB(bool copy, LRH entry, ref JRH negotiation)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FB(ORH item)
        {
            try
            {
                this.BY(item.Path);
            }
            catch (Exception error)
            {
                throw this.AY(error);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EB(string path)
        {
            try
            {
                this.DY(path);
            }
            catch (Exception error)
            {
                throw this.AY(error);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void XB(string path, ORH item)
        {
            foreach (LRH entry in this.C)
            {
                if (entry.O == item)
                {
                    entry.T = true;
                    return;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void WK(string name, ORH item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void NY(string format, params object[] args)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void XY(JRH negotiation)
        {
        }
    }
}
#endif
