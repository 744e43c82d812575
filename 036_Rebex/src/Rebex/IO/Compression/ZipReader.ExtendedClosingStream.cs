/*
 * Wraps a stream and runs a supplied action after the inner closing logic; the finally block runs
 * it even when that logic throws, and a null action is skipped.
 */
using System;
using System.IO;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Executes the action upon stream close.
	/// </summary>
	internal class ExtendedClosingStream : Rebex.IO.WrapperStream
	{
		private readonly Action _closeAction;
       
		public ExtendedClosingStream(Stream inner, Action postCloseAction)
			: base(inner)
		{
			_closeAction = postCloseAction;
		}

		protected override void OnClosing()
		{
			try
			{
				base.OnClosing();
			}
			finally
			{
				if (_closeAction != null)
					_closeAction();

			}
		}
	}
}
