/*
 * Keeps a sequence of S/MIME capabilities, which decoding fills by appending one new capability
 * for each child. Items can be read or replaced by index, with null refused, or looked up by
 * object identifier string.
 */
using System;
using System.Collections.Generic;

namespace lorvinex
{
	/// <exclude/>
	public class SmimeCapabilityCollection : AsnCollection<SmimeCapability>, IAsnObject
	{
		internal SmimeCapabilityCollection() : base(AsnType.Sequence)
		{
		}

		IAsnObject IAsnObject.CreateChild(AsnType type, bool constructed, int position)
		{
			SmimeCapability capability = new SmimeCapability();
			InternalList.Add(capability);
			return capability;
		}

		public SmimeCapability this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				if (value == null) throw new ArgumentNullException(Resources.Get(33678));
				base[index] = value;
			}
		}

		public SmimeCapability this[string oid]
		{
			get {
				if (oid == null) throw new ArgumentNullException(Resources.Get(42373));
				using (IEnumerator<SmimeCapability> enumerator = InternalGetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						SmimeCapability capability = enumerator.Current;
						// The search is linear and returns the first capability whose identifier
						// string matches exactly, or null when none does.
						if (capability.Oid.Value == oid) return capability;
					}
				}
				return null;
			}
		}
	}
}
