using System;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// The notifications of the screen engine <see cref="Terminal"/> to its owner: the history or
	/// the view scrolled, the remote side asked for an action, and the colours of the cursor cell.
	/// Written from the engine's calls.
	/// </summary>
	internal class TerminalEvents
	{
		public event EventHandler ScrollChanged;

		public event EventHandler<ActionRequestEventArgs> ActionRequested;

		public void RaiseScrollChanged()
		{
			EventHandler handler = ScrollChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		public void RaiseActionRequest(ActionRequestEventArgs e)
		{
			EventHandler<ActionRequestEventArgs> handler = ActionRequested;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>Gives the colours of the cell under the cursor: a block cursor shows the cell inverted.</summary>
		public virtual void GetCursorColors(ref int foreColor, ref int backColor, bool selected, out CursorStyle style)
		{
			style = CursorStyle.Block;
			int swap = foreColor;
			foreColor = backColor;
			backColor = swap;
		}
	}
}
