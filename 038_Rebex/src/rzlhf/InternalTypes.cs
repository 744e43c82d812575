/*
 * Declares internal contracts and data shapes with no behaviour of their own: a level-aware log
 * writer, an activity flag, generic service lookup, items attached to and detached from an owner,
 * a file-system node abstraction, an asynchronous segment-reading delegate, plain record structs
 * and a flags enum of diagnostic items.
 */
using Rebex;
using Rebex.IO.FileSystem;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
namespace rzlhf {
	internal interface ISimpleLogWriter
	{
		LogLevel Level { get; }
		void Write(LogLevel level, string area, string message);
		/// <summary>
		/// This overload adds a byte range, given by offset and count within buffer, alongside the
		/// text message.
		/// </summary>
		void Write(LogLevel level, string area, string message, byte[] buffer, int offset, int count);
	}
	internal interface IActivityState
	{
		bool IsActive { get; }
	}
}
namespace rzlhf {
	internal interface IServiceResolver
	{
		TInterface GetService<TInterface>() where TInterface: class;
	}
	/// <summary>
	/// Because this extends IDeserializationCallback, implementers also get OnDeserialization,
	/// called once the object graph has been deserialized.
	/// </summary>
	internal interface IOwnedItem: IDeserializationCallback
	{
		zrlju Owner { get; }
		void Attach(zrlju owner);
		void Detach(zrlju owner);
	}
}
namespace rzlhf {
	internal interface IFileSystemNode: IEnumerable<IFileSystemNode>, System.Collections.IEnumerable
	{
		wbmkb FileSystem { get; }
		string Name { get; }
		string FullPath { get; }
		string Extension { get; }
		xikkd Path { get; }
		NodeType NodeType { get; }
		IFileSystemNode Parent { get; }
		bool IsFile { get; }
		bool IsDirectory { get; }
		bool IsRoot { get; }
		bool Exists { get; }
		long Length { get; }
		NodeAttributes Attributes { get; }
		NodeTimeInfo TimeInfo { get; }
		bool IsReadOnly { get; }
		object Tag { get; set; }
		nzlyo Context { get; }
		IEnumerable<IFileSystemNode> GetChildren();
		IEnumerable<IFileSystemNode> GetChildren(NodeType nodeType);
		NodeContent GetContent(NodeContentParameters parameters);
		/// <summary>
		/// These operations return an IFileSystemNode rather than void, so a caller can keep
		/// working with the node that results from each change.
		/// </summary>
		IFileSystemNode Delete();
		IFileSystemNode Refresh();
		IFileSystemNode Rename(string newName);
		IFileSystemNode CopyTo(IFileSystemNode target);
		IFileSystemNode MoveTo(IFileSystemNode target);
		IFileSystemNode SetContent(NodeContent content);
		IFileSystemNode SetAttributes(NodeAttributes attributes);
		IFileSystemNode SetTimeInfo(NodeTimeInfo timeInfo);
		bool IsValid();
		IFileSystemNode GetChild(ugqyd name);
		bool Any(Func<IFileSystemNode, bool> predicate);
	}
}
namespace rzlhf {
	internal delegate Task<int> AsyncSegmentReader<T0>(ArraySegment<T0> segment);
}
namespace rzlhf {
	internal struct KeyRecord
	{
		public string Name;
		public byte[] Data;
		public byte[] Salt;
		public byte[] Hash;
	}
}
namespace rzlhf {
	internal struct RegionInfo
	{
		public int X;
		public int Y;
		public int Width;
		public int Height;
	}
}
namespace rzlhf {
	[Flags]
	internal enum DiagnosticItems: int
	{
		Version = 1,
		Platform = 2,
		Culture = 4,
		/// <summary>
		/// The values skip 16 and place Environment and Connection at bits 9 and 10 (512 and 1024),
		/// so every member stays a distinct bit.
		/// </summary>
		Cryptography = 32,
		/// <summary>
		/// Test process environment and available resources. (most stuff that does not require actual communication)
		/// </summary>
		Environment = 1 << 9,
		/// <summary>
		/// Test connection / authentication.
		/// </summary>
		Connection = 1 << 10,
		/// <summary>
		/// All test items.
		/// </summary>
		All = Version | Platform | Culture | Cryptography | Environment | Connection
	}
}
