namespace tzguv
{
	/// <summary>
	/// Represents an <c>OtherName</c> form of a general name.
	/// </summary>
	internal class gurty : xlbgj // see RFC 5280
	{
		/// <summary>
		/// The type identifier (OID).
		/// </summary>
		private readonly xyhcm typeId;

		/// <summary>
		/// The encoded value.
		/// </summary>
		private readonly jqlpp value;

		/// <summary>
		/// Initializes a new instance of the <see cref="gurty"/> class.
		/// </summary>
		public gurty()
		{
			// Both fields are always created, so decoding fills existing instances rather than
			// replacing them.
			typeId = new xyhcm();
			value = new jqlpp();
		}

		public gurty(wizuq typeId, xlbgj value)
		{
			this.typeId = new xyhcm(typeId);
			// The value is encoded once here and only its bytes are stored.
			this.value = new jqlpp(nlmwj.iuimf(value));
		}

		/// <summary>
		/// Gets an OID of a attribute related to a <c>OtherName</c> structure.
		/// </summary>
		/// <returns>An OID of a attribute related to a <c>OtherName</c> structure or <b>null</b>.</returns>
		public wizuq lkkfa
		{
			get
			{
				return typeId.tjnat;
			}
		}

		/// <summary>
		/// Gets a content of a <c>OtherName</c> structure.
		/// </summary>
		/// <returns>An encoded <c>OtherName</c> structure or <b>null</b>.</returns>
		public byte[] plzvi
		{
			get
			{
				if (value == null)
				{
					return null;
				}
				return value.qnrnb;
			}
		}

		void xlbgj.nilog(xkjxt kind, bool flag, int tag)
		{
			tsujt.xjvyx(xkjxt.fcdgo, kind, flag);
		}

		/// <summary>
		/// Tag 0 returns the existing typeId. Tag 65536 wraps value in wmozy with 0, the same
		/// wrapping wgofq uses, so encoding and decoding stay symmetric.
		/// </summary>
		xlbgj xlbgj.ecuha(xkjxt kind, bool flag, int tag)
		{
			switch (tag)
			{
			case 0:
				return typeId;
			case 65536:
				return new wmozy(value, 0);
			default:
				return null;
			}
		}

		void xlbgj.bgiyw(byte[] data, int offset, int count)
		{
		}

		/// <summary>
		/// No checks are needed because both fields exist from construction.
		/// </summary>
		void xlbgj.hkgcg()
		{
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			writer.bybgd(new xlbgj[] { typeId, new wmozy(value, 0) });
		}
	}
}
