/*
 * Holds decoded xcjdg items and finds one by OID string, returning the first match or null. During
 * decoding, each child element gets a new empty xcjdg that is appended before the decoder fills
 * it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace tzguv;

public class jlvor : sjczh<xcjdg>, xlbgj
{
	public xcjdg this[string oid]
	{
		get
		{
			if (oid == null)
			{
				throw new ArgumentNullException("oid");
			}
			// The match uses the xtwrs form of the parsed OID, not the raw argument string.
			wizuq requestedAsnOid = new wizuq(oid);
			using (IEnumerator<xcjdg> enumerator = ssvkn())
			{
				while (enumerator.MoveNext())
				{
					xcjdg item = enumerator.Current;
					if (item.ayxbv == requestedAsnOid.xtwrs)
					{
						return item;
					}
				}
			}
			return null;
		}
	}

	xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
	{
		xcjdg item = new xcjdg();
		pnlnd.Add(item);
		return item;
	}

	internal jlvor()
		: base(xkjxt.fcdgo)
	{
	}

	public jlvor(byte[] data)
		: this()
	{
		// The this() call sets the fcdgo tag before tsujt.oofeq decodes data into this instance.
		tsujt.oofeq(this, data);
	}
}
