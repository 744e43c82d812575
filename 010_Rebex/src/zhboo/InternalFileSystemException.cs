using System;
using System.Runtime.Serialization;
using System.Security;
using Rebex;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Providers;

namespace zhboo {
  /// <summary>
  /// Signals failures specific to <see cref="T:Rebex.IO.FileSystem.FileSystem"/> operations.
  /// </summary>
  [Serializable]
  internal class InternalFileSystemException : FileSystemException {
    /// <exclude/>
    public InternalFileSystemException() {
    }
    /// <exclude/>
    public InternalFileSystemException(string message) : base(message) {
    }
    /// <exclude/>
    public InternalFileSystemException(string message, Exception innerException) : base(message, innerException) {
    }
    /// <exclude/>
    protected InternalFileSystemException(SerializationInfo info, StreamingContext context) : base(info, context) {
    }
  }
}
