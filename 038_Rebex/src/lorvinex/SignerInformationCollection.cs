/*
 * Keeps a set of signer information items and links each one to the SignedData that owns the
 * collection. The insert, replace and removal paths update the item's parent through
 * SetParentData. Adding refuses an item that already has a parent, and Remove refuses an item
 * whose parent is not this collection's SignedData. Decoding appends new items through CreateChild
 * directly to the inner list, so those items skip these checks and get no parent here.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace lorvinex
{
	/// <summary>
	/// Represents a collection of signer information structures. The collection is zero-based, which means that index of the first member
	/// of the collection is zero.
	/// </summary>
	public class SignerInformationCollection : AsnCollection<SignerInformation>, IAsnObject
	{
		private readonly SignedData signedData;

		/// <summary>
		/// Creates an empty instance of the <see cref="SignerInformationCollection"/>.
		/// </summary>
		public SignerInformationCollection() : base(AsnType.Set)
		{
			OnInit();
		}
		
		internal SignerInformationCollection(SignedData signedData) : base(AsnType.Set)
		{
			this.signedData = signedData;
		}

		IAsnObject IAsnObject.CreateChild(AsnType type, bool constructed, int position)
		{
			SignerInformation signerInfo = new SignerInformation();
			InternalList.Add(signerInfo);
			return signerInfo;
		}

		internal override void InternalInsert(SignerInformation item)
		{
			if (item == null) throw new ArgumentNullException(Resources.Get(931));
			if (item.signedData != null) throw new CryptographicException(Resources.Get(65424));
			base.InternalInsert(item);
			item.SetParentData(signedData);
		}

		internal override void InternalSetItem(int index, SignerInformation item)
		{
			if (item == null) throw new ArgumentNullException(Resources.Get(931));
			if (item.signedData != null) throw new CryptographicException(Resources.Get(65424));
			base.InternalSetItem(index, item);
			item.SetParentData(signedData);
		}

		internal override bool InternalRemove(SignerInformation item)
		{
			if (item == null) throw new ArgumentNullException(Resources.Get(931));
			if (item.signedData != signedData) throw new CryptographicException(Resources.Get(948));
			if (!base.InternalRemove(item)) return false;
			item.SetParentData(null);
			return true;
		}

		internal override void InternalRemoveAt(int index)
		{
			// The item is read before removal, because afterwards the index no longer points to
			// it.
			SignerInformation signer = this[index];
			base.InternalRemoveAt(index);
			signer.SetParentData(null);
		}

		internal override void InternalClear()
		{
			// The items are copied first so that each one can be detached after the base list has
			// been cleared.
			List<SignerInformation> list = new List<SignerInformation>(InternalList);
			base.InternalClear();
			foreach (SignerInformation si in list) si.SetParentData(null);
		}

		internal override void InternalSet(int index, SignerInformation item)
		{
			SignerInformation old = this[index];
			// Replacing an item with itself does nothing, which also skips the null and parent
			// checks.
			if (old != item)
			{
				if (item == null) throw new ArgumentNullException(Resources.Get(931));
				if (item.signedData != null) throw new CryptographicException(Resources.Get(65424));
				this[index] = item;
				old.SetParentData(null);
				item.SetParentData(signedData);
			}
		}
	}
}
