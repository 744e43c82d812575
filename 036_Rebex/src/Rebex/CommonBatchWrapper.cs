#if !(COMPACT_FRAMEWORK || MF)
using System;
using System.Runtime.CompilerServices;

namespace Rebex
{
    internal class CMH : Rebex.IO.FileSystemItem
    {
        string C;
        string I;
        long U;
        bool D;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private CMH(bool isDirectory, string path, string name, long size)
        {
            this.C = name;
            this.I = path;
            if (isDirectory)
            {
                this.IsDirectory = true;
            }
            else
            {
                this.IsFile = true;
                this.U = size;
                this.D = this.Name == null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EK(long length)
        {
            if (this.IsDirectory)
            {
                throw new InvalidOperationException("Can't set Length of a directory item.");
            }
            this.U = length;
        }

        public override string Name { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.C; } }
        public override string Path { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.I; } }
        public override long Length { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.U; } }
        public override bool IsFile { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public override bool IsDirectory { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public override bool IsLink { [MethodImpl(MethodImplOptions.NoInlining)] get { return false; } }
    }
}

namespace Rebex
{
    internal partial class KMH
    {
        bool C;
        bool I;
        Rebex.IO.TransferAction U;
        Rebex.IO.FileSystemItem D;
        string V;
        string N;

        long M;
        long T;

        int Q;
        int O;
        int L;
        long Z;
        long W;
        long J;

        long CK;
		object KK;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KMH(Rebex.IO.TransferAction action, bool isForSingleOperation, bool isLocking)
        {
            this.IsForSingleOperation = isForSingleOperation;
            this.IsLocking = isLocking;
            this.Action = action;
			this.ResetBytesProcessed();
            this.ResetBytesPerSecond();
        }

        public bool IsForSingleOperation { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        public bool IsLocking { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        public Rebex.IO.TransferAction Action { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        public Rebex.IO.FileSystemItem Item { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        public string YK { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.N; } }

        public string LocalPath { [MethodImpl(MethodImplOptions.NoInlining)] set { this.N = value; } }
        public string RemotePath { [MethodImpl(MethodImplOptions.NoInlining)] set { this.V = value; } }

        public long CurrentFileBytesTotal { [MethodImpl(MethodImplOptions.NoInlining)] set { this.Z = value; } }
        public long CurrentFileBytesTransferred { [MethodImpl(MethodImplOptions.NoInlining)] set { this.W = value; } }

        public int FilesTotal { [MethodImpl(MethodImplOptions.NoInlining)] set { this.L = value; } }
        public int FilesProcessed { [MethodImpl(MethodImplOptions.NoInlining)] set { this.O = value; } }
        public int FilesTransferred { [MethodImpl(MethodImplOptions.NoInlining)] set { this.Q = value; } }

        public long BytesTotal { [MethodImpl(MethodImplOptions.NoInlining)] set { this.J = value; } }
		public long BytesTransferred { [MethodImpl(MethodImplOptions.NoInlining)] set { this.M = value; } }
        public long BytesProcessed { [MethodImpl(MethodImplOptions.NoInlining)] set { this.T = value; } }
        public long BytesPerSecond { [MethodImpl(MethodImplOptions.NoInlining)] set { this.CK = value; } }
        public object UserState { [MethodImpl(MethodImplOptions.NoInlining)] set { this.KK = value; } }

        public bool SK { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0 < this.J; } }
        public bool BK { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0 <= this.M; } }
        public bool HK { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0 <= this.T; } }
        public bool IK { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0 < this.CK; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DK(Rebex.IO.FileSystemItem item, string localPath, string remotePath)
        {
            this.Item = item;
            this.LocalPath = localPath;
            this.RemotePath = remotePath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AK(bool reset)
        {
            this.ResetBytesProcessed();
        }
    }
}
#endif
