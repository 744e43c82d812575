/*
 * Holds one general name as a type code plus a value object whose class depends on that code, for
 * the structure reader to fill and the writer to emit. Constructors build the value directly; when
 * reading, nilog picks the value class from the tag, and ecuha, bgiyw and hkgcg are then forwarded
 * to it, so nilog must run first. The getters cast the value back to the class its type implies
 * and return null for other types.
 */
namespace tzguv
{
	/// <summary>
	/// Represents a general name in one of its supported forms.
	/// </summary>
	internal class oddvp : xlbgj
	{
		/// <summary>
		/// The form of the name.
		/// </summary>
		private gnajw nameType;

		/// <summary>
		/// The name value.
		/// </summary>
		private xlbgj nameValue;

		internal xlbgj iufky
		{
			get
			{
				return nameValue;
			}
		}

		public gnajw ygxrr
		{
			get
			{
				return nameType;
			}
		}

		public oddvp()
		{
		}

		public oddvp(wizuq typeId, xlbgj value)
		{
			nameType = gnajw.esilb;
			nameValue = new gurty(typeId, value);
		}

		public oddvp(string name, gnajw type)
		{
			nameType = type;
			// Any type passed here stores its text in an nhjnz of kind ejdry, the same kind nilog
			// expects when reading the three text forms.
			nameValue = new nhjnz(xkjxt.ejdry, worke.rvkfe, name);
		}

		public oddvp(bffmj directoryName)
		{
			nameType = gnajw.hjsej;
			nameValue = new hudli(directoryName);
		}

		public oddvp(System.Net.IPAddress address)
		{
			nameType = gnajw.ttagx;
			nameValue = new bzbqi(address.GetAddressBytes());
		}

		public bffmj hqldk()
		{
			if (nameType != gnajw.hjsej)
			{
				return null;
			}
			return ((hudli)nameValue).kilgu;
		}

		public System.Net.IPAddress jimim()
		{
			if (nameType != gnajw.ttagx)
			{
				return null;
			}
			return new System.Net.IPAddress(((bzbqi)nameValue).egvkl);
		}

		public string xolmu()
		{
			switch (nameType)
			{
			case gnajw.jgghr:
			case gnajw.omwzh:
			case gnajw.iqmds:
				return ((nhjnz)nameValue).prsat;
			case gnajw.hjsej:
				return ((hudli)nameValue).kilgu.ToString();
			case gnajw.ttagx:
				return new System.Net.IPAddress(((bzbqi)nameValue).egvkl).ToString();
			default:
				return null;
			}
		}

		public void nilog(xkjxt kind, bool flag, int tag)
		{
			tsujt.xjvyx(xkjxt.rxdxi, kind, flag);
			// The type code is the tag minus 65536, so a tag of 65538 gives code 2.
			nameType = (gnajw)(tag - 65536);
			switch (nameType)
			{
			case gnajw.esilb:
				nameValue = new gurty();
				kind = xkjxt.fcdgo;
				break;
			case gnajw.jgghr:
			case gnajw.omwzh:
			case gnajw.iqmds:
				nameValue = new nhjnz();
				kind = xkjxt.ejdry;
				break;
			case gnajw.hjsej:
				nameValue = new hudli();
				kind = xkjxt.fcdgo;
				break;
			case gnajw.ttagx:
				nameValue = new bzbqi();
				kind = xkjxt.igfls;
				break;
			default:
				nameValue = new jqlpp();
				kind = xkjxt.lqfgo;
				break;
			}
			// Unrecognized codes keep a raw jqlpp value and skip the inner nilog; the other forms
			// receive the original tag.
			if (kind != xkjxt.lqfgo)
			{
				nameValue.nilog(kind, flag, tag);
			}
		}

		/// <summary>
		/// A default-constructed name has no value until nilog sets one.
		/// </summary>
		public xlbgj ecuha(xkjxt kind, bool flag, int tag)
		{
			return nameValue.ecuha(kind, flag, tag);
		}

		public void bgiyw(byte[] data, int offset, int count)
		{
			nameValue.bgiyw(data, offset, count);
		}

		public void hkgcg()
		{
			nameValue.hkgcg();
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			// The integer type code serves as the tag number; directory names are written through
			// iyfkk and every other form through qipas.
			if (nameType == gnajw.hjsej)
			{
				writer.iyfkk((int)nameType, nameValue);
			}
			else
			{
				writer.qipas((int)nameType, nameValue);
			}
		}
	}
}
