/*
 * Holds a matching list of identities and binders and turns it into bytes and back. The
 * constructor checks every item and sets the valid flag, which the size and write methods need; an
 * instance made by default leaves the flag false. Writing puts out a 2-byte length of the
 * identities and their items, then a 2-byte length of the binders and each binder. Reading gets
 * both blocks through bxosv.nfial and passes the lists back through the constructor, so read data
 * meets the same checks.
 */
namespace przdo
{
	internal struct ssiyf : System.IEquatable<ssiyf>
	{
		public const int bkatl = 7;

		public const int snxte = 65535;

		public const int zmaqq = 33;

		public const int wvyzh = 65535;

		public const string ifuwr = "Identities and binders should have same length.";

		[xueel]
		private vtjyj<ttwlg> identities;

		[xueel]
		private vtjyj<arapb> binders;

		[xueel]
		private bool isValid;

		public ssiyf(vtjyj<ttwlg> identityList, vtjyj<arapb> binderList)
		{
			// A list is rejected if wxjwy is set, if its lone xuzjr item fails kvusp, or if knqxd
			// is set and any item fails; the binder check below does the same with wauqe.
			if (identityList.wxjwy || (identityList.qtlus && !identityList.xuzjr.kvusp) || (identityList.knqxd && !AllIdentitiesValid(identityList)))
			{
				throw new System.ArgumentException(global::gp.he(60222));
			}
			if (binderList.wxjwy || (binderList.qtlus && !binderList.xuzjr.wauqe) || (binderList.knqxd && !AllBindersValid(binderList)))
			{
				throw new System.ArgumentException(global::gp.he(60162));
			}
			// The two lists must agree on kigir, or the constructor throws before any field is
			// set.
			if (identityList.kigir != binderList.kigir)
			{
				throw new System.ArgumentException(global::gp.he(40046));
			}
			identities = identityList;
			binders = binderList;
			// isValid is set only here, after every check has passed.
			isValid = true;
		}

		private static bool AllIdentitiesValid(vtjyj<ttwlg> identityList)
		{
			using (vtjyj<ttwlg>.myypv enumerator = identityList.pljqq())
			{
				while (enumerator.MoveNext())
				{
					if (!enumerator.Current.kvusp)
					{
						return false;
					}
				}
			}
			return true;
		}

		private static bool AllBindersValid(vtjyj<arapb> binderList)
		{
			using (vtjyj<arapb>.myypv enumerator = binderList.pljqq())
			{
				while (enumerator.MoveNext())
				{
					if (!enumerator.Current.wauqe)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>Gets all identities.</summary>
		public vtjyj<ttwlg> gjzdg => identities;

		/// <summary>Gets all binders.</summary>
		public vtjyj<arapb> ummef => binders;

		/// <summary>Gets a value indicating whether this instance is valid.</summary>
		public bool uxnvx => isValid;

		/// <summary>
		/// Compares both lists through their own Equals; the valid flag takes no part.
		/// </summary>
		public bool Equals(ssiyf other)
		{
			if (gjzdg.Equals(other.gjzdg))
			{
				return ummef.Equals(other.ummef);
			}
			return false;
		}

		/// <summary>Check if an object is the same as this instance.</summary>
		/// <param name="obj">The object to be compared to this instance.</param>
		/// <returns>True if the specified Object is the same as this one, false otherwise.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (!(obj is ssiyf))
			{
				return false;
			}
			return Equals((ssiyf)obj);
		}

		/// <summary>Gets the hash code for <see langword="this"/> object.</summary>
		/// <returns>A hash code of this object.</returns>
		public override int GetHashCode()
		{
			return gjzdg.GetHashCode() * 397 ^ ummef.GetHashCode();
		}

		/// <summary>Gets the length in bytes of <see langword="this"/> instance.</summary>
		public int gfvzl()
		{
			EnsureValid();
			// Each list gets a 2-byte length prefix. For example, identities of 10 bytes and one
			// binder of 32 bytes give 2 + 10 + 2 + 33 = 47.
			return 2 + GetIdentitiesLength() + 2 + GetBindersLength();
		}

		/// <summary>Writes the current instance to a stream.</summary>
		public void leopo(snwfy writer)
		{
			if (writer == null)
			{
				throw new System.ArgumentNullException(global::gp.he(40176));
			}
			EnsureValid();
			WriteIdentities(writer);
			// The binders length goes out after all identities, matching the order nwzng reads.
			writer.xaadq(GetBindersLength());
			if (binders.qtlus)
			{
				arapb binder = binders.xuzjr;
				binder.khsnr(writer);
				return;
			}
			using (vtjyj<arapb>.myypv enumerator = ummef.pljqq())
			{
				while (enumerator.MoveNext())
				{
					enumerator.Current.khsnr(writer);
				}
			}
		}

		/// <summary>Reads an instance from a stream.</summary>
		public static ssiyf nwzng(lkhtd reader)
		{
			if (reader == null)
			{
				throw new System.ArgumentNullException(global::gp.he(40030));
			}
			ushort num = reader.xhwzi();
			// The first length bounds the identity block handed to bxosv.nfial.
			if (num < 7 || num > 65535)
			{
				throw new Rebex.Net.Tls13.Tls13SyntaxException(global::gp.he(62769));
			}
			grzng<ttwlg> identityList = bxosv.nfial(reader, ttwlg.zbkkz, num);
			ushort num2 = reader.xhwzi();
			// 33 is one binder at its smallest: one length byte plus the 32 bytes arapb requires
			// at least.
			if (num2 < zmaqq || num2 > 65535)
			{
				throw new Rebex.Net.Tls13.Tls13SyntaxException(global::gp.he(62769));
			}
			grzng<arapb> binderList = bxosv.nfial(reader, arapb.ssues, num2);
			return new ssiyf((vtjyj<ttwlg>)identityList, (vtjyj<arapb>)binderList);
		}

		/// <summary>Gets the length in bytes of the binders part of <see langword="this"/> instance.</summary>
		public int hqqqo()
		{
			// Covers only the binder block and its prefix; one 32-byte binder gives 2 + 33 = 35.
			return 2 + GetBindersLength();
		}

		private void WriteIdentities(snwfy writer)
		{
			ushort n = GetIdentitiesLength();
			writer.xaadq(n);
			if (identities.qtlus)
			{
				ttwlg identity = identities.xuzjr;
				identity.qyotw(writer);
				return;
			}
			ttwlg[] items = identities.mlghe;
			foreach (ttwlg item in items)
			{
				item.qyotw(writer);
			}
		}

		private void EnsureValid()
		{
			if (!uxnvx)
			{
				ytzsi.xzxib<ssiyf>();
			}
		}

		private ushort GetBindersLength()
		{
			if (binders.qtlus)
			{
				arapb binder = binders.xuzjr;
				return (ushort)binder.poynu();
			}
			// Each binder adds its own length byte, because poynu returns 1 plus the value length.
			int n = 0;
			arapb[] items = binders.mlghe;
			foreach (arapb item in items)
			{
				n += item.poynu();
			}
			return (ushort)n;
		}

		private ushort GetIdentitiesLength()
		{
			if (identities.qtlus)
			{
				ttwlg identity = identities.xuzjr;
				return (ushort)identity.pflyr();
			}
			int n = 0;
			ttwlg[] items = identities.mlghe;
			foreach (ttwlg item in items)
			{
				n += item.pflyr();
			}
			return (ushort)n;
		}
	}
}
