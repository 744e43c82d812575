/*
 * Holds a list of general names, grows it one entry at a time while a structure is read, and
 * offers adders and typed queries over the entries. Each query walks the entries in order, keeps
 * those whose type code matches, and returns an array, empty when none match.
 */
using System.Collections.Generic;
using System.Net;

namespace tzguv
{
	/// <summary>
	/// Represents a collection of general names.
	/// </summary>
	internal class zjfkv : sjczh<oddvp>, xlbgj
	{
		internal zjfkv()
			: base(xkjxt.fcdgo)
		{
		}

		xlbgj xlbgj.ecuha(xkjxt kind, bool flag, int tag)
		{
			// Each element met while reading gets a fresh empty name, appended before it is
			// filled, so list order follows encoded order.
			oddvp name = new oddvp();
			pnlnd.Add(name);
			return name;
		}

		public void calng(wizuq typeId, xlbgj value)
		{
			Add(new oddvp(typeId, value));
		}

		public void uaykn(string name, gnajw type)
		{
			Add(new oddvp(name, type));
		}

		public void kglna(IPAddress address)
		{
			Add(new oddvp(address));
		}

		/// <summary>
		/// Gets the text values of all names of the specified type.
		/// </summary>
		public string[] dwzkd(gnajw type)
		{
			List<string> values = new List<string>();
			using (IEnumerator<oddvp> enumerator = ssvkn())
			{
				while (enumerator.MoveNext())
				{
					oddvp name = enumerator.Current;
					if (name.ygxrr == type)
					{
						// The cast assumes the requested type stores an nhjnz value, as the three
						// text forms do.
						values.Add(((nhjnz)name.iufky).prsat);
					}
				}
			}
			return values.ToArray();
		}

		/// <summary>
		/// Gets all directory names.
		/// </summary>
		public bffmj[] hpucr()
		{
			List<bffmj> values = new List<bffmj>();
			using (IEnumerator<oddvp> enumerator = ssvkn())
			{
				while (enumerator.MoveNext())
				{
					oddvp name = enumerator.Current;
					if (name.ygxrr == gnajw.hjsej)
					{
						values.Add(((hudli)name.iufky).kilgu);
					}
				}
			}
			return values.ToArray();
		}

		/// <summary>
		/// Gets all IP addresses (IPv4 or IPv6 only).
		/// </summary>
		public IPAddress[] szqck()
		{
			List<IPAddress> values = new List<IPAddress>();
			using (IEnumerator<oddvp> enumerator = ssvkn())
			{
				while (enumerator.MoveNext())
				{
					oddvp name = enumerator.Current;
					if (name.ygxrr == gnajw.ttagx)
					{
						byte[] addressBytes = ((bzbqi)name.iufky).egvkl;
						// IPAddress accepts only 4- or 16-byte arrays, so other lengths are
						// skipped instead of throwing.
						if (addressBytes.Length == 4 || addressBytes.Length == 16)
						{
							values.Add(new IPAddress(addressBytes));
						}
					}
				}
			}
			return values.ToArray();
		}
	}
}
