using System;

namespace Rebex.TerminalEmulation
{
	/// <summary>The remote side asked for an action (a bell, a window title...). Written from its callers.</summary>
	public class ActionRequestEventArgs : EventArgs
	{
		public ActionRequestEventArgs(RequestedAction action, string parameter)
		{
			Action = action;
			Parameter = parameter;
		}

		public RequestedAction Action { get; private set; }

		/// <summary>The action's text (a title, a command), or null.</summary>
		public string Parameter { get; private set; }
	}

	/// <summary>The remote side resized the screen. Written from its callers.</summary>
	public class RemoteResizeEventArgs : EventArgs
	{
		public RemoteResizeEventArgs(int columns, int rows)
		{
			Columns = columns;
			Rows = rows;
		}

		public int Columns { get; private set; }

		public int Rows { get; private set; }
	}

	/// <summary>
	/// Data was received from the channel: the raw text and the text the screen shows for it
	/// (escape sequences stripped). Written from its callers.
	/// </summary>
	public class DataReceivedEventArgs : EventArgs
	{
		public DataReceivedEventArgs(string rawData, string strippedData)
		{
			RawData = rawData;
			StrippedData = strippedData;
		}

		public string RawData { get; private set; }

		public string StrippedData { get; private set; }
	}
}
