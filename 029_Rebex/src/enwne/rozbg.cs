/*
 * Event data carrying one message string, readable through azfpr.
 */
using System;

namespace enwne
{
	public class rozbg : EventArgs
	{
		public rozbg(string message)
		{
			this.message = message;
		}

		public string azfpr
		{
			get
			{
				return this.message;
			}
		}

		private readonly string message;
	}
}
