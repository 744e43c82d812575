#if !(COMPACT_FRAMEWORK || MF)
using Rebex;
using System;
using System.Collections.Generic;
using IO = System.IO;
using System.Runtime.CompilerServices;

namespace Rebex
{
    /// <summary>
    /// Implements filters that get applied to a file set.
    /// </summary>
    internal abstract class ERH
    {
        Rebex.IO.FileSet C;
		string I;
		public bool U;

		public bool D;
		public string V;
		bool N;

		protected abstract char[] T { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		protected abstract string Q { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ERH(Rebex.IO.FileSet fs)
        {
            if (fs == null) throw new ArgumentNullException("fs");

			this.C = fs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ERH(bool isBatch)
		{
            this.FromOldApi = true;
		}

        public bool FromOldApi { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public string O { [MethodImpl(MethodImplOptions.NoInlining)] set { this.I = value; } }

		public Rebex.IO.FileSet L { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.C; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void W(string basePath, Rebex.IO.TraversalMode mode, Rebex.IO.TransferAction action)
        {
            try
            {
                this.U = mode != Rebex.IO.TraversalMode.NoRecurse;
                this.D = (action & (Rebex.IO.TransferAction.Delete)) != 0;
                this.V = null;
                if (this.U)
                {
                    foreach (char c in this.T)
                    {
                        if (-1 != basePath.IndexOf(c))
                        {
                            this.V = basePath;
                            break;
                        }
                    }
                }
            }
            finally
            {
                this.N = true;
            }
        }
    }

    internal class XRH : List<ERH>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XRH()
            : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XRH(ERH item)
        {
            this.Add(item);
        }
    }
}

namespace Rebex
{
    /// <summary>
    /// Represents one filesystem item.
    /// </summary>
    internal class ORH : Rebex.IO.FileSystemItem
    {
        Rebex.IO.FileSystemItem J;

		string I;

		string C;
		Rebex.IO.FileSystemItem CK;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ORH(Rebex.IO.LocalItem item)
            : base()
		{
            if (item == null) throw new ArgumentNullException("item");
			
            this.J = item;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ORH(Rebex.IO.FileSystemItem item, string first, string second)
            : base()
        {
            if (item == null) throw new ArgumentNullException("item");

            this.J = item;
			this.I = first;
			this.C = second;
        }

		public Rebex.IO.FileSystemItem CY { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.J; } }

        public bool KY { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.I != null; } }

        public Rebex.IO.FileSystemItem OriginalLink { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		
        public override string Name { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.J.Name; } }
        public override string Path { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.J.Path; } }
        public override bool IsLink { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.J.IsLink; } }
        public override long Length { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.J.Length; } }
        public override bool IsFile { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.J.IsFile; } }
        public override bool IsDirectory { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.J.IsDirectory; } }
    }
}

namespace Rebex
{
    internal class LRH
    {
        const char C = '\uffff';
        ERH I;
		ORH U;
		string D;
		string V;
		public bool N;
		public bool M;
		public bool T;
		public int Q;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LRH(ORH item, ERH filter, string localPath)
		{
            this.I = filter;
			this.U = item;
			this.D = localPath;
			this.N = this.I is Rebex.IO.FileFilter;
#pragma warning disable 612
			this.M = this.I is FileFilterV1;
#pragma warning restore 612
			this.T = false;
			this.Q = 0;
		}

        public ORH O { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.U; } }
        public ERH L { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.I; } }
        public string Z { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.D; } }
        public string W { [MethodImpl(MethodImplOptions.NoInlining)] set { this.V = value; } }

        public string J { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.V != null ? this.V : this.D; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KK(ORH item) {this.U = item; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void YK(char[] separators)
		{
			if (this.N)
			{
				this.V = null;
			}
		}
    }
}
#endif
