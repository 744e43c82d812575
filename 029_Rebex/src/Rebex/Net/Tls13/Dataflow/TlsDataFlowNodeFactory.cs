/*
 * Builds dataflow transform nodes. Each node is typed as a vttex from aydjw<TInput> to
 * aydjw<TOutput> and wraps a caller's transform delegate in a cztag. The overloads differ in four
 * ways: whether the delegate carries a TState and returns a poxtw over that state and its output,
 * whether it also takes a frvws, whether it returns a Task, and whether it handles aydjw-wrapped
 * or raw values. An acceptance predicate and ihewo settings can also be given. Stateless delegates
 * are first adapted with kwhqj.fkueh (Task-returning) or kwhqj.dclwj (plain), using object as the
 * state type. Two last factories build the handshake controller node and the channel node from
 * their arguments.
 */
using System;
using System.Threading.Tasks;
using niwbg;

namespace Rebex.Net.Tls13.DataFlow
{
	internal static class TlsDataFlowNodeFactory
	{
		/// <summary>
		/// Stateful, asynchronous form over wrapped values. No predicate or settings are given, so
		/// the single-argument cztag constructor chooses its own defaults.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<aydjw<TInput>, TState, Task<poxtw<TState, aydjw<TOutput>>>> transformFunc)
		{
			vttex<aydjw<TInput>, aydjw<TOutput>> result;
			result = new cztag<TInput, TOutput, TState>(transformFunc);
			return result;
		}

		/// <summary>
		/// Stateless asynchronous form. It is adapted through kwhqj.fkueh and re-dispatched, so it
		/// ends up in the same cztag path as the stateful overloads.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<aydjw<TInput>, Task<aydjw<TOutput>>> transformFunc, params lahwh<aydjw<TOutput>>[] nextNodes)
		{
			vttex<aydjw<TInput>, aydjw<TOutput>> result;
			// Supplying object as TState lets the compiler pick whichever three-type-argument
			// overload matches the delegate type returned by kwhqj.fkueh.
			result = CreateTlsTransformNode<TInput, TOutput, object>(kwhqj.fkueh<aydjw<TInput>, aydjw<TOutput>>(transformFunc));
			return result;
		}

		/// <summary>
		/// The delegate also receives a frvws. canAcceptInput receives each wrapped input together
		/// with a frvws, and its bool result is handed to cztag along with the transform.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<aydjw<TInput>, TState, frvws, Task<poxtw<TState, aydjw<TOutput>>>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			vttex<aydjw<TInput>, aydjw<TOutput>> result;
			result = new cztag<TInput, TOutput, TState>(transformFunc, canAcceptInput);
			return result;
		}

		/// <summary>
		/// Same shape as the previous overload, but the delegate takes no frvws; only the predicate
		/// receives one.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<aydjw<TInput>, TState, Task<poxtw<TState, aydjw<TOutput>>>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			vttex<aydjw<TInput>, aydjw<TOutput>> result;
			result = new cztag<TInput, TOutput, TState>(transformFunc, canAcceptInput);
			return result;
		}

		/// <summary>
		/// Stateless variant with a predicate. It re-dispatches with object state, so the adapted
		/// delegate and the predicate reach a two-argument cztag constructor.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<aydjw<TInput>, Task<aydjw<TOutput>>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			vttex<aydjw<TInput>, aydjw<TOutput>> result;
			result = CreateTlsTransformNode<TInput, TOutput, object>(kwhqj.fkueh<aydjw<TInput>, aydjw<TOutput>>(transformFunc), canAcceptInput);
			return result;
		}

		/// <summary>
		/// The delegate takes a frvws, and the node is built with only the transform.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<aydjw<TInput>, TState, frvws, Task<poxtw<TState, aydjw<TOutput>>>> transformFunc, params lahwh<aydjw<TOutput>>[] nextNodes)
		{
			vttex<aydjw<TInput>, aydjw<TOutput>> result;
			result = new cztag<TInput, TOutput, TState>(transformFunc);
			return result;
		}

		/// <summary>
		/// The delegate here works on raw TInput and TOutput rather than aydjw-wrapped values,
		/// while the predicate still inspects the wrapped input.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<TInput, TState, Task<poxtw<TState, TOutput>>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput, params lahwh<aydjw<TOutput>>[] nextNodes)
		{
			vttex<aydjw<TInput>, aydjw<TOutput>> result;
			result = new cztag<TInput, TOutput, TState>(transformFunc, canAcceptInput);
			return result;
		}

		/// <summary>
		/// Raw stateless delegate with a predicate. kwhqj.fkueh adapts it to object state before
		/// dispatch.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<TInput, Task<TOutput>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			vttex<aydjw<TInput>, aydjw<TOutput>> result;
			result = CreateTlsTransformNode<TInput, TOutput, object>(kwhqj.fkueh<TInput, TOutput>(transformFunc), canAcceptInput);
			return result;
		}

		/// <summary>
		/// Raw, stateful, Task-returning delegate with no predicate or settings.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<TInput, TState, Task<poxtw<TState, TOutput>>> transformFunc)
		{
			vttex<aydjw<TInput>, aydjw<TOutput>> result;
			result = new cztag<TInput, TOutput, TState>(transformFunc);
			return result;
		}

		/// <summary>
		/// The ihewo settings are given to cztag in place of a predicate, for example one of the
		/// presets from DataFlowNodeSettingsPresets.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<TInput, TState, Task<poxtw<TState, TOutput>>> transformFunc, ihewo dataFlowNodeSettings)
		{
			vttex<aydjw<TInput>, aydjw<TOutput>> result;
			result = new cztag<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings);
			return result;
		}

		/// <summary>
		/// Simplest entry: a raw Task-returning function. It is adapted to object state and
		/// forwarded to the raw stateful overload above.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<TInput, Task<TOutput>> transformFunc)
		{
			return CreateTlsTransformNode<TInput, TOutput, object>(kwhqj.fkueh<TInput, TOutput>(transformFunc));
		}

		/// <summary>
		/// Adds settings to the previous form and forwards them unchanged to the stateful overload
		/// that takes ihewo.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<TInput, Task<TOutput>> transformFunc, ihewo dataFlowNodeSettings)
		{
			return CreateTlsTransformNode<TInput, TOutput, object>(kwhqj.fkueh<TInput, TOutput>(transformFunc), dataFlowNodeSettings);
		}

		/// <summary>
		/// The next three overloads take a frvws argument and differ only in which side uses
		/// aydjw-wrapped values.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<TInput, TState, frvws, Task<poxtw<TState, TOutput>>> transformFunc)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc);
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<TInput, TState, frvws, Task<poxtw<TState, aydjw<TOutput>>>> transformFunc)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc);
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<aydjw<TInput>, TState, frvws, Task<poxtw<TState, aydjw<TOutput>>>> transformFunc)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc);
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<TInput, TState, frvws, Task<poxtw<TState, TOutput>>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc, canAcceptInput);
		}

		/// <summary>
		/// Mixed form: wrapped input and raw output. The delegate has TState and returns a poxtw
		/// over the raw output.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<aydjw<TInput>, TState, Task<poxtw<TState, TOutput>>> transformFunc)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc);
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<aydjw<TInput>, TState, Task<poxtw<TState, TOutput>>> transformFunc, ihewo dataFlowNodeSettings)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings);
		}

		/// <summary>
		/// Stateless mixed form, adapted through kwhqj.fkueh and re-dispatched with object state.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<aydjw<TInput>, Task<TOutput>> transformFunc)
		{
			return CreateTlsTransformNode<TInput, TOutput, object>(kwhqj.fkueh<aydjw<TInput>, TOutput>(transformFunc));
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<aydjw<TInput>, TState, Task<poxtw<TState, TOutput>>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc, canAcceptInput);
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<aydjw<TInput>, Task<TOutput>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			return CreateTlsTransformNode<TInput, TOutput, object>(kwhqj.fkueh<aydjw<TInput>, TOutput>(transformFunc), canAcceptInput);
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<aydjw<TInput>, TState, frvws, Task<poxtw<TState, TOutput>>> transformFunc)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc);
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<aydjw<TInput>, TState, frvws, Task<poxtw<TState, TOutput>>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc, canAcceptInput);
		}

		/// <summary>
		/// Raw input with wrapped output, taking a frvws, with a predicate.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<TInput, TState, frvws, Task<poxtw<TState, aydjw<TOutput>>>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc, canAcceptInput);
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<TInput, TState, Task<poxtw<TState, aydjw<TOutput>>>> transformFunc)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc);
		}

		/// <summary>
		/// Raw input producing wrapped output asynchronously, adapted to object state.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<TInput, Task<aydjw<TOutput>>> transformFunc)
		{
			return CreateTlsTransformNode<TInput, TOutput, object>(kwhqj.fkueh<TInput, aydjw<TOutput>>(transformFunc));
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<TInput, TState, Task<poxtw<TState, aydjw<TOutput>>>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc, canAcceptInput);
		}

		/// <summary>
		/// From here on the delegates return poxtw or aydjw directly instead of a Task, so each
		/// node's transform is synchronous.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<TInput, TState, frvws, poxtw<TState, aydjw<TOutput>>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc, canAcceptInput);
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<aydjw<TInput>, TState, frvws, poxtw<TState, aydjw<TOutput>>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc, canAcceptInput);
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<TInput, TState, poxtw<TState, aydjw<TOutput>>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc, canAcceptInput);
		}

		/// <summary>
		/// No predicate is given, so the shared klasb.lmedr&lt;aydjw&lt;TInput&gt;&gt;.vtarv value
		/// fills the predicate slot. This keeps the call on the same two-argument cztag constructor
		/// as the predicate overloads.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<TInput, TState, poxtw<TState, aydjw<TOutput>>> transformFunc)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc, klasb.lmedr<aydjw<TInput>>.vtarv);
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput, TState>(Func<TInput, TState, frvws, poxtw<TState, aydjw<TOutput>>> transformFunc)
		{
			return new cztag<TInput, TOutput, TState>(transformFunc, klasb.lmedr<aydjw<TInput>>.vtarv);
		}

		/// <summary>
		/// Synchronous stateless delegates are adapted with kwhqj.dclwj rather than kwhqj.fkueh.
		/// cztag is built directly with object state instead of re-dispatching.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<aydjw<TInput>, aydjw<TOutput>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			return new cztag<TInput, TOutput, object>(kwhqj.dclwj<aydjw<TInput>, aydjw<TOutput>>(transformFunc), canAcceptInput);
		}

		/// <summary>
		/// Three-argument cztag constructor: the adapted transform, the predicate, then the
		/// settings.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<aydjw<TInput>, aydjw<TOutput>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput, ihewo dataFlowNodeSettings)
		{
			return new cztag<TInput, TOutput, object>(kwhqj.dclwj<aydjw<TInput>, aydjw<TOutput>>(transformFunc), canAcceptInput, dataFlowNodeSettings);
		}

		/// <summary>
		/// Raw input mapped to wrapped output, synchronously, with a predicate.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<TInput, aydjw<TOutput>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput)
		{
			return new cztag<TInput, TOutput, object>(kwhqj.dclwj<TInput, aydjw<TOutput>>(transformFunc), canAcceptInput);
		}

		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<TInput, aydjw<TOutput>> transformFunc, Func<aydjw<TInput>, frvws, bool> canAcceptInput, ihewo dataFlowNodeSettings)
		{
			return new cztag<TInput, TOutput, object>(kwhqj.dclwj<TInput, aydjw<TOutput>>(transformFunc), canAcceptInput, dataFlowNodeSettings);
		}

		/// <summary>
		/// Without a predicate, the klasb.lmedr default fills that slot, as in the stateful
		/// synchronous overloads.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<TInput, aydjw<TOutput>> transformFunc)
		{
			return new cztag<TInput, TOutput, object>(kwhqj.dclwj<TInput, aydjw<TOutput>>(transformFunc), klasb.lmedr<aydjw<TInput>>.vtarv);
		}

		/// <summary>
		/// Combines the default predicate with caller-supplied settings, so both reach the
		/// three-argument cztag constructor.
		/// </summary>
		public static vttex<aydjw<TInput>, aydjw<TOutput>> CreateTlsTransformNode<TInput, TOutput>(Func<TInput, aydjw<TOutput>> transformFunc, ihewo nodeSettings)
		{
			return new cztag<TInput, TOutput, object>(kwhqj.dclwj<TInput, aydjw<TOutput>>(transformFunc), klasb.lmedr<aydjw<TInput>>.vtarv, nodeSettings);
		}

		/// <summary>
		/// Passes every argument straight to jcehk. handshakeMessageNodeCreator receives a wrapped
		/// ronca and a frvws and returns Task&lt;int&gt;. disableRecursiveAsyncCalls is forwarded
		/// unchanged.
		/// </summary>
		public static jcehk CreateHandshakeControllerNode(uajfs tlsDataFlowChannel, Func<aydjw<ronca>, frvws, Task<int>> handshakeMessageNodeCreator, efecw endPointRole, tcprj tlsConnectionInfo, bool disableRecursiveAsyncCalls)
		{
			return new jcehk(tlsDataFlowChannel, handshakeMessageNodeCreator, endPointRole, tlsConnectionInfo, disableRecursiveAsyncCalls);
		}

		/// <summary>
		/// Wraps the given hudpi in a new vblsq, with no other processing.
		/// </summary>
		public static vblsq CreateTlsDataFlowChannelNode(hudpi tlsDataFlowChannelData)
		{
			return new vblsq(tlsDataFlowChannelData);
		}
	}
}
