/*
 * Wraps a custom virtual file system provider so that each overridden operation is forwarded to
 * the wrapped provider and written to an ILogWriter. Each call produces a BEGIN entry, followed by
 * either an END entry with the return value or an error entry with the exception. Every override
 * captures its own MethodInfo by reflection and hands CallWithLog a lambda that makes the real
 * call, plus the argument values to record. CallWithLog pairs those values with the reflected
 * parameter names, logs, runs the lambda and passes the result through EndLog. EndLog replaces
 * enumerable results with a WithLog wrapper. Every entry goes through Log, which tags it with the
 * wrapped provider's type, hash code and a label built at construction.
 */
namespace draralor {
    #pragma warning disable 1591

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text;
    using Rebex;
    using Rebex.IO.FileSystem;

    /// <summary>
    /// Decorator over the provider given to the constructor, reachable as Source; apart from
    /// logging, each override only forwards the call and rethrows whatever the wrapped call throws.
    /// </summary>
    internal class VfsProviderLogDecorator : CustomVfsProviderDecoratorBase {
        #pragma warning restore 1591

        /// <summary>
        /// NULL is the text logged for a null return value; SEPARATOR sits between a parameter name
        /// and its value in the parameter block.
        /// </summary>
        private const string NULL = "<NULL>", SEPARATOR = " - ";

        /// <summary>
        /// Default for the nodeType argument of both GetChildNodes overrides; it is forwarded to
        /// the wrapped provider unchanged and logged like any other argument.
        /// </summary>
        private const NodeType AnyNodeType = (NodeType) (-1);
        
        /// <summary>
        /// Shared with every decorator produced by Clone.
        /// </summary>
        private readonly ILogWriter logWriter;
        /// <summary>
        /// Label attached to every log entry; it is fixed in the constructor from Name, so
        /// assigning Name afterwards does not change it.
        /// </summary>
        private readonly string source;

        /// <summary>
        /// Copied from the wrapped provider's Name; although public and writable, it is read only
        /// while the constructor builds source.
        /// </summary>
        public string Name;

        /// <inheritdoc/>
        public VfsProviderLogDecorator(CustomVfsProviderBase vfsProvider, ILogWriter logWriter)
            : base(vfsProvider) {

            // This check runs after base(vfsProvider) has already executed, so the base
            // constructor receives the provider even when this throws.
            if (logWriter == null) {
                throw new ArgumentNullException("logWriter");
            }
            // Requires vfsProvider to be a VfsProvider: any other CustomVfsProviderBase makes this
            // cast throw InvalidCastException, and a null provider fails when Name is read.
            this.Name = ((VfsProvider) vfsProvider).Name;
            // The format string's {0} placeholder is filled with Name, giving a per-provider tag
            // for the log.
            this.source = "---Vfs;{0};---".Fmt(Name);
            this.logWriter = logWriter;
        }

        /// <inheritdoc/>
        public override IVfsNode CreateDirectory(IVfsNode parentNode, IVfsNode sourceNode) {
            // The reflected MethodInfo supplies the parameter names (here parentNode and
            // sourceNode) that label the logged values, so the extra arguments to CallWithLog must
            // follow the method's declared parameter order, one per parameter.
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // The log arguments are evaluated before CallWithLog starts, so anything thrown while
            // computing them happens before the BEGIN entry and outside the exception logging.
            // Only failures inside the lambda are logged and rethrown, including an
            // InvalidCastException from casting Source.
            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).CreateDirectory(
                        parentNode: parentNode, 
                        sourceNode: sourceNode),
                        ToNodePath(parentNode), 
                        NodePathHelper.GetNodePath(sourceNode));
        }

        /// <inheritdoc/>
        public override IVfsNode CreateDirectory(NodePath path, IVfsNode sourceNode) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // In overloads that take a NodePath, the path itself is logged; node arguments are
            // logged as their node path rather than as the node object.
            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).CreateDirectory(
                        path: path, 
                        sourceNode: sourceNode),
                        path, 
                        NodePathHelper.GetNodePath(sourceNode));
        }

        /// <inheritdoc/>
        public override IVfsNode CreateFile(IVfsNode parentNode, IVfsNode sourceNode) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).CreateFile(
                        parentNode: parentNode, 
                        sourceNode: sourceNode),
                        NodePathHelper.GetNodePath(parentNode), 
                        NodePathHelper.GetNodePath(sourceNode));
        }

        /// <inheritdoc/>
        public override IVfsNode CreateFile(IVfsNode parentNode, NodePath path) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).CreateFile(
                        parentNode: parentNode, 
                        path: path),
                        NodePathHelper.GetNodePath(parentNode), 
                        path);
        }

        /// <inheritdoc/>
        public override IVfsNode CreateFile(NodePath path, IVfsNode sourceNode) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).CreateFile(
                        path: path, 
                        sourceNode: sourceNode),
                        path, 
                        NodePathHelper.GetNodePath(sourceNode));
        }

        /// <inheritdoc/>
        public override IVfsNode GetNode(NodePath path) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // GetNode and NodeExists reach Source through IReadOnlyVfsProvider, while most other
            // overloads cast it to VfsProvider; the cast sits inside the lambda, so a Source
            // lacking the needed type shows up as a logged exception.
            return CallWithLog<IVfsNode>(method, () =>
                    ((IReadOnlyVfsProvider) this.Source).GetNode(
                        path: path),
                        path);
        }

        /// <inheritdoc/>
        public override TNode GetNode<TNode>(NodePath path) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // The TNode result travels through EndLog as object and is cast back to TNode by
            // CallWithLog; when it is a node, the END entry shows its full path.
            return CallWithLog<TNode>(method, () =>
                    ((IReadOnlyVfsProvider) this.Source).GetNode<TNode>(
                        path: path),
                        path);
        }

        /// <inheritdoc/>
        public override IVfsNode GetParentNode(IVfsNode node) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // The argument node is logged by its path before the call, and the returned parent is
            // logged by its own full path in the END entry.
            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).GetParentNode(
                        node: node),
                        NodePathHelper.GetNodePath(node));
        }

        /// <inheritdoc/>
        public override IVfsNode GetParentNode(NodePath path) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).GetParentNode(
                        path: path),
                        path);
        }

        /// <inheritdoc/>
        public override bool NodeExists(IVfsNode node) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // A bool result is neither a node nor enumerable, so EndLog logs it through ToString.
            return CallWithLog<bool>(method, () =>
                    ((IReadOnlyVfsProvider) this.Source).NodeExists(
                        node: node),
                        NodePathHelper.GetNodePath(node));
        }

        /// <inheritdoc/>
        public override bool NodeExists(NodePath path) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<bool>(method, () =>
                    ((IReadOnlyVfsProvider) this.Source).NodeExists(
                        path: path),
                        path);
        }

        /// <inheritdoc/>
        public override IEnumerable<TNode> GetChildNodes<TNode>(IVfsNode parentNode, NodeType nodeType = AnyNodeType) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // As in GetNodesByNodePaths<TNode>, the sequence is requested as IEnumerable<object>.
            // The END entry shows a fixed note instead of the children, because EndLog itself does
            // not enumerate them.
            var nodes = CallWithLog<IEnumerable<object>>(method, () =>
                    ((VfsProvider) this.Source).GetChildNodes<TNode>(
                        parentNode: parentNode, 
                        nodeType: nodeType).Cast<object>(),
                        NodePathHelper.GetNodePath(parentNode), 
                        nodeType);
            // Cast<TNode> is lazy, so an element of the wrong type fails only when the caller
            // enumerates, outside CallWithLog and its exception logging.
            return nodes.Cast<TNode>();
        }

        /// <inheritdoc/>
        public override IEnumerable<TNode> GetChildNodes<TNode>(NodePath path, NodeType nodeType = AnyNodeType) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // nodeType is logged as passed, including the AnyNodeType default when the caller
            // omits it.
            var nodes = CallWithLog<IEnumerable<object>>(method, () =>
                    ((VfsProvider) this.Source).GetChildNodes<TNode>(
                        path: path, 
                        nodeType: nodeType).Cast<object>(),
                        path, 
                        nodeType);
            return nodes.Cast<TNode>();
        }

        /// <inheritdoc/>
        public override NodeAttributes GetNodeAttributes(IVfsNode node) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // A NodeAttributes result goes through EndLog like any other value and is logged via
            // ToString unless it is a node or an enumerable.
            return CallWithLog<NodeAttributes>(method, () =>
                    ((VfsProvider) this.Source).GetNodeAttributes(
                        node: node),
                        NodePathHelper.GetNodePath(node));
        }

        /// <inheritdoc/>
        public override NodeAttributes GetNodeAttributes(NodePath path) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<NodeAttributes>(method, () =>
                    ((VfsProvider) this.Source).GetNodeAttributes(
                        path: path),
                        path);
        }

        /// <inheritdoc/>
        public override NodeTimeInfo GetNodeTimeInfo(IVfsNode node) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<NodeTimeInfo>(method, () =>
                    ((VfsProvider) this.Source).GetNodeTimeInfo(
                        node: node),
                        NodePathHelper.GetNodePath(node));
        }

        /// <inheritdoc/>
        public override NodeTimeInfo GetNodeTimeInfo(NodePath path) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<NodeTimeInfo>(method, () =>
                    ((VfsProvider) this.Source).GetNodeTimeInfo(
                        path: path),
                        path);
        }

        /// <inheritdoc/>
        public override long GetContentLength(IVfsNode node) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // The long result is boxed on its way through EndLog and unboxed again by the cast in
            // CallWithLog.
            return CallWithLog<long>(method, () =>
                    ((VfsProvider) this.Source).GetContentLength(
                        node: node),
                        NodePathHelper.GetNodePath(node));
        }

        /// <inheritdoc/>
        public override long GetContentLength(NodePath path) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<long>(method, () =>
                    ((VfsProvider) this.Source).GetContentLength(
                        path: path),
                        path);
        }

        /// <inheritdoc/>
        public override IEnumerable<IVfsNode> GetNodesByNodePaths(IEnumerable<NodePath> paths) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // The whole path collection is logged as a single parameter value; the result is
            // converted to IVfsNode lazily, like the generic overload below.
            var nodes = CallWithLog<IEnumerable<object>>(method, () =>
                    ((IReadOnlyVfsProvider) this.Source).GetNodesByNodePaths(
                        paths: paths).Cast<object>(),
                        paths);
            return nodes.Cast<IVfsNode>();
        }

        /// <inheritdoc/>
        public override IEnumerable<TNode> GetNodesByNodePaths<TNode>(IEnumerable<NodePath> paths) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // EndLog swaps an enumerable result for an IEnumerable<object> wrapper, so the result
            // is requested as IEnumerable<object> and only then converted to TNode, lazily.
            var nodes = CallWithLog<IEnumerable<object>>(method, () =>
                    ((IReadOnlyVfsProvider) this.Source).GetNodesByNodePaths<TNode>(
                        paths: paths).Cast<object>(),
                        paths);
            return nodes.Cast<TNode>();
        }

        /// <inheritdoc/>
        public override T GetCustomData<T>(object userArgs, string customKey) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // userArgs is logged as a node path through the as-cast, so a userArgs that is not an
            // IVfsNode reaches NodePathHelper.GetNodePath as null.
            return CallWithLog<T>(method, () =>
                    ((ICustomDataProvider) this.Source).GetCustomData<T>(
                        userArgs: userArgs, 
                        customKey: customKey),
                        NodePathHelper.GetNodePath(userArgs as IVfsNode), 
                        customKey);
        }

        /// <inheritdoc/>
        public override NodeContent OpenFile(IVfsNode node, NodeContentParameters parameters) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // parameters is logged as its own value, while the node is logged by its path.
            return CallWithLog<NodeContent>(method, () =>
                    ((VfsProvider) this.Source).OpenFile(
                        node: node, 
                        parameters: parameters),
                        NodePathHelper.GetNodePath(node), 
                        parameters);
        }

        /// <inheritdoc/>
        public override NodeContent OpenFile(NodePath path, NodeContentParameters parameters) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<NodeContent>(method, () =>
                    ((VfsProvider) this.Source).OpenFile(
                        path: path, 
                        parameters: parameters),
                        path, 
                        parameters);
        }

        /// <inheritdoc/>
        public override AtomReaderWriter CreateAtomReaderWriter() {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // With no parameters, the parameter block of this entry is only the method name and a
            // newline.
            return CallWithLog<AtomReaderWriter>(method, () =>
                    ((IReadOnlyVfsProvider) this.Source).CreateAtomReaderWriter());
        }

        /// <inheritdoc/>
        public override AtomReaderWriter CreateAtomReaderWriter(string name, AtomReaderWriter sourceAtom, IVfsProviderOperationContext context) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // sourceAtom is logged as a node path; name and context are logged as their own
            // values.
            return CallWithLog<AtomReaderWriter>(method, () =>
                    ((IAtomVfsProvider) this.Source).CreateAtomReaderWriter(
                        name: name, 
                        sourceAtom: sourceAtom, 
                        context: context),
                        name, 
                        NodePathHelper.GetNodePath(sourceAtom), 
                        context);
        }

        /// <inheritdoc/>
        public override IAtomReaderWriter CreateAtomReaderWriterAlias(string name, AtomReaderWriter sourceAtom, IVfsProviderOperationContext context) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<IAtomReaderWriter>(method, () =>
                    ((IAtomVfsProvider) this.Source).CreateAtomReaderWriterAlias(
                        name: name, 
                        sourceAtom: sourceAtom, 
                        context: context),
                        name, 
                        NodePathHelper.GetNodePath(sourceAtom), 
                        context);
        }

        /// <inheritdoc/>
        public override IVfsProvider DoNewVfsFileOperation(string providerId, AtomReaderWriter sourceAtom, IVfsProviderOperationContext context) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // The returned provider passes through EndLog unchanged unless it is enumerable; no
            // new logging decorator is built around it here.
            return CallWithLog<IVfsProvider>(method, () =>
                    ((IAtomVfsProvider) this.Source).DoNewVfsFileOperation(
                        providerId: providerId, 
                        sourceAtom: sourceAtom, 
                        context: context),
                        providerId, 
                        NodePathHelper.GetNodePath(sourceAtom), 
                        context);
        }

        /// <inheritdoc/>
        public override IVfsNode MoveFile(IVfsNode parentNode, IVfsNode node) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // Both ends of the move are logged, in declared parameter order: first the target
            // parent, then the node being moved.
            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).MoveFile(
                        parentNode: parentNode, 
                        node: node),
                        NodePathHelper.GetNodePath(parentNode), 
                        NodePathHelper.GetNodePath(node));
        }

        /// <inheritdoc/>
        public override IVfsNode MoveFile(IVfsNode parentNode, NodePath path) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).MoveFile(
                        parentNode: parentNode, 
                        path: path),
                        NodePathHelper.GetNodePath(parentNode), 
                        path);
        }

        /// <inheritdoc/>
        public override IVfsNode MoveFile(NodePath path, IVfsNode node) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).MoveFile(
                        path: path, 
                        node: node),
                        path, 
                        NodePathHelper.GetNodePath(node));
        }

        /// <inheritdoc/>
        public override IVfsNode MoveFile(NodePath sourcePath, NodePath destinationPath) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // Both arguments are already paths, so they are logged directly, source first.
            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).MoveFile(
                        sourcePath: sourcePath, 
                        destinationPath: destinationPath),
                        sourcePath, 
                        destinationPath);
        }

        /// <inheritdoc/>
        public override NodePath GetNodePath(IVfsNode node) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // The returned NodePath is excluded from enumerable wrapping in EndLog, so the caller
            // gets it unchanged and it is logged via ToString.
            return CallWithLog<NodePath>(method, () =>
                    ((VfsProvider) this.Source).GetNodePath(
                        node: node),
                        NodePathHelper.GetNodePath(node));
        }

        /// <inheritdoc/>
        public override IVfsNode RenameFile(IVfsNode node, string destinationName) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).RenameFile(
                        node: node, 
                        destinationName: destinationName),
                        NodePathHelper.GetNodePath(node), 
                        destinationName);
        }

        /// <inheritdoc/>
        public override IVfsNode RenameFile(NodePath path, string destinationName) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).RenameFile(
                        path: path, 
                        destinationName: destinationName),
                        path, 
                        destinationName);
        }

        /// <inheritdoc/>
        public override IVfsNode SetNodeAttributes(IVfsNode node, NodeAttributes attributes) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // Only attributes.FileAttributes is logged, under the label attributes; it is read
            // before CallWithLog runs, outside its try block.
            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).SetNodeAttributes(
                        node: node, 
                        attributes: attributes),
                        NodePathHelper.GetNodePath(node), 
                        attributes.FileAttributes);
        }

        /// <inheritdoc/>
        public override IVfsNode SetNodeAttributes(NodePath path, NodeAttributes attributes) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // Unlike the node overload, this overload logs the whole NodeAttributes object.
            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).SetNodeAttributes(
                        path: path, 
                        attributes: attributes),
                        path, 
                        attributes);
        }

        /// <inheritdoc/>
        public override IVfsNode SetNodeTimeInfo(IVfsNode node, NodeTimeInfo infos) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).SetNodeTimeInfo(
                        node: node, 
                        infos: infos),
                        NodePathHelper.GetNodePath(node), 
                        infos);
        }

        /// <inheritdoc/>
        public override IVfsNode SetNodeTimeInfo(NodePath path, NodeTimeInfo infos) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).SetNodeTimeInfo(
                        path: path, 
                        infos: infos),
                        path, 
                        infos);
        }

        /// <inheritdoc/>
        public override void SetCustomData<T>(object userArgs, string customKey, T obj) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // obj is logged as the third value, matching the third declared parameter name.
            CallWithLog<object>(method, () => {
                        ((ICustomDataProvider) this.Source).SetCustomData<T>(
                            userArgs: userArgs, 
                            customKey: customKey, 
                            obj: obj);
                        // A void call is adapted to CallWithLog by returning null, so the END
                        // entry records <NULL> as the return value.
                        return null;
                    },
                    NodePathHelper.GetNodePath(userArgs as IVfsNode), 
                    customKey, 
                    obj);
        }

        /// <inheritdoc/>
        public override IVfsNode SetNodeContent(IVfsNode node, NodeContent content) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            // content is logged as its own value; the node is logged by its path.
            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).SetNodeContent(
                        node: node, 
                        content: content),
                        NodePathHelper.GetNodePath(node), 
                        content);
        }

        /// <inheritdoc/>
        public override IVfsNode SetNodeContent(NodePath path, NodeContent content) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;

            return CallWithLog<IVfsNode>(method, () =>
                    ((VfsProvider) this.Source).SetNodeContent(
                        path: path, 
                        content: content),
                        path, 
                        content);
        }

        /// <inheritdoc/>
        public override CustomVfsProviderBase Clone(CustomVfsProviderBase vfsProvider) {
            // VerifyNotDisposed runs first, so it can stop the clone before a new decorator is
            // built; Clone itself is not logged.
            VerifyNotDisposed();

            // The clone wraps the provider passed in, not this decorator's Source, and shares this
            // logWriter; its label is built from that provider's Name.
            return new VfsProviderLogDecorator(vfsProvider, logWriter);
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing) {
            var method = MethodBase.GetCurrentMethod() as MethodInfo;
            // When disposing is false, nothing runs at all, not even base.Dispose.
            if (disposing) {
                CallWithLog<object>(method, () => {
                    // base.Dispose runs inside the lambda, so any failure in it is logged at Error
                    // level and rethrown.
                    base.Dispose(disposing);
                    // Returning NullObject.Value gives the END entry this marker's ToString text
                    // instead of <NULL>.
                    return NullObject.Value;
                }, disposing);
            }
        }

        /// <summary>
        /// Used by the first CreateDirectory override; gives the same result as calling
        /// NodePathHelper.GetNodePath directly.
        /// </summary>
        private NodePath ToNodePath(IVfsNode node) {
            return NodePathHelper.GetNodePath(node);
        }

        /// <summary>
        /// Single shared marker instance whose only role is the text its ToString supplies to the
        /// END entry of Dispose.
        /// </summary>
        private class NullObject {
            public static readonly NullObject Value = new NullObject();
            
            public override string ToString() {
                return "<<disposed>";
            }
        }
        
        /// <summary>
        /// The parameter text is built once and reused for every entry of the call. Then BEGIN is
        /// logged and the call runs. On an exception, the same text is logged with the exception at
        /// Error level and the original exception is rethrown by throw;, which keeps its stack
        /// trace. Otherwise END is logged, and EndLog's possibly wrapped value is returned.
        /// </summary>
        private T CallWithLog<T>(MethodInfo methodInfo, Func<T> methodToExecAndLog, params object[] parameters) {
            var parametersString = GetParametersString(methodInfo, parameters);
            BeginLog(parametersString);
            T res;
            try {
                res = methodToExecAndLog();
            } catch (Exception exception) {
                // Reusing the same parameter text lets the BEGIN and exception entries of one call
                // be matched in the log.
                LogException(parametersString, exception);
                throw;
            }

            // Value-type results come back boxed from EndLog and are unboxed by this cast.
            return (T) EndLog(parametersString, res);
        }

        private object EndLog(string parametersString, object res) {
            var isVfsNode = res is IVfsNode;
            var isString = res is string;
            var isNodePath = res is NodePath;
            // Strings, nodes and paths are kept as they are even if they implement IEnumerable; a
            // string, for example, would otherwise be wrapped as a sequence of characters.
            var isNotEnumerable = isVfsNode || isString || isNodePath;
            // A null result yields a null enumerable here, so it skips wrapping and is logged by
            // GetResult as <NULL>.
            var enumerable = isNotEnumerable ? null : res as System.Collections.IEnumerable;
            if (enumerable != null) {
                // The wrapper replaces res, so the caller receives the wrapper rather than the
                // provider's original enumerable.
                res = enumerable.Cast<object>().WithLog(logWriter, @"VfsProviderLogDecorator  - enumerating object: ");
            }

            // An enumerable gets a fixed note in the END entry because its elements are not read
            // at this point.
            var resultString = enumerable != null
                ? "IEnumerable - attached WithLog() extension method"
                : GetResult(res);
            // END entry: the parameter text, then "Return Value - ", the result text and a
            // trailing newline; the parameter text already ends in a newline.
            Log(@"END - {0}{1}{2}{3}".Fmt(parametersString, "Return Value - ", resultString,
                Environment.NewLine));
            return res;
        }

        private string GetResult(object obj) {
            var node = obj as IVfsNode;
            if (node != null) {
                // Nodes are logged by their full path rather than by ToString.
                return NodePathHelper.GetNodePath(node).FullPath;
            }
            
            if (obj != null) {
                return obj.ToString();
            }
            // Reached only for null; every non-null value, including numbers and enums, takes the
            // ToString branch above.
            return NULL;
        }

        private void LogException(string parametersString, Exception exception) {
            // Error-level entry: "!!!EXCEPTION!!! - ", the parameter text, a newline, the
            // exception's text and a final newline.
            Log(@"!!!EXCEPTION!!! - {0}{1}{2}{1}".Fmt(parametersString, Environment.NewLine, exception), LogLevel.Error);
        }

        private void BeginLog(string parametersString) {
            // Written at the default Info level.
            Log("BEGIN - {0}".Fmt(parametersString));
        }

        private void Log(string text, LogLevel logLevel=LogLevel.Info ) {
            // Every entry carries Source's runtime type and hash code, which separate entries from
            // different wrapped instances, plus the label built in the constructor.
            logWriter.Write(logLevel, this.Source.GetType(), this.Source.GetHashCode(), source, text);
        }

        /// <summary>
        /// For RenameFile(path, "new.txt") the text is "RenameFile", then a line "path - " followed
        /// by the formatted path, then a line "destinationName - new.txt", each line ending in a
        /// newline.
        /// </summary>
        private string GetParametersString(MethodInfo methodInfo, object[] parameters) {
            var sb = new StringBuilder();
            sb.Append(methodInfo.Name);
            sb.AppendLine();
            var parameterInfos = methodInfo.GetParameters();
            for (var i = 0; i < parameterInfos.Length; i++) {
                sb.Append(parameterInfos[i].Name);
                sb.Append(SEPARATOR);
                // Values are taken by position, so parameters must have at least as many entries
                // as the method declares, in the same order.
                sb.AppendObjectAsStringForLog(parameters[i]);
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }
}
