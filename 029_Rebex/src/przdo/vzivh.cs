/*
 * Event data carrying a single text value, read through lfwch.
 */
using System;

namespace przdo
{
	public class vzivh : EventArgs
	{
		private readonly string text;
		public string lfwch
		{
			get
			{
				return this.text;
			}
		}

		public vzivh(string text)
		{
			this.text = text;
		}
	}
}
