/*
 * Wraps another VFS node provider so that every call passes through one logging path before and
 * after it is forwarded to uqjgk. Each public override builds an izstt describing the call (an
 * operation name plus parameter names) and hands Execute a delegate that does the real work,
 * together with the argument values to show. ExecuteLogged then writes a BEGIN entry, runs the
 * delegate, and writes either an END entry with the formatted return value or an error entry
 * before rethrowing. Enumerable results are wrapped so their items are logged as the caller
 * enumerates them, not when the call returns. The log writer, base provider name and source tag
 * are fixed at construction and shared by every entry.
 */
namespace swhhl
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using Rebex.IO.FileSystem;
	using Rebex;

	/// <summary>
	/// Represents a VFS node provider that logs all its
	/// interactions with the base VFS node provider to the
	/// supplied <see cref="ILogWriter"/>.
	/// </summary>
	internal class hiekc : ddich
	{
		/// <summary>
		/// Printed by FormatReturnValue when a call returns null, including the void-like
		/// SetPropertyValue path.
		/// </summary>
		private const string NullText = "<NULL>";
		private const string Separator = " - ";
		/// <summary>
		/// The VFS source information format.
		/// </summary>
		private const string VfsSourceFormat = "---Vfs;{0};---";
		/// <summary>
		/// Returned by ToString, so this decorator shows up under this fixed name rather than its
		/// class name.
		/// </summary>
		private const string TypeName = "VfsProviderLogDecorator";

		/// <summary>
		/// Receives every BEGIN, END and exception entry; it is also handed to each decorator that
		/// rletp creates.
		/// </summary>
		private readonly ILogWriter logWriter;
		private readonly string vfsSource;

		/// <summary>
		/// Copied from the base provider's celuh at construction; vfsSource is built from it only
		/// once, so assigning it later does not change the tag on log entries.
		/// </summary>
		public string cqkry;

		private readonly string baseProviderName;

		/// <summary>
		/// Initializes a new instance of the hiekc class.
		/// </summary>
		/// <param name="baseProvider">The base VFS provider on which to log.</param>
		/// <param name="logWriter">Any class implementing the <see cref="ILogWriter"/> abstract class.</param>
		public hiekc(lynia baseProvider, ILogWriter logWriter)
			: base(baseProvider)
		{
			if (logWriter == null)
			{
				throw new ArgumentNullException("logWriter");
			}

			// Must be set before vfsSource is formatted on the following lines.
			this.cqkry = baseProvider.celuh;

			// Captured once so every FormatCall header shows the base provider's ToString as it
			// was at construction.
			this.baseProviderName = baseProvider.ToString();
			// If cqkry is "A", vfsSource becomes "---Vfs;A;---".
			this.vfsSource = string.Format(VfsSourceFormat, this.cqkry);

			this.logWriter = logWriter;
		}

		public override ntvjs gaboc(ntvjs parentNode, ntvjs childNode)
		{
			var operation = this.CreateOperation("Create", nameof(parentNode), nameof(childNode));

			// Parameter names and values are matched by position, so parentNode's path comes first
			// and childNode's second, in the same order as the names passed to CreateOperation.
			return this.Execute(operation, () => this.uqjgk.gaboc(parentNode, childNode), this.GetNodePath(parentNode), waolr.btyux(childNode));
		}

		public override ntvjs adiix(ghgjg parentPath, ntvjs childNode)
		{
			var operation = this.CreateOperation("Create", nameof(parentPath), nameof(childNode));

			return this.Execute(operation, () => this.uqjgk.adiix(parentPath, childNode), parentPath, waolr.btyux(childNode));
		}

		public override ntvjs xiqdb(ntvjs sourceFile, ntvjs targetNode)
		{
			var operation = this.CreateOperation("Copy", nameof(sourceFile), nameof(targetNode));

			return this.Execute(operation, () => this.uqjgk.xiqdb(sourceFile, targetNode), waolr.btyux(sourceFile), waolr.btyux(targetNode));
		}

		public override ntvjs daifm(ntvjs sourceFile, ghgjg targetPath)
		{
			var operation = this.CreateOperation("Copy", nameof(sourceFile), nameof(targetPath));

			return this.Execute(operation, () => this.uqjgk.daifm(sourceFile, targetPath), waolr.btyux(sourceFile), targetPath);
		}

		public override ntvjs ocwud(ghgjg sourceFile, ntvjs targetNode)
		{
			var operation = this.CreateOperation("Copy", nameof(sourceFile), nameof(targetNode));

			return this.Execute(operation, () => this.uqjgk.ocwud(sourceFile, targetNode), sourceFile, waolr.btyux(targetNode));
		}

		public override ntvjs aznbu(ghgjg nodePath)
		{
			var operation = this.CreateOperation("GetNode", nameof(nodePath));

			return this.Execute(operation, () => this.uqjgk.aznbu(nodePath), nodePath);
		}

		public override TNode hlamd<TNode>(ghgjg nodePath)
		{
			var operation = this.CreateOperation("GetNode", nameof(nodePath));

			return this.Execute(operation, () => this.uqjgk.hlamd<TNode>(nodePath), nodePath);
		}

		public override ntvjs wztyt(ntvjs nodeToDelete)
		{
			var operation = this.CreateOperation("Delete", nameof(nodeToDelete));

			return this.Execute(operation, () => this.uqjgk.wztyt(nodeToDelete), waolr.btyux(nodeToDelete));
		}

		public override ntvjs iqfjj(ghgjg path)
		{
			var operation = this.CreateOperation("Delete", nameof(path));
			return this.Execute(operation, () => this.uqjgk.iqfjj(path), path);
		}

		public override bool nsbyn(ntvjs node)
		{
			var operation = this.CreateOperation("Exists", nameof(node));

			return this.Execute(operation, () => this.uqjgk.nsbyn(node), waolr.btyux(node));
		}

		public override bool tivyt(ghgjg nodePath)
		{
			var operation = this.CreateOperation("Exists", nameof(nodePath));

			return this.Execute(operation, () => this.uqjgk.tivyt(nodePath), nodePath);
		}

		public override IEnumerable<TNode> rhcck<TNode>(ntvjs parentNode, NodeType nodeType = (NodeType)(-1))
		{
			var operation = this.CreateOperation("GetChildrenForNode", nameof(parentNode), nameof(nodeType));

			// Execute is typed as IEnumerable<object> so LogEnd can swap in its logging wrapper;
			// the result goes back through yzjwh.dnvdj<TNode> to match the declared return type.
			return yzjwh.dnvdj<TNode>(this.Execute<IEnumerable<object>>(operation, () => yzjwh.dnvdj<object>(this.uqjgk.rhcck<TNode>(parentNode, nodeType)), waolr.btyux(parentNode), nodeType));
		}

		public override IEnumerable<TNode> qqwau<TNode>(ghgjg parentNodePath, NodeType nodeType = (NodeType)(-1))
		{
			var operation = this.CreateOperation("GetChildrenForNode", nameof(parentNodePath), nameof(nodeType));

			return yzjwh.dnvdj<TNode>(this.Execute<IEnumerable<object>>(operation, () => yzjwh.dnvdj<object>(this.uqjgk.qqwau<TNode>(parentNodePath, nodeType)), parentNodePath, nodeType));
		}

		public override NodeAttributes pgzxq(ntvjs node)
		{
			var operation = this.CreateOperation("GetNodeAttributes", nameof(node));

			return this.Execute(operation, () => this.uqjgk.pgzxq(node), waolr.btyux(node));
		}

		public override NodeAttributes tgvkn(ghgjg nodePath)
		{
			var operation = this.CreateOperation("GetNodeAttributes", nameof(nodePath));

			return this.Execute(operation, () => this.uqjgk.tgvkn(nodePath), nodePath);
		}

		public override NodeTimeInfo tncia(ntvjs node)
		{
			var operation = this.CreateOperation("GetNodeTimeInfo", nameof(node));

			return this.Execute(operation, () => this.uqjgk.tncia(node), waolr.btyux(node));
		}

		public override NodeTimeInfo xggvu(ghgjg nodePath)
		{
			var operation = this.CreateOperation("GetNodeTimeInfo", nameof(nodePath));

			return this.Execute(operation, () => this.uqjgk.xggvu(nodePath), nodePath);
		}

		public override long tzmen(ntvjs node)
		{
			var operation = this.CreateOperation("GetNodeLength", nameof(node));

			return this.Execute(operation, () => this.uqjgk.tzmen(node), waolr.btyux(node));
		}

		public override long hqwfz(ghgjg nodePath)
		{
			var operation = this.CreateOperation("GetNodeLength", nameof(nodePath));

			return this.Execute(operation, () => this.uqjgk.hqwfz(nodePath), nodePath);
		}

		public override IEnumerable<ntvjs> ndtlx(IEnumerable<ghgjg> nodePaths)
		{
			var operation = this.CreateOperation("GetNodes", nameof(nodePaths));

			return yzjwh.dnvdj<ntvjs>(this.Execute<IEnumerable<object>>(operation, () => yzjwh.dnvdj<object>(this.uqjgk.ndtlx(nodePaths)), nodePaths));
		}

		public override IEnumerable<TNode> lobyu<TNode>(IEnumerable<ghgjg> nodePaths)
		{
			var operation = this.CreateOperation("GetNodes", nameof(nodePaths));

			return yzjwh.dnvdj<TNode>(this.Execute<IEnumerable<object>>(operation, () => yzjwh.dnvdj<object>(this.uqjgk.lobyu<TNode>(nodePaths)), nodePaths));
		}

		public override T ztrxx<T>(object obj, string key)
		{
			var operation = this.CreateOperation("GetPropertyValue", nameof(obj), nameof(key));

			// Only an ntvjs obj can be shown as a path; any other object reaches waolr.btyux as
			// null through the as cast.
			return this.Execute(operation, () => this.uqjgk.ztrxx<T>(obj, key), waolr.btyux(obj as ntvjs), key);
		}

		public override NodeContent kdtjr(ntvjs node, NodeContentParameters contentParameters)
		{
			var operation = this.CreateOperation("GetContent", nameof(node), nameof(contentParameters));

			return this.Execute(operation, () => this.uqjgk.kdtjr(node, contentParameters), waolr.btyux(node), contentParameters);
		}

		public override NodeContent yoshn(ghgjg nodePath, NodeContentParameters contentParameters)
		{
			var operation = this.CreateOperation("GetContent", nameof(nodePath), nameof(contentParameters));

			return this.Execute(operation, () => this.uqjgk.yoshn(nodePath, contentParameters), nodePath, contentParameters);
		}

		public override nvojl burqk()
		{
			var operation = this.CreateOperation("GetRootDirectory");

			return this.Execute<nvojl>(operation, this.GetRootDirectoryCore);
		}

		public override nvojl nsfjt(string name, nvojl parentNode, avecn extendedProperties)
		{
			var operation = this.CreateOperation("MakeNewDirectoryNode", nameof(name), nameof(parentNode), nameof(extendedProperties));

			return this.Execute(operation, () => this.uqjgk.nsfjt(name, parentNode, extendedProperties), name, waolr.btyux(parentNode), extendedProperties);
		}

		public override peupm ugvnb(string name, nvojl parentNode, avecn extendedProperties)
		{
			var operation = this.CreateOperation("MakeNewFileNode", nameof(name), nameof(parentNode), nameof(extendedProperties));

			return this.Execute(operation, () => this.uqjgk.ugvnb(name, parentNode, extendedProperties), name, waolr.btyux(parentNode), extendedProperties);
		}

		public override shzee ybxdp(string name, nvojl parentNode, avecn extendedProperties)
		{
			var operation = this.CreateOperation(nameof(name), nameof(parentNode), nameof(extendedProperties));

			return this.Execute(operation, () => this.uqjgk.ybxdp(name, parentNode, extendedProperties), name, waolr.btyux(parentNode), extendedProperties);
		}

		public override ntvjs apwkh(ntvjs nodeToMove, ntvjs newParentNode)
		{
			var operation = this.CreateOperation("Move", nameof(nodeToMove), nameof(newParentNode));

			return this.Execute(operation, () => this.uqjgk.apwkh(nodeToMove, newParentNode), waolr.btyux(nodeToMove), waolr.btyux(newParentNode));
		}

		public override ntvjs mbznn(ntvjs nodeToMove, ghgjg newParentNode)
		{
			var operation = this.CreateOperation("Move", nameof(nodeToMove), nameof(newParentNode));

			return this.Execute(operation, () => this.uqjgk.mbznn(nodeToMove, newParentNode), waolr.btyux(nodeToMove), newParentNode);
		}

		public override ntvjs izwrd(ghgjg nodeToMove, ntvjs newParentNode)
		{
			var operation = this.CreateOperation("Move", nameof(nodeToMove), nameof(newParentNode));

			return this.Execute(operation, () => this.uqjgk.izwrd(nodeToMove, newParentNode), nodeToMove, waolr.btyux(newParentNode));
		}

		public override ntvjs mtdum(ghgjg nodeToMove, ghgjg targetNodePath)
		{
			var operation = this.CreateOperation("Move", nameof(nodeToMove), nameof(targetNodePath));

			return this.Execute(operation, () => this.uqjgk.mtdum(nodeToMove, targetNodePath), nodeToMove, targetNodePath);
		}

		public override ghgjg saaob(ntvjs node)
		{
			var operation = this.CreateOperation("NodeToPath", nameof(node));

			return this.Execute(operation, () => this.uqjgk.saaob(node), waolr.btyux(node));
		}

		public override ntvjs xfzdk(ntvjs node, string newName)
		{
			var operation = this.CreateOperation("Rename", nameof(node), nameof(newName));

			return this.Execute(operation, () => this.uqjgk.xfzdk(node, newName), waolr.btyux(node), newName);
		}

		public override ntvjs oqcfw(ghgjg originalPath, string newName)
		{
			var operation = this.CreateOperation("Rename", nameof(originalPath), nameof(newName));

			return this.Execute(operation, () => this.uqjgk.oqcfw(originalPath, newName), originalPath, newName);
		}

		public override ntvjs nhlzg(ntvjs node, NodeAttributes nodeAttributes)
		{
			var operation = this.CreateOperation("SetNodeAttributes", nameof(node), nameof(nodeAttributes));

			return this.Execute(operation, () => this.uqjgk.nhlzg(node, nodeAttributes), waolr.btyux(node), nodeAttributes.FileAttributes);
		}

		public override ntvjs zodxx(ghgjg nodePath, NodeAttributes attributes)
		{
			var operation = this.CreateOperation("SetNodeAttributes", nameof(nodePath), nameof(attributes));

			return this.Execute(operation, () => this.uqjgk.zodxx(nodePath, attributes), nodePath, attributes);
		}

		public override ntvjs etmnd(ntvjs node, NodeTimeInfo newTimeInfo)
		{
			var operation = this.CreateOperation("SetNodeTimeInfo", nameof(node), nameof(newTimeInfo));

			return this.Execute(operation, () => this.uqjgk.etmnd(node, newTimeInfo), waolr.btyux(node), newTimeInfo);
		}

		public override ntvjs epyzm(ghgjg nodePath, NodeTimeInfo newTimeInfo)
		{
			var operation = this.CreateOperation("SetNodeTimeInfo", nameof(nodePath), nameof(newTimeInfo));

			return this.Execute(operation, () => this.uqjgk.epyzm(nodePath, newTimeInfo), nodePath, newTimeInfo);
		}

		public override void ececd<T>(object obj, string key, T value)
		{
			var operation = this.CreateOperation("SetPropertyValue", nameof(obj), nameof(key), nameof(value));

			// Execute needs a result, so the forwarded call is wrapped in a delegate that returns
			// null, and the END entry then reads "<NULL>".
			this.Execute<object>(operation, () =>
			{
				this.uqjgk.ececd<T>(obj, key, value);
				return null;
			}, waolr.btyux(obj as ntvjs), key, value);
		}

		public override ntvjs gzpri(ntvjs node, NodeContent newContent)
		{
			var operation = this.CreateOperation("SetContent", nameof(node), nameof(newContent));

			return this.Execute(operation, () => this.uqjgk.gzpri(node, newContent), waolr.btyux(node), newContent);
		}

		public override ntvjs bzfci(ghgjg nodePath, NodeContent newContent)
		{
			var operation = this.CreateOperation("SetContent", nameof(nodePath), nameof(newContent));

			return this.Execute(operation, () => this.uqjgk.bzfci(nodePath, newContent), nodePath, newContent);
		}

		public override lynia rletp(lynia baseProvider)
		{
			// After riwhk runs, a new decorator is built over the given provider that shares this
			// instance's log writer.
			this.riwhk();
			return new hiekc(baseProvider, this.logWriter);
		}

		public override string ToString()
		{
			return TypeName;
		}

		protected override void gjsfs(bool disposing)
		{
			// Only the disposing branch is logged and forwarded; with false, neither base.gjsfs
			// nor any log entry runs.
			if (disposing)
			{
				var operation = this.CreateOperation("Dispose");

				this.Execute<object>(operation, () =>
				{
					base.gjsfs(disposing);
					// Returning the marker instead of null makes the END entry read "<<disposed>"
					// rather than "<NULL>".
					return DisposedMarker.Instance;
				}, disposing);
			}
		}

		/// <summary>
		/// Same as calling waolr.btyux directly.
		/// </summary>
		private ghgjg GetNodePath(ntvjs node)
		{
			return waolr.btyux(node);
		}

		/// <summary>
		/// The params array lets each override list its argument values inline; they must follow
		/// the order of the names given to CreateOperation.
		/// </summary>
		private T Execute<T>(izstt operation, Func<T> func, params object[] parameters)
		{
			return this.ExecuteLogged(operation, func, parameters);
		}

		private T ExecuteLogged<T>(izstt operation, Func<T> func, object[] parameters)
		{
			// The call text is built once and reused for BEGIN, END and exception entries, so all
			// three show the same header and arguments.
			var message = this.FormatCall(operation, parameters);

			this.LogBegin(message);
			T result;
			try
			{
				result = func();
			}
			catch (Exception ex)
			{
				this.LogException(message, ex);
				// A bare throw rethrows the original exception with its stack trace; no END entry
				// is written for a failed call.
				throw;
			}

			// LogEnd may return a wrapper in place of an enumerable result; the cast holds for the
			// IEnumerable<object> callers, and boxed bool or long results are unboxed here.
			return (T)this.LogEnd(message, result);
		}

		/// <summary>
		/// Writes the END entry and returns the value the caller should receive, which differs from
		/// returnValue only for enumerables.
		/// </summary>
		private object LogEnd(string message, object returnValue)
		{
			var value = returnValue;

			var isNode = value is ntvjs;
			var isString = value is string;
			var isPath = value is ghgjg;

			// Strings, nodes and paths are left out before the IEnumerable check, so a string is
			// printed whole instead of being wrapped character by character.
			var enumerable = isNode || isString || isPath ? null : value as System.Collections.IEnumerable;
			if (enumerable != null)
			{
				// The wrapper gets the log writer and the "enumerating object" prefix, so item
				// entries appear only when the caller enumerates, possibly long after END.
				value = uhyjs.xgkea<object>(yzjwh.dnvdj<object>(enumerable), this.logWriter, "VfsProviderLogDecorator - enumerating object: ");
			}

			// An enumerable is not enumerated here, which would use up a one-pass sequence, so
			// only a fixed note is printed.
			var valueText = enumerable != null ? "IEnumerable - attached WithLog() extension method" : this.FormatReturnValue(value);

			var returnText = "Return Value - " + valueText;

			// The message already ends with a newline from FormatCall, so "Return Value" starts on
			// its own line.
			this.WriteLog("END - " + message + returnText + Environment.NewLine, LogLevel.Info);

			return value;
		}

		private string FormatReturnValue(object value)
		{
			if (value is ntvjs node)
			{
				// A node is shown through the zphof of its waolr.btyux result instead of its own
				// ToString.
				return waolr.btyux(node).zphof;
			}

			return value != null ? value.ToString() : NullText;
		}

		/// <summary>
		/// The full exception text, including its stack trace, follows the call header on separate
		/// lines at Error level.
		/// </summary>
		private void LogException(string messagePrefix, Exception ex)
		{
			var message = "!!!EXCEPTION!!! - " + messagePrefix + Environment.NewLine + ex + Environment.NewLine;

			this.WriteLog(message, LogLevel.Error);
		}

		private void LogBegin(string message)
		{
			this.WriteLog("BEGIN - " + message, LogLevel.Info);
		}

		private void WriteLog(string message, LogLevel level = LogLevel.Info)
		{
			// Every entry uses FileSystemProvider as its source type and the hash code of uqjgk as
			// its id, so decorators over the same base object share that id.
			this.logWriter.Write(level, typeof(FileSystemProvider), this.uqjgk.GetHashCode(), this.vfsSource, message);
		}

		/// <summary>
		/// For base name "P", operation "Exists" and one parameter named node, the text is "P -
		/// Exists", a newline, then "node - " followed by the appended value and a final newline.
		/// </summary>
		private string FormatCall(izstt operation, object[] values)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.baseProviderName);
			sb.Append(Separator);
			sb.Append(operation.zznod);
			sb.AppendLine();

			// The loop is bounded by the operation's parameter list, so extra values are ignored
			// and fewer values than names would index past the end of values.
			var parameters = operation.zvyhq();
			for (int i = 0; i < parameters.Length; i++)
			{
				sb.Append(parameters[i].bjrmo);
				sb.Append(Separator);
				// yuuya.xexaq appends values[i]'s text to the builder in place.
				yuuya.xexaq(sb, values[i]);
				sb.AppendLine();
			}
			return sb.ToString();
		}

		/// <summary>
		/// Each call builds a new izstt; the name becomes the header after the separator in
		/// FormatCall.
		/// </summary>
		private izstt CreateOperation(string name, params btaim[] parameters) => new izstt(name, parameters);

		/// <summary>
		/// A named method so burqk can pass a method group to Execute.
		/// </summary>
		private nvojl GetRootDirectoryCore() => this.uqjgk.burqk();

		/// <summary>
		/// A single shared instance whose only role is to give the Dispose entry readable return
		/// text.
		/// </summary>
		private class DisposedMarker
		{
			private const string DisposedText = "<<disposed>";

			public static readonly DisposedMarker Instance = new DisposedMarker();
			public override string ToString() => DisposedText;
		}
	}
}
