/*
 * Wraps another virtual file system provider and writes a log entry before and after each
 * forwarded operation. Each override takes its own reflected MethodInfo, puts the inner call in a
 * delegate, and passes loggable forms of its arguments to MethodCall, with nodes first turned into
 * paths by Convert. UncheckedMethodCall pairs those values with the method's parameter names, logs
 * the call, runs the delegate, and then logs either the exception or the result. Sequence results
 * are passed through lztqc.ujtqj with the log writer, and what it returns is what the caller
 * receives. Every entry is tagged with the forwarded-to provider's type and hash code and with the
 * scheme-based logType.
 */
namespace nmfqt
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Reflection;
	using global::System.Text;

	/// <summary>
	/// The virtual file system provider decorator that keeps record of all executed file system operations.
	/// </summary>
	class VfsProviderLogger : hjppg
	{
		// The string that is logged for null values.
		private const string NullParameter =   "<NULL>";

		private const string RenameParameterSeparator = " - ";

		// The format of the logged type name.
		private const string MessageFormat = "---Vfs;{0};---";

		#region Fields

		/// <summary>
		/// Shared with any logger that spsue creates, so wrapped child providers write to the same
		/// destination.
		/// </summary>
		private readonly netwm logWriter;
		/// <summary>
		/// Computed once in the constructor from Scheme, so later assignments to the public Scheme
		/// field do not change the tag on log entries.
		/// </summary>
		private readonly string logType;

		public string Scheme;

		#endregion

		#region (.ctors-etc)

		/// <summary>Initializes a new instance that decorates the specified provider.</summary>
		/// <param name="vfsProvider">The provider that is to be decorated.</param>
		/// <param name="logWriter">The log writer to use.</param>
		/// <exception cref="ArgumentNullException">The <paramref name="logWriter"/> is <c>null</c>.</exception>
		public VfsProviderLogger(qfnth vfsProvider, netwm logWriter)
			: base(vfsProvider)
		{
			// The check runs before the provider is cast, so a null writer fails with
			// ArgumentNullException and not some later error.
			if (logWriter is null)
				throw new ArgumentNullException(nameof(logWriter));

			// The provider must be a qjaus, or the cast throws InvalidCastException. With a scheme
			// value of "x", logType becomes "---Vfs;x;---".
			Scheme = ((qjaus)vfsProvider).zlmqn;
			logType = string.Format(MessageFormat, Scheme);
			this.logWriter = logWriter;
		}

		/// <inheritdoc/>
		public override wwcxe qfkhp(wwcxe source, wwcxe destination)
		{
			// The reflected override supplies the method name and parameter names that
			// GenerateMethodParameters writes, so the values passed after the delegate must follow
			// the declared parameter order.
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).qfkhp(source, destination)), Convert(source), Convert(destination));
		}

		/// <inheritdoc/>
		public override wwcxe bktdm(npkwa path, wwcxe node)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).bktdm(path, node)), path, Convert(node));
		}

		/// <inheritdoc/>
		public override wwcxe czcvj(wwcxe source, wwcxe destination)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).czcvj(source, destination)), Convert(source), Convert(destination));
		}

		/// <inheritdoc/>
		public override wwcxe mtaho(wwcxe node, npkwa path)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).mtaho(node, path)), Convert(node), path);
		}

		/// <inheritdoc/>
		public override wwcxe ovjxl(npkwa path, wwcxe node)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).ovjxl(path, node)), path, Convert(node));
		}

		/// <inheritdoc/>
		public override wwcxe qunen(npkwa path)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((wfuke)hijoo).qunen(path)), path);
		}

		/// <inheritdoc/>
		public override TNode omtjt<TNode>(npkwa path)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<TNode>(() => ((wfuke)hijoo).omtjt<TNode>(path)), path);
		}

		/// <inheritdoc/>
		public override wwcxe qdoxc(wwcxe node)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).qdoxc(node)), Convert(node));
		}

		/// <inheritdoc/>
		public override wwcxe hkloy(npkwa path)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).hkloy(path)), path);
		}

		/// <inheritdoc/>
		public override bool phxgb(wwcxe node)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<bool>(() => ((wfuke)hijoo).phxgb(node)), Convert(node));
		}

		/// <inheritdoc/>
		public override bool cotvk(npkwa path)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<bool>(() => ((wfuke)hijoo).cotvk(path)), path);
		}

		/// <inheritdoc/>
		public override IEnumerable<TNode> wtxse<TNode>(wwcxe node, dcjxn hints = dcjxn.All)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			// The inner sequence is cast to object so that MethodCall is closed over
			// IEnumerable<object> and the (T) cast in UncheckedMethodCall accepts whatever
			// LogCallReturn gives back. The outer Cast<TNode> turns the elements back into TNode
			// for the caller.
			return MethodCall(m!, new Func<IEnumerable<object>>(() => ((qjaus)hijoo).wtxse<TNode>(node, hints).Cast<object>()), Convert(node), hints).Cast<TNode>();
		}

		/// <inheritdoc/>
		public override IEnumerable<TNode> nsgtu<TNode>(npkwa path, dcjxn hints = dcjxn.All)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<IEnumerable<object>>(() => ((qjaus)hijoo).nsgtu<TNode>(path, hints).Cast<object>()), path, hints).Cast<TNode>();
		}

		/// <inheritdoc/>
		public override mfnfm tgwbw(wwcxe node)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<mfnfm>(() => ((qjaus)hijoo).tgwbw(node)), Convert(node));
		}

		/// <inheritdoc/>
		public override mfnfm aejys(npkwa path)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<mfnfm>(() => ((qjaus)hijoo).aejys(path)), path);
		}

		/// <inheritdoc/>
		public override vmbqu zitqe(wwcxe node)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<vmbqu>(() => ((qjaus)hijoo).zitqe(node)), Convert(node));
		}

		/// <inheritdoc/>
		public override vmbqu kgzcw(npkwa path)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<vmbqu>(() => ((qjaus)hijoo).kgzcw(path)), path);
		}

		/// <inheritdoc/>
		public override long egugq(wwcxe node)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<long>(() => ((qjaus)hijoo).egugq(node)), Convert(node));
		}

		/// <inheritdoc/>
		public override long vnoea(npkwa path)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<long>(() => ((qjaus)hijoo).vnoea(path)), path);
		}

		/// <inheritdoc/>
		public override IEnumerable<wwcxe> pepob(IEnumerable<npkwa> paths)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			// The paths sequence is written to the log as a single argument value.
			return MethodCall(m!, new Func<IEnumerable<object>>(() => ((wfuke)hijoo).pepob(paths).Cast<object>()), paths).Cast<wwcxe>();
		}

		/// <inheritdoc/>
		public override IEnumerable<TNode> evtkb<TNode>(IEnumerable<npkwa> paths)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<IEnumerable<object>>(() => ((wfuke)hijoo).evtkb<TNode>(paths).Cast<object>()), paths).Cast<TNode>();
		}

		/// <inheritdoc/>
		public override T mtpyb<T>(object node, string name)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			// A node that is not a wwcxe reaches Convert as null. The inner call still gets the
			// original object.
			return MethodCall(m!, new Func<T>(() => ((irgqk)hijoo).mtpyb<T>(node, name)), Convert(node as wwcxe), name);
		}

		/// <inheritdoc/>
		public override juekd pxojy(wwcxe node, vabmz mode)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<juekd>(() => ((qjaus)hijoo).pxojy(node, mode)), Convert(node), mode);
		}

		/// <inheritdoc/>
		public override juekd appxu(npkwa path, vabmz mode)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<juekd>(() => ((qjaus)hijoo).appxu(path, mode)), path, mode);
		}

		/// <inheritdoc/>
		public override ytaoi gspgy()
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<ytaoi>(() => ((wfuke)hijoo).gspgy()));
		}

		/// <inheritdoc/>
		public override ytaoi cytar(string rootPath, ytaoi rootInfo, mzemo hints)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			// The root info is logged in its tcnup.jgfuz form, and the unchanged rootInfo goes to
			// the inner provider.
			return MethodCall(m!, new Func<ytaoi>(() => ((hpyfo)hijoo).cytar(rootPath, rootInfo, hints)), rootPath, tcnup.jgfuz(rootInfo), hints);
		}

		/// <inheritdoc/>
		public override nnmqr qoqcy(string rootPath, ytaoi rootInfo, mzemo hints)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<nnmqr>(() => ((hpyfo)hijoo).qoqcy(rootPath, rootInfo, hints)), rootPath, tcnup.jgfuz(rootInfo), hints);
		}

		/// <inheritdoc/>
		public override booho fjfvd(string rootPath, ytaoi rootInfo, mzemo hints)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<booho>(() => ((hpyfo)hijoo).fjfvd(rootPath, rootInfo, hints)), rootPath, tcnup.jgfuz(rootInfo), hints);
		}

		/// <inheritdoc/>
		public override wwcxe aihrw(wwcxe source, wwcxe destination)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).aihrw(source, destination)), Convert(source), Convert(destination));
		}

		/// <inheritdoc/>
		public override wwcxe qugag(wwcxe source, npkwa destination)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).qugag(source, destination)), Convert(source), destination);
		}

		/// <inheritdoc/>
		public override wwcxe kclyp(npkwa source, wwcxe destination)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).kclyp(source, destination)), source, Convert(destination));
		}

		/// <inheritdoc/>
		public override wwcxe psjer(npkwa source, npkwa destination)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).psjer(source, destination)), source, destination);
		}

		/// <inheritdoc/>
		public override npkwa sklwp(wwcxe node)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<npkwa>(() => ((qjaus)hijoo).sklwp(node)), Convert(node));
		}

		/// <inheritdoc/>
		public override wwcxe wymiv(wwcxe source, string newName)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).wymiv(source, newName)), Convert(source), newName);
		}

		/// <inheritdoc/>
		public override wwcxe xfggn(npkwa source, string newName)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).xfggn(source, newName)), source, newName);
		}

		/// <inheritdoc/>
		public override wwcxe tpiqu(wwcxe node, mfnfm value)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			// Only value.xfpyy is logged here, while xukpp logs the whole value.
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).tpiqu(node, value)), Convert(node), value.xfpyy);
		}

		/// <inheritdoc/>
		public override wwcxe xukpp(npkwa path, mfnfm value)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).xukpp(path, value)), path, value);
		}

		/// <inheritdoc/>
		public override wwcxe umztt(wwcxe node, vmbqu value)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).umztt(node, value)), Convert(node), value);
		}

		/// <inheritdoc/>
		public override wwcxe evrnd(npkwa path, vmbqu value)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).evrnd(path, value)), path, value);
		}

		/// <inheritdoc/>
		public override void dyzee<T>(object node, string name, T value)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			// The void operation is wrapped in a delegate that returns null, so the result part of
			// its log entry is NullParameter.
			MethodCall(m!, new Func<object>(() => { ((irgqk)hijoo).dyzee<T>(node, name, value); return null; }), Convert(node as wwcxe), name, value);
		}

		/// <inheritdoc/>
		public override wwcxe jhbsy(wwcxe node, juekd content)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).jhbsy(node, content)), Convert(node), content);
		}

		/// <inheritdoc/>
		public override wwcxe kqyey(npkwa path, juekd content)
		{
			var m = MethodBase.GetCurrentMethod() as MethodInfo;
			return MethodCall(m!, new Func<wwcxe>(() => ((qjaus)hijoo).kqyey(path, content)), path, content);
		}

		/// <inheritdoc/>
		public override qfnth spsue(qfnth vfsProvider)
		{
			// pzumm runs before the new provider is wrapped. The returned logger shares this
			// logger's writer, and its scheme comes from the new provider.
			pzumm();

			return new VfsProviderLogger(vfsProvider, logWriter);
		}
		#endregion

		/// <inheritdoc/>
		protected override void nscgb(bool disposing)
		{
			// Logging happens only for disposing == true. The base disposal then runs inside the
			// logged delegate, so an exception from it is logged and rethrown like any other
			// operation.
			if (disposing)
			{
				var m = MethodBase.GetCurrentMethod() as MethodInfo;
				// The marker object stands in as the result, so the log entry shows its ToString
				// text instead of NullParameter.
				MethodCall(m!, new Func<object>(() => { base.nscgb(disposing); return DisposedMarker.Instance; }), disposing);
			}
		}

		private static npkwa Convert(wwcxe node) => tcnup.jgfuz(node);

		#region Logging operations
		/// <summary>
		/// Forwards directly; params lets each override list its logged arguments inline, and a
		/// method with no parameters passes an empty array.
		/// </summary>
		private T MethodCall<T>(MethodInfo methodBase, Func<T> action, params object[] parameters) => UncheckedMethodCall(methodBase, action, parameters);

		private T UncheckedMethodCall<T>(MethodInfo methodBase, Func<T> action, object[] parameters)
		{
			// The parameter string is built once and reused for the call entry, the error entry
			// and the return entry, so all three show the same method and arguments.
			string parametersString = GenerateMethodParameters(methodBase, parameters);
			LogCall(parametersString);

			T result;

			try
			{
				// If the delegate throws, no return entry is written.
				result = action.Invoke();
			}
			catch (Exception ex)
			{
				LogException(parametersString, ex);

				// A bare throw keeps the original exception and stack trace for the caller after
				// the error entry is written.
				throw;
			}

			// For sequence results the caller receives the object that lztqc.ujtqj returned, not
			// the inner provider's sequence, so that object must be castable to T.
			return (T)LogCallReturn(parametersString, result);
		}

		private object LogCallReturn(string parametersString, object result)
		{
			// Nodes, paths and strings count as single values even if they implement IEnumerable,
			// so a string is logged as text and not treated as a sequence of chars.
			bool isSingleValue = result is wwcxe | result is string | result is npkwa;

			IEnumerable enumerable = isSingleValue ? null : result as IEnumerable;

			// The sequence is passed to lztqc.ujtqj together with the log writer, and its return
			// value replaces the result that goes back to the caller.
			if (enumerable != null)
				result = lztqc.ujtqj<object>(enumerable.Cast<object>(), logWriter, global::k.z(15505));

			// A sequence result is logged with fixed text and not through ConvertToString.
			string resultString = enumerable != null ? global::k.z(15521) : ConvertToString(result);

			// A call to qunen that returns "r" produces "(qunen", a newline, "path: " with the
			// formatted path and a newline, then ")-r" and a final newline.
			string log = '(' + parametersString + ")-" + resultString + Environment.NewLine;
			Log(log, acwsz.Info);

			return result;
		}

		/// <summary>
		/// Nodes are logged through the qsetk of their tcnup.jgfuz form, null becomes
		/// NullParameter, and anything else uses ToString.
		/// </summary>
		private string ConvertToString(object result)
		{
			if (result is wwcxe node)
				return tcnup.jgfuz(node).qsetk;
			else
				return result is null ? NullParameter : result.ToString()!;
		}

		private void LogException(string parametersString, Exception ex)
		{
			// The exception's full ToString output is logged at Error level, under "---Vfs ERROR;"
			// instead of logType.
			string log = "---Vfs ERROR;" + parametersString + Environment.NewLine + ex + Environment.NewLine;
			Log(log, acwsz.Error);
		}

		private void LogCall(string parametersString)
		{
			// The call entry has no trailing newline, because GenerateMethodParameters already
			// ends each line with AppendLine.
			string log = "---Vfs;" + parametersString;
			Log(log, acwsz.Info);
		}

		private void Log(string message, acwsz level = acwsz.Info)
		{
			// The forwarded-to provider's type and hash code are passed with each entry, along
			// with logType and the level.
			logWriter.ddrff(level, hijoo.GetType(), hijoo.GetHashCode(), logType, message);
		}

		/// <summary>
		/// The output is the method name on its own line, then one "name: value" line per declared
		/// parameter, with each value written by npyen.nczvx. A parameterless method such as gspgy
		/// gives just the name line. Values are matched to parameters by position, so passing fewer
		/// values than there are declared parameters throws IndexOutOfRangeException.
		/// </summary>
		private string GenerateMethodParameters(MethodInfo methodInfo, object[] parameters)
		{
			StringBuilder result = new StringBuilder();
			result.Append(methodInfo.Name);
			result.AppendLine();

			ParameterInfo[] parameterInfo = methodInfo.GetParameters();

			for (int index = 0; index < parameterInfo.Length; index++)
			{
				result.Append(parameterInfo[index].Name);
				result.Append(": ");
				npyen.nczvx(result, parameters[index]);
				result.AppendLine();
			}

			return result.ToString();
		}
		#endregion

		internal static class MethodLookup
		{
			public static MethodInfo Find()
			{
				return null;
			}
		}

		private class DisposedMarker
		{
			private const string Text = "<<disposed>";

			/// <summary>
			/// A single shared instance is enough, because the marker only supplies text for the
			/// log entry.
			/// </summary>
			public static readonly DisposedMarker Instance = new DisposedMarker();

			/// <summary>
			/// The logged text comes from global::k.z(15409), not from the Text constant.
			/// </summary>
			public override string ToString()
			{
				return global::k.z(15409);
			}
		}
	}
}
