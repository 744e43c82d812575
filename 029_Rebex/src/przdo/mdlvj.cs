namespace przdo
{
	/// <summary>
	/// Message of kind 41 that holds either a schema of identities and binders or a selected
	/// identity number, never both.
	/// </summary>
	internal class mdlvj : uucuq, System.IEquatable<mdlvj>
	{
		private const int bwajw = 0;

		[xueel]
		private ssiyf schema;

		[xueel]
		private bool flag;

		[xueel]
		private ushort selectedIdentity;

		[xueel]
		private bool hasSchema;

		[xueel]
		private bool hasSelection;

		private ushort length;

		public mdlvj(ssiyf value, nqscu context, bool option)
			: base((rwvrz)41, context)
		{
			// Only a schema built through its constructor is accepted, which means it passed the
			// count and item checks.
			if (!value.uxnvx)
			{
				throw new System.ArgumentException(global::gp.he(40429));
			}
			schema = value;
			flag = option;
			hasSchema = true;
			hasSelection = false;
		}

		public mdlvj(ssiyf value, nqscu context)
			: this(value, context, false)
		{
		}

		public mdlvj(ushort identity, nqscu context)
			: base((rwvrz)41, context)
		{
			selectedIdentity = identity;
			hasSelection = true;
			hasSchema = false;
		}

		public mdlvj(grzng<byte> data, nqscu context)
			: base((rwvrz)41, data, context)
		{
			ReadPayload();
		}

		/// <summary>Gets the identities and binders of <see langword="this"/> instance.</summary>
		public ssiyf kxact => schema;

		/// <summary>Gets the id of the selected identity.</summary>
		public ushort kgtia => selectedIdentity;

		/// <summary>Gets a value indicating whether this instance contains identities and binders, not only the selection of an identity.</summary>
		public bool qcdzu => hasSchema;

		public bool npfyo => hasSelection;

		public bool xugpj => flag;

		/// <summary>Gets the size of this schema.</summary>
		public int nvped()
		{
			if (!qcdzu)
			{
				return 0;
			}
			// Counts only the binders part, including its 2-byte length.
			return kxact.hqqqo();
		}

		/// <summary>Retrieves a value indicating whether the specified <see cref="mdlvj" /> is same as this instance.</summary>
		/// <param name="other">The <see cref="mdlvj" /> to compare.</param>
		/// <returns>
		///   <see langword="true" /> if <paramref name="other" /> is same as this instance; <see langword="false" /> if not.</returns>
		public bool Equals(mdlvj other)
		{
			// Compares both fields whichever form is in use; the unused one keeps its default
			// value.
			if (kgtia == other.kgtia)
			{
				return kxact.Equals(other.kxact);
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
			if (!(obj is mdlvj))
			{
				return false;
			}
			return Equals((mdlvj)obj);
		}

		/// <summary>Gets the hash code for <see langword="this"/> object.</summary>
		/// <returns>A hash code of this object.</returns>
		public override int GetHashCode()
		{
			return kxact.GetHashCode() * 397 ^ kgtia.GetHashCode();
		}

		protected override void yioia(snwfy writer)
		{
			ushort num = length;
			writer.xaadq(num);
			if (qcdzu)
			{
				schema.leopo(writer);
				return;
			}
			writer.xaadq(selectedIdentity);
		}

		protected override ushort nnwlm()
		{
			if (qcdzu)
			{
				// Caches the length for yioia, so this must run before writing. The selection form
				// is always exactly 2 bytes.
				length = (ushort)schema.gfvzl();
			}
			else
			{
				length = 2;
			}
			return length;
		}

		private void ReadPayload()
		{
			using lkhtd reader = sevtm.uswwk.fnqns(ftpfr);
			if (reader.xhwzi() < 2)
			{
				vdehw(null, null);
			}
			// The context decides the form: gpckf carries the full schema, any other context
			// carries just the selection.
			if (qelvu == nqscu.gpckf)
			{
				ReadSchema(reader);
			}
			else
			{
				ReadSelection(reader);
			}
		}

		private void ReadSelection(lkhtd reader)
		{
			ushort num = reader.xhwzi();
			selectedIdentity = num;
			// The selection must be the whole payload, with no bytes after it.
			if (!bxosv.dleed(reader))
			{
				vdehw(null, null);
			}
			hasSelection = true;
			hasSchema = false;
		}

		private void ReadSchema(lkhtd reader)
		{
			ssiyf value = ssiyf.nwzng(reader);
			schema = value;
			if (!bxosv.dleed(reader))
			{
				vdehw(null, null);
			}
			hasSelection = false;
			hasSchema = true;
		}
	}
}
