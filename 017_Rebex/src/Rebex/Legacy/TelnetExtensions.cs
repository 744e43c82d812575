using System;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Legacy
{
	/// <summary>
	/// Provides an asynchronous implementation of the Rebex.Net.Telnet class.
	/// </summary>
	public static class TelnetExtensions
	{
		/// <summary>
		/// Begins an asynchronous request to start Telnet scripting.
		/// <seealso cref="StartScripting()">.NET 4.0 Documentation</seealso>
		/// </summary>
		/// <param name="instance">The Rebex.Net.Telnet instance. For internal use only.</param>
		/// <param name="callback">An System.AsyncCallback delegate that references the method to invoke when the operation is complete.
		/// </param>
		/// <param name="state">A user-defined object that qualifies or contains information about an asynchronous operation.</param>
		/// <returns>An System.IAsyncResult that represents the asynchronous operation.</returns>
		/// <remarks>
		/// <para>This method is part of the asynchronous implementation of the Rebex.Net.Telnet
		/// class. It is recommended that you use the Rebex.Net.Telnet.StartScripting() methods instead
		/// because their implementation is more efficient.
		/// </para>
		/// </remarks>
		public static IAsyncResult BeginStartScripting(this Telnet instance, AsyncCallback callback, object state)
		{
			// The callback runs when the operation completes; pass the returned IAsyncResult to
			// EndStartScripting on this same instance to get the Scripting object.
			return instance.BeginStartScripting(callback, state);
		}

		/// <summary>
		///  Begins an asynchronous request to start Telnet scripting.
		/// <seealso cref="StartScripting()">.NET 4.0 Documentation</seealso>
		/// </summary>
		/// <param name="instance">The Rebex.Net.Telnet instance. For internal use only.</param>
		/// <param name="options">A Rebex.TerminalEmulation.TerminalOptions object used to set terminal emulation options.
		/// </param>
		/// <param name="callback">An System.AsyncCallback delegate that references the method to invoke when the operation is complete.
		/// </param>
		/// <param name="state">A user-defined object that qualifies or contains information about an asynchronous operation.</param>
		/// <returns>An System.IAsyncResult that represents the asynchronous operation.</returns>
		/// <remarks>
		/// <para>This method is part of the asynchronous implementation of the Rebex.Net.Telnet
		/// class. It is recommended that you use the Rebex.Net.Telnet.StartScripting() methods instead
		/// because their implementation is more efficient.
		/// </para>
		/// </remarks>
		public static IAsyncResult BeginStartScripting(this Telnet instance, TerminalOptions options,
			AsyncCallback callback, object state)
		{
			// Same as the callback-only overload, but the terminal is set up from the given
			// options; call EndStartScripting to finish it.
			return instance.BeginStartScripting(options, callback, state);
		}

		/// <summary>
		/// Begins an asynchronous request to start Telnet scripting.
		/// <seealso cref="StartScripting()">.NET 4.0 Documentation</seealso>
		/// </summary>
		/// <param name="instance">The Rebex.Net.Telnet instance. For internal use only.</param>
		/// <param name="options">A Rebex.TerminalEmulation.TerminalOptions object used to set terminal emulation options.
		/// </param>
		/// <param name="columns">The number of columns in the virtual terminal.</param>
		/// <param name="rows">The number of rows in the virtual terminal.</param>
		/// <param name="callback">An System.AsyncCallback delegate that references the method to invoke when the operation is complete.
		/// </param>
		/// <param name="state">A user-defined object that qualifies or contains information about an asynchronous operation.</param>
		/// <returns>An System.IAsyncResult that represents the asynchronous operation.</returns>
		/// <remarks>
		/// <para>This method is part of the asynchronous implementation of the Rebex.Net.Telnet
		/// class. It is recommended that you use the Rebex.Net.Telnet.StartScripting() methods instead
		/// because their implementation is more efficient.
		/// </para>
		/// </remarks>
		public static IAsyncResult BeginStartScripting(this Telnet instance, TerminalOptions options,
			int columns, int rows, AsyncCallback callback, object state)
		{
			// Columns and rows set the size of the virtual terminal used for scripting; they are
			// passed on unchanged, so any range checking happens in the called method.
			return instance.BeginStartScripting(options, columns, rows, callback, state);
		}

		/// <summary>
		/// Ends an asynchronous request to start Telnet scripting.
		/// <seealso cref="StartScripting()">.NET 4.0 Documentation</seealso>
		/// </summary>
		/// <param name="instance">The Rebex.Net.Telnet instance. For internal use only.</param>
		/// <param name="asyncResult">An System.IAsyncResult that represents the asynchronous operation.</param>
		/// <returns>A Rebex.TerminalEmulation.Scripting instance.</returns>
		/// <remarks>
		/// <para>This method is part of the asynchronous implementation of the Rebex.Net.Telnet
		/// class. It is recommended that you use the Rebex.Net.Telnet.StartScripting() methods instead
		/// because their implementation is more efficient.
		/// </para>
		/// </remarks>
		public static Scripting EndStartScripting(this Telnet instance, IAsyncResult asyncResult)
		{
			// Takes the IAsyncResult returned by one of the BeginStartScripting overloads on this
			// instance; any error from the asynchronous operation surfaces here, not in the Begin
			// call.
			return instance.EndStartScripting(asyncResult);
		}

		/// <summary>
		/// Begins an asynchronous request to start Telnet virtual terminal.
		/// <seealso cref="StartVirtualTerminal()">.NET 4.0 Documentation</seealso>
		/// </summary>
		/// <param name="instance">The Rebex.Net.Telnet instance. For internal use only.</param>
		/// <param name="callback">An System.AsyncCallback delegate that references the method to invoke when the operation is complete.
		/// </param>
		/// <param name="state">A user-defined object that qualifies or contains information about an asynchronous operation.</param>
		/// <returns>An System.IAsyncResult that represents the asynchronous operation.</returns>
		/// <remarks>
		/// <para>This method is part of the asynchronous implementation of the Rebex.Net.Telnet
		/// class. It is recommended that you use the Rebex.Net.Telnet.StartVirtualTerminal() methods instead
		/// because their implementation is more efficient.
		/// </para>
		/// </remarks>
		public static IAsyncResult BeginStartVirtualTerminal(this Telnet instance, AsyncCallback callback, object state)
		{
			// The callback runs when the operation completes; pass the returned IAsyncResult to
			// EndStartVirtualTerminal on this same instance to get the VirtualTerminal.
			return instance.BeginStartVirtualTerminal(callback, state);
		}

		/// <summary>
		///  Begins an asynchronous request to start Telnet virtual terminal.
		/// <seealso cref="StartVirtualTerminal()">.NET 4.0 Documentation</seealso>
		/// </summary>
		/// <param name="instance">The Rebex.Net.Telnet instance. For internal use only.</param>
		/// <param name="options">A Rebex.TerminalEmulation.TerminalOptions object used to set terminal emulation options.
		/// </param>
		/// <param name="callback">An System.AsyncCallback delegate that references the method to invoke when the operation is complete.
		/// </param>
		/// <param name="state">A user-defined object that qualifies or contains information about an asynchronous operation.</param>
		/// <returns>An System.IAsyncResult that represents the asynchronous operation.</returns>
		/// <remarks>
		/// <para>This method is part of the asynchronous implementation of the Rebex.Net.Telnet
		/// class. It is recommended that you use the Rebex.Net.Telnet.StartVirtualTerminal() methods instead
		/// because their implementation is more efficient.
		/// </para>
		/// </remarks>
		public static IAsyncResult BeginStartVirtualTerminal(this Telnet instance, TerminalOptions options,
			AsyncCallback callback, object state)
		{
			// Same as the callback-only overload, but the terminal is set up from the given
			// options; call EndStartVirtualTerminal to finish it.
			return instance.BeginStartVirtualTerminal(options, callback, state);
		}

		/// <summary>
		/// Begins an asynchronous request to start Telnet virtual terminal.
		/// <seealso cref="StartVirtualTerminal()">.NET 4.0 Documentation</seealso>
		/// </summary>
		/// <param name="instance">The Rebex.Net.Telnet instance. For internal use only.</param>
		/// <param name="options">A Rebex.TerminalEmulation.TerminalOptions object used to set terminal emulation options.
		/// </param>
		/// <param name="columns">The number of columns in the virtual terminal.</param>
		/// <param name="rows">The number of rows in the virtual terminal.</param>
		/// <param name="callback">An System.AsyncCallback delegate that references the method to invoke when the operation is complete.
		/// </param>
		/// <param name="state">A user-defined object that qualifies or contains information about an asynchronous operation.</param>
		/// <returns>An System.IAsyncResult that represents the asynchronous operation.</returns>
		/// <remarks>
		/// <para>This method is part of the asynchronous implementation of the Rebex.Net.Telnet
		/// class. It is recommended that you use the Rebex.Net.Telnet.StartVirtualTerminal() methods instead
		/// because their implementation is more efficient.
		/// </para>
		/// </remarks>
		public static IAsyncResult BeginStartVirtualTerminal(this Telnet instance, TerminalOptions options,
			int columns, int rows, AsyncCallback callback, object state)
		{
			// Columns and rows set the size of the virtual terminal; they are passed on unchanged,
			// so any range checking happens in the called method.
			return instance.BeginStartVirtualTerminal(options, columns, rows, callback, state);
		}

		/// <summary>
		/// Ends an asynchronous request to start Telnet virtual terminal.
		/// <seealso cref="StartVirtualTerminal()">.NET 4.0 Documentation</seealso>
		/// </summary>
		/// <param name="instance">The Rebex.Net.Telnet instance. For internal use only.</param>
		/// <param name="asyncResult">An System.IAsyncResult that represents the asynchronous operation.</param>
		/// <returns>A Rebex.TerminalEmulation.VirtualTerminal instance.</returns>
		/// <remarks>
		/// <para>This method is part of the asynchronous implementation of the Rebex.Net.Telnet
		/// class. It is recommended that you use the Rebex.Net.Telnet.StartVirtualTerminal() methods instead
		/// because their implementation is more efficient.
		/// </para>
		/// </remarks>
		public static VirtualTerminal EndStartVirtualTerminal(this Telnet instance, IAsyncResult asyncResult)
		{
			// Takes the IAsyncResult returned by one of the BeginStartVirtualTerminal overloads on
			// this instance; any error from the asynchronous operation surfaces here.
			return instance.EndStartVirtualTerminal(asyncResult);
		}
	}
}
