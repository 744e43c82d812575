/*
 * Message of type mutru holding a list of strings, written as an unsigned count followed by each
 * string in order.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Protocols.Ssh;

namespace krqyc
{
	class qpoju : nauuh
	{
		private string[] values;


		protected override void jcdgf(fzgkq writer)
		{
			writer.lccrw((uint)values.Length);

			for (int i = 0; i < values.Length; i++)
			{
				writer.jpotq(values[i]);
			}
		}


		protected qpoju()
			: base(slale.mutru)
		{
		}

		public qpoju(fzgkq reader)
			: base(slale.mutru)
		{
			try
			{
				int count = reader.lorcw();
				// A negative count is rejected before the loop. A count of zero gives an empty
				// array.
				if (count < 0)
					throw new SshException(false, xpkjc.rywku, (string)ca.cp(15461));

				var items = new List<string>();

				for (int i = 0; i < count; i++)
				{
					items.Add(reader.hhcdo());
				}

				values = items.ToArray();
			}
			catch (Exception ex)
			{
				throw new SshException(false, xpkjc.rywku, (string)ca.cp(15461), ex);
			}
		}

		/// <summary>
		/// The params array is stored as passed, so callers can list strings directly.
		/// </summary>
		public qpoju(params string[] items)
			: base(slale.mutru)
		{
			values = items;
		}


		public string[] xjtez
		{
			get { return values; }
		}
	}
}
