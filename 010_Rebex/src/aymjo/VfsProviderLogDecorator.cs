/*
 * Wraps a cuxuu provider and writes most of its operations to an ILogWriter. Each logged override
 * builds an eibgf from a label and parameter-name expressions, turns its arguments into values
 * that can be logged, and passes them to Log along with a lambda that calls the wrapped provider.
 * LogOperation formats one message and logs it with a BEGIN prefix. It then runs the lambda and
 * logs either END with the rendered result, or an EXCEPTION entry before rethrowing. Every entry
 * carries the hash code of the inner provider sxxbk and a tag built once in the constructor.
 */
namespace aymjo
{
    using Rebex;
    using Rebex.IO.FileSystem;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Log-message wrapper over an existing provider.
    /// </summary>
    internal class VfsProviderLogDecorator : pzzoz
    {
        /// <summary>
        /// Rendered in place of a null return value by GetJadaString.
        /// </summary>
        private const string NULL = "<NULL>";
        private const string MSG_DELIMETER = " - ";
        /// <summary>
        /// Combined with name through yvbhm.qjjot in the constructor to build callingSrcTag.
        /// </summary>
        private const string MSG_SRC_NOTE_FORMAT = "---Vfs;{0};---";
        private const string ToStringReturn = "VfsProviderLogDecorator";
        private readonly ILogWriter logWriter;
        /// <summary>
        /// Computed once, so changing the public name field later does not change the tag on
        /// entries this instance writes.
        /// </summary>
        private readonly string callingSrcTag;
        public string name;
        /// <summary>
        /// Captured at construction and used as the first part of every message, so later changes
        /// to the provider's ToString do not show up in the log.
        /// </summary>
        private readonly string decoratedTypeToString;

        /// <summary>
        /// The base constructor runs before the logWriter check, so base(vfsProvider) sees the
        /// provider even when logWriter is null.
        /// </summary>
        public VfsProviderLogDecorator(cuxuu vfsProvider, ILogWriter logWriter)
            : base(vfsProvider)
        {
            if (logWriter == null)
            {
                throw new ArgumentNullException(nameof(logWriter));
            }

            // An explicit cast: a provider that is not an ejbpv throws InvalidCastException here,
            // and a null one throws NullReferenceException on the neuad read.
            name = ((ejbpv)vfsProvider).neuad;
            decoratedTypeToString = vfsProvider.ToString();
            callingSrcTag = yvbhm.qjjot(MSG_SRC_NOTE_FORMAT, name);
            this.logWriter = logWriter;
        }

        /// <summary>
        /// Arguments such as cuplv.xwzri(childNode) are evaluated before Log runs. An exception
        /// from them escapes without a BEGIN or EXCEPTION entry. Only failures inside the lambda
        /// are logged.
        /// </summary>
        public override ghsrh ieclj(ghsrh parentNode, ghsrh childNode)
        {
            // GetNodePath is the same call as cuplv.xwzri, so both arguments are rendered the same
            // way.
            return Log(ExpressionMethodCall("Create", (exdqa)"parentNode", (exdqa)"childNode"),
                () => ((ejbpv)sxxbk).ieclj(parentNode, childNode),
                GetNodePath(parentNode), cuplv.xwzri(childNode));
        }

        public override ghsrh sxwix(wqmsy parentPath, ghsrh childNode)
        {
            return Log(ExpressionMethodCall("Create", (exdqa)"parentPath", (exdqa)"childNode"),
                () => ((ejbpv)sxxbk).sxwix(parentPath, childNode),
                parentPath, cuplv.xwzri(childNode));
        }

        public override ghsrh jdtbk(ghsrh sourceFile, ghsrh targetNode)
        {
            return Log(ExpressionMethodCall("Copy", (exdqa)"sourceFile", (exdqa)"targetNode"),
                () => ((ejbpv)sxxbk).jdtbk(sourceFile, targetNode),
                cuplv.xwzri(sourceFile), cuplv.xwzri(targetNode));
        }

        public override ghsrh uwutu(ghsrh sourceFile, wqmsy targetPath)
        {
            return Log(ExpressionMethodCall("Copy", (exdqa)"sourceFile", (exdqa)"targetPath"),
                () => ((ejbpv)sxxbk).uwutu(sourceFile, targetPath),
                cuplv.xwzri(sourceFile), targetPath);
        }

        public override ghsrh yuzsn(wqmsy sourceFile, ghsrh targetNode)
        {
            return Log(ExpressionMethodCall("Copy", (exdqa)"sourceFile", (exdqa)"targetNode"),
                () => ((ejbpv)sxxbk).yuzsn(sourceFile, targetNode),
                sourceFile, cuplv.xwzri(targetNode));
        }

        public override ghsrh tccpn(wqmsy nodePath)
        {
            return Log(ExpressionMethodCall("GetNode", (exdqa)"nodePath"),
                () => ((cukxo)sxxbk).tccpn(nodePath), nodePath);
        }

        public override TNode hcaek<TNode>(wqmsy nodePath)
        {
            return Log(ExpressionMethodCall("GetNode", (exdqa)"nodePath"),
                () => ((cukxo)sxxbk).hcaek<TNode>(nodePath), nodePath);
        }

        public override ghsrh phbex(ghsrh nodeToDelete)
        {
            return Log(ExpressionMethodCall("Delete", (exdqa)"nodeToDelete"),
                () => ((ejbpv)sxxbk).phbex(nodeToDelete), cuplv.xwzri(nodeToDelete));
        }

        public override ghsrh xmmfl(wqmsy path)
        {
            return Log(ExpressionMethodCall("Delete", (exdqa)"path"),
                () => ((ejbpv)sxxbk).xmmfl(path), path);
        }

        public override bool hfrbv(ghsrh node)
        {
            return Log(ExpressionMethodCall("Exists", (exdqa)"node"),
                () => ((cukxo)sxxbk).hfrbv(node), cuplv.xwzri(node));
        }

        public override bool kkjze(wqmsy nodePath)
        {
            return Log(ExpressionMethodCall("Exists", (exdqa)"nodePath"),
                () => ((cukxo)sxxbk).kkjze(nodePath), nodePath);
        }

        public override IEnumerable<TNode> tqxpu<TNode>(ghsrh parentNode, NodeType nodeType = NodeType.Any)
        {
            // Log takes a single TResult, so the sequence is logged as IEnumerable<object>.
            // LogResult may swap it for the sequence from qlfed.hvjmh, and Cast<TNode> turns that
            // back into the declared element type when it is enumerated.
            return Log<IEnumerable<object>>(
                ExpressionMethodCall("GetChildrenForNode", (exdqa)"parentNode", (exdqa)"nodeType"),
                () => ((ejbpv)sxxbk).tqxpu<TNode>(parentNode, nodeType).Cast<object>(),
                cuplv.xwzri(parentNode), nodeType).Cast<TNode>();
        }

        public override IEnumerable<TNode> zrccp<TNode>(wqmsy parentNodePath, NodeType nodeType = NodeType.Any)
        {
            return Log<IEnumerable<object>>(
                ExpressionMethodCall("GetChildrenForNode", (exdqa)"parentNodePath", (exdqa)"nodeType"),
                () => ((ejbpv)sxxbk).zrccp<TNode>(parentNodePath, nodeType).Cast<object>(),
                parentNodePath, nodeType).Cast<TNode>();
        }

        public override NodeAttributes qyqlm(ghsrh node)
        {
            return Log(ExpressionMethodCall("GetNodeAttributes", (exdqa)"node"),
                () => ((ejbpv)sxxbk).qyqlm(node), cuplv.xwzri(node));
        }

        public override NodeAttributes zjini(wqmsy nodePath)
        {
            return Log(ExpressionMethodCall("GetNodeAttributes", (exdqa)"nodePath"),
                () => ((ejbpv)sxxbk).zjini(nodePath), nodePath);
        }

        public override NodeTimeInfo lichs(ghsrh node)
        {
            return Log(ExpressionMethodCall("GetNodeTimeInfo", (exdqa)"node"),
                () => ((ejbpv)sxxbk).lichs(node), cuplv.xwzri(node));
        }

        public override NodeTimeInfo ckvoa(wqmsy nodePath)
        {
            return Log(ExpressionMethodCall("GetNodeTimeInfo", (exdqa)"nodePath"),
                () => ((ejbpv)sxxbk).ckvoa(nodePath), nodePath);
        }

        public override long lueqy(ghsrh node)
        {
            return Log(ExpressionMethodCall("GetNodeLength", (exdqa)"node"),
                () => ((ejbpv)sxxbk).lueqy(node), cuplv.xwzri(node));
        }

        public override long tkvlt(wqmsy nodePath)
        {
            return Log(ExpressionMethodCall("GetNodeLength", (exdqa)"nodePath"),
                () => ((ejbpv)sxxbk).tkvlt(nodePath), nodePath);
        }

        public override IEnumerable<ghsrh> rngvv(IEnumerable<wqmsy> nodePaths)
        {
            return Log<IEnumerable<object>>(ExpressionMethodCall("GetNodes", (exdqa)"nodePaths"),
                () => ((cukxo)sxxbk).rngvv(nodePaths).Cast<object>(),
                nodePaths).Cast<ghsrh>();
        }

        public override IEnumerable<TNode> nbvmn<TNode>(IEnumerable<wqmsy> nodePaths)
        {
            return Log<IEnumerable<object>>(ExpressionMethodCall("GetNodes", (exdqa)"nodePaths"),
                () => ((cukxo)sxxbk).nbvmn<TNode>(nodePaths).Cast<object>(),
                nodePaths).Cast<TNode>();
        }

        public override T tqpjr<T>(object obj, string key)
        {
            // A non-node obj becomes null through the as cast before it reaches cuplv.xwzri. If T
            // is an enumerable type, LogResult's replacement may not be a T, and then the original
            // result is returned.
            return Log(ExpressionMethodCall("GetPropertyValue", (exdqa)"obj", (exdqa)"key"),
                () => ((cjebi)sxxbk).tqpjr<T>(obj, key),
                cuplv.xwzri(obj as ghsrh), key);
        }

        public override NodeContent wokcz(ghsrh node, NodeContentParameters contentParameters)
        {
            return Log(ExpressionMethodCall("GetContent", (exdqa)"node", (exdqa)"contentParameters"),
                () => ((ejbpv)sxxbk).wokcz(node, contentParameters),
                cuplv.xwzri(node), contentParameters);
        }

        public override NodeContent enusm(wqmsy nodePath, NodeContentParameters contentParameters)
        {
            return Log(ExpressionMethodCall("GetContent", (exdqa)"nodePath", (exdqa)"contentParameters"),
                () => ((ejbpv)sxxbk).enusm(nodePath, contentParameters),
                nodePath, contentParameters);
        }

        public override onxet pquqe()
        {
            return Log(ExpressionMethodCall("GetRootDirectory"),
                () => ((cukxo)sxxbk).pquqe());
        }

        public override onxet jhxbe(string name, onxet parentNode, qgalv extendedProperties)
        {
            return Log(ExpressionMethodCall("MakeNewDirectoryNode",
                (exdqa)"name", (exdqa)"parentNode", (exdqa)"extendedProperties"),
                () => ((tyaqu)sxxbk).jhxbe(name, parentNode, extendedProperties),
                name, cuplv.xwzri(parentNode), extendedProperties);
        }

        public override rsthc ceyij(string name, onxet parentNode, qgalv extendedProperties)
        {
            return Log(ExpressionMethodCall("MakeNewFileNode",
                (exdqa)"name", (exdqa)"parentNode", (exdqa)"extendedProperties"),
                () => ((tyaqu)sxxbk).ceyij(name, parentNode, extendedProperties),
                name, cuplv.xwzri(parentNode), extendedProperties);
        }

        public override dmqrs iqyud(string name, onxet parentNode, qgalv extendedProperties)
        {
            return Log(ExpressionMethodCall("MakeNewNode",
                (exdqa)"name", (exdqa)"parentNode", (exdqa)"extendedProperties"),
                () => ((tyaqu)sxxbk).iqyud(name, parentNode, extendedProperties),
                name, cuplv.xwzri(parentNode), extendedProperties);
        }

        public override ghsrh zrnxd(ghsrh nodeToMove, ghsrh newParentNode)
        {
            return Log(ExpressionMethodCall("Move", (exdqa)"nodeToMove", (exdqa)"newParentNode"),
                () => ((ejbpv)sxxbk).zrnxd(nodeToMove, newParentNode),
                cuplv.xwzri(nodeToMove), cuplv.xwzri(newParentNode));
        }

        public override ghsrh pyftp(ghsrh nodeToMove, wqmsy newParentNode)
        {
            return Log(ExpressionMethodCall("Move", (exdqa)"nodeToMove", (exdqa)"newParentNode"),
                () => ((ejbpv)sxxbk).pyftp(nodeToMove, newParentNode),
                cuplv.xwzri(nodeToMove), newParentNode);
        }

        public override ghsrh topma(wqmsy nodeToMove, ghsrh newParentNode)
        {
            return Log(ExpressionMethodCall("Move", (exdqa)"nodeToMove", (exdqa)"newParentNode"),
                () => ((ejbpv)sxxbk).topma(nodeToMove, newParentNode),
                nodeToMove, cuplv.xwzri(newParentNode));
        }

        public override ghsrh idljy(wqmsy nodeToMove, wqmsy targetNodePath)
        {
            return Log(ExpressionMethodCall("Move", (exdqa)"nodeToMove", (exdqa)"targetNodePath"),
                () => ((ejbpv)sxxbk).idljy(nodeToMove, targetNodePath),
                nodeToMove, targetNodePath);
        }

        public override wqmsy qcgog(ghsrh node)
        {
            return Log(ExpressionMethodCall("NodeToPath", (exdqa)"node"),
                () => ((ejbpv)sxxbk).qcgog(node), cuplv.xwzri(node));
        }

        public override ghsrh pxpdx(ghsrh node, string newName)
        {
            return Log(ExpressionMethodCall("Rename", (exdqa)"node", (exdqa)"newName"),
                () => ((ejbpv)sxxbk).pxpdx(node, newName),
                cuplv.xwzri(node), newName);
        }

        public override ghsrh pvfqg(wqmsy originalPath, string newName)
        {
            return Log(ExpressionMethodCall("Rename", (exdqa)"originalPath", (exdqa)"newName"),
                () => ((ejbpv)sxxbk).pvfqg(originalPath, newName),
                originalPath, newName);
        }

        public override ghsrh idpdj(ghsrh node, NodeAttributes attributes)
        {
            // Only attributes.FileAttributes is recorded here, while the path overload records the
            // whole NodeAttributes value.
            return Log(ExpressionMethodCall("SetNodeAttributes", (exdqa)"node", (exdqa)"attributes"),
                () => ((ejbpv)sxxbk).idpdj(node, attributes),
                cuplv.xwzri(node), attributes.FileAttributes);
        }

        public override ghsrh wbnzg(wqmsy nodePath, NodeAttributes attributes)
        {
            return Log(ExpressionMethodCall("SetNodeAttributes", (exdqa)"nodePath", (exdqa)"attributes"),
                () => ((ejbpv)sxxbk).wbnzg(nodePath, attributes),
                nodePath, attributes);
        }

        public override ghsrh vthza(ghsrh node, NodeTimeInfo newTimeInfo)
        {
            return Log(ExpressionMethodCall("SetNodeTimeInfo", (exdqa)"node", (exdqa)"newTimeInfo"),
                () => ((ejbpv)sxxbk).vthza(node, newTimeInfo),
                cuplv.xwzri(node), newTimeInfo);
        }

        public override ghsrh cwenf(wqmsy nodePath, NodeTimeInfo newTimeInfo)
        {
            return Log(ExpressionMethodCall("SetNodeTimeInfo", (exdqa)"nodePath", (exdqa)"newTimeInfo"),
                () => ((ejbpv)sxxbk).cwenf(nodePath, newTimeInfo),
                nodePath, newTimeInfo);
        }

        public override void smoei<T>(object obj, string key, T value)
        {
            Log<object>(ExpressionMethodCall("SetPropertyValue", (exdqa)"obj", (exdqa)"key", (exdqa)"value"),
                () => { ((cjebi)sxxbk).smoei<T>(obj, key, value); return null; },
                cuplv.xwzri(obj as ghsrh), key, value);
        }

        public override ghsrh zfyyp(ghsrh node, NodeContent newContent)
        {
            return Log(ExpressionMethodCall("SetContent", (exdqa)"node", (exdqa)"newContent"),
                () => ((ejbpv)sxxbk).zfyyp(node, newContent),
                cuplv.xwzri(node), newContent);
        }

        public override ghsrh ziyps(wqmsy nodePath, NodeContent newContent)
        {
            return Log(ExpressionMethodCall("SetContent", (exdqa)"nodePath", (exdqa)"newContent"),
                () => ((ejbpv)sxxbk).ziyps(nodePath, newContent),
                nodePath, newContent);
        }

        public override cuxuu fdrnt(cuxuu vfsProvider)
        {
            // The cnhne call runs before the new decorator is built. The new decorator shares this
            // logWriter, but its entries carry the hash code of the provider passed in here.
            cnhne();
            return new VfsProviderLogDecorator(vfsProvider, logWriter);
        }

        public override string ToString()
        {
            // Returns the fixed class label, not the wrapped provider's string. Messages use
            // decoratedTypeToString instead.
            return ToStringReturn;
        }

        protected override void wltzt(bool disposing)
        {
            // On the non-disposing path, this method neither logs nor calls base.wltzt.
            if (!disposing)
            {
                return;
            }

            Log<object>(ExpressionMethodCall("Dispose"),
                () => { base.wltzt(disposing); return DisposedClass.disposedClass; },
                disposing);
        }

        /// <summary>
        /// Internal placeholder returned after disposal.
        /// </summary>
        private class DisposedClass
        {
            /// <summary>
            /// A single shared instance is enough because only its ToString is ever read.
            /// </summary>
            public static readonly DisposedClass disposedClass = new DisposedClass();
            private const string DisposedLog = "<<disposed>";
            public override string ToString() => DisposedLog;
        }

        private wqmsy GetNodePath(ghsrh node) => cuplv.xwzri(node);

        private TResult Log<TResult>(eibgf methodCall, Func<TResult> theOperation,
            params object[] values)
        {
            // Turns the params array into the plain object[] that LogOperation expects.
            return LogOperation(methodCall, theOperation, values);
        }

        private TResult LogOperation<TResult>(eibgf methodCall, Func<TResult> theOperation, object[] values)
        {
            // The message is built once and reused for the BEGIN, END and EXCEPTION entries. If
            // formatting throws, theOperation never runs.
            var message = FormulateMethodCallMsg(methodCall, values);
            LogBeginMsg(message);

            TResult result;
            try
            {
                result = theOperation();
            }
            catch (Exception ex)
            {
                LogException(message, ex);
                // A bare throw rethrows the original exception with its stack trace, so callers
                // see exactly what the inner provider threw.
                throw;
            }

            var loggedResult = LogResult(message, result);
            // The possibly replaced result is returned only if it is still a TResult. For a null
            // result the type test is false, so the original null is returned.
            return loggedResult is TResult ? (TResult)loggedResult : result;
        }

        private object LogResult(string message, object result)
        {
            // Nodes, strings and wqmsy values are excluded even if they are IEnumerable. For
            // example, a string result "abc" is rendered through GetJadaString and is never
            // wrapped as a sequence of chars.
            var enumerationWithWithLogExtension = result is ghsrh || result is string || result is wqmsy
                ? null
                : result as IEnumerable;
            if (enumerationWithWithLogExtension != null)
            {
                // The sequence is not iterated here. It is passed to qlfed.hvjmh together with the
                // writer and a prefix, and whatever that returns becomes the new result.
                result = qlfed.hvjmh<object>(enumerationWithWithLogExtension.Cast<object>(),
                    logWriter, "VfsProviderLogDecorator - enumerating object: ");
            }

            // For a wrapped sequence, the END line shows a fixed note instead of the items.
            var resultString = enumerationWithWithLogExtension != null
                ? "IEnumerable - attached WithLog() extension method"
                : GetJadaString(result);

            // The END entry repeats the full BEGIN message and ends with a newline, so consecutive
            // entries stay separated.
            LogMsg("END - " + message + "Return Value - " + resultString + Environment.NewLine, LogLevel.Info);

            return result;
        }

        private string GetJadaString(object value)
        {
            // A node is rendered as the pxgkx of cuplv.xwzri(node). Any other non-null value uses
            // its ToString, and null becomes the NULL constant.
            var fsNode = value as ghsrh;
            if (fsNode != null)
            { return cuplv.xwzri(fsNode).pxgkx; }
            if (value != null)
            { return value.ToString(); }

            return NULL;
        }

        /// <summary>
        /// Adds the <see cref="Environment.NewLine"/> at the end.
        /// </summary>
        private void LogException(string message, Exception exception)
        {
            // The exception's full ToString, including inner exceptions and the stack trace,
            // follows the message on its own line. It is logged at Error level, while BEGIN and
            // END use Info.
            var stagedMessage = string.Concat("!!!EXCEPTION!!! - ", message, Environment.NewLine,
                exception?.ToString(), Environment.NewLine);

            LogMsg(stagedMessage, LogLevel.Error);
        }

        private void LogBeginMsg(string message)
        {
            LogMsg("BEGIN - " + message, LogLevel.Info);
        }

        private void LogMsg(string message, LogLevel logLevel = LogLevel.Info)
        {
            // typeof(FileSystemProvider) is passed as the source type for every entry.
            // sxxbk.GetHashCode() lets a reader group all entries that belong to one inner
            // provider.
            logWriter.Write(logLevel, typeof(FileSystemProvider), sxxbk.GetHashCode(), callingSrcTag, message);
        }

        private string FormulateMethodCallMsg(eibgf methodCall, object[] values)
        {
            var builder = new StringBuilder();
            // The header line reads decoratedTypeToString, then " - ", then methodCall.lygex.
            builder.Append(decoratedTypeToString).Append(MSG_DELIMETER);
            builder.Append(methodCall.lygex).AppendLine();

            // values is indexed by the same i as arguments. If dwusq returns more entries than
            // values were passed, values[i] throws. If it returns fewer, the extra values are
            // silently left out, as happens with the Dispose call, which passes disposing but no
            // expressions.
            var arguments = methodCall.dwusq();
            for (int i = 0; i < arguments.Length; i++)
            {
                builder.Append(arguments[i].zakbb);
                builder.Append(MSG_DELIMETER);
                // Each value is appended through lsknk.rmgfw rather than GetJadaString, so
                // argument rendering can differ from result rendering.
                lsknk.rmgfw(builder, values[i]);
                builder.AppendLine();
            }

            return builder.ToString();
        }

        /// <summary>
        /// Only wraps the eibgf constructor, so that each override can list its parameter
        /// expressions inline as params.
        /// </summary>
        private eibgf ExpressionMethodCall(string methodName, params exdqa[] methodExpressions)
        {
            return new eibgf(methodName, methodExpressions);
        }
    }
}
