using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace tzguv
{
	/// <summary>
	/// Represents an S/MIME capability.
	/// </summary>
	public class wnnay : xlbgj
	{
		/// <summary>
		/// The cryptographic algorithm.
		/// </summary>
		private xyhcm identifier;

		/// <summary>
		/// Additional parameters (algorithm-specific).
		/// </summary>
		private jqlpp parameters;

		/// <summary>
		/// Initializes a new instance of the <see cref="wnnay"/> class.
		/// </summary>
		internal wnnay()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="wnnay"/> class.
		/// </summary>
		/// <param name="capability">The S/MIME capability.</param>
		public wnnay(wizuq capability)
			: this(capability, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="wnnay"/> class.
		/// </summary>
		/// <param name="capability">The S/MIME capability.</param>
		/// <param name="parameters">Parameters (ASN.1 encoded, algorithm-specific).</param>
		public wnnay(wizuq capability, byte[] parameters)
		{
			identifier = new xyhcm(capability);
			// Parameters are decoded right away, so malformed input throws in the constructor.
			// Null means no parameters, and the capability is then encoded as the identifier
			// alone.
			if (parameters != null)
			{
				jqlpp decoded = new jqlpp();
				tsujt.oofeq(decoded, parameters);
				this.parameters = decoded;
			}
		}

		/// <summary>
		/// Gets the S/MIME identifier.
		/// </summary>
		public wizuq poiuh
		{
			get
			{
				return identifier.tjnat;
			}
		}

		/// <summary>
		/// Gets the capability parameters.
		/// </summary>
		public byte[] njsnk
		{
			get
			{
				// Null when the capability was built or decoded without parameters.
				if (parameters == null)
				{
					return null;
				}
				return parameters.qnrnb;
			}
		}

		/// <summary>
		/// The copy shares the identifier instance; parameters get their own instance through
		/// zyrce.
		/// </summary>
		internal wnnay yhhyx()
		{
			wnnay copy = new wnnay();
			copy.identifier = identifier;
			if (parameters != null)
			{
				copy.parameters = parameters.zyrce();
			}
			return copy;
		}

		void xlbgj.nilog(xkjxt kind, bool flag, int tag)
		{
			tsujt.xjvyx(xkjxt.fcdgo, kind, flag);
		}

		xlbgj xlbgj.ecuha(xkjxt kind, bool flag, int tag)
		{
			// Tag 0 fills the identifier and tag 1 the parameters; any other tag yields null.
			switch (tag)
			{
			case 0:
				identifier = new xyhcm();
				return identifier;
			case 1:
				parameters = new jqlpp();
				return parameters;
			default:
				return null;
			}
		}

		void xlbgj.bgiyw(byte[] data, int offset, int count)
		{
		}

		void xlbgj.hkgcg()
		{
			// Only the identifier is required; parameters stay optional.
			if (identifier == null)
			{
				throw new CryptographicException("S/MIME capability does not contain an identifier.");
			}
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			// Keep this split in step with the optional parameters so a capability without them
			// round-trips unchanged.
			if (parameters == null)
			{
				writer.bybgd(new xlbgj[] { identifier });
			}
			else
			{
				writer.bybgd(new xlbgj[] { identifier, parameters });
			}
		}
	}

	/// <summary>
	/// Represents a collection of <see cref="wnnay"/> items.
	/// </summary>
	public class lizge : sjczh<wnnay>, xlbgj
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="lizge"/> class.
		/// </summary>
		internal lizge()
			: base(xkjxt.fcdgo)
		{
		}

		xlbgj xlbgj.ecuha(xkjxt kind, bool flag, int tag)
		{
			// Every decoded element is appended as a new capability, whatever its tag.
			wnnay capability = new wnnay();
			pnlnd.Add(capability);
			return capability;
		}

		/// <summary>
		/// Gets or sets the capability on the specified index.
		/// </summary>
		/// <value>The capability.</value>
		public wnnay this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				// Null entries are rejected so lookups can dereference items without checks.
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				base[index] = value;
			}
		}

		/// <summary>
		/// Gets the capability defined by the specified OID code.
		/// </summary>
		/// <param name="oid">OID code.</param>
		/// <returns>Capability instance.</returns>
		public wnnay this[string oid]
		{
			get
			{
				if (oid == null)
				{
					throw new ArgumentNullException("oid");
				}
				// This is a linear scan. The first item whose poiuh.xtwrs equals oid under ordinal
				// string equality wins, and null is returned when nothing matches.
				using (IEnumerator<wnnay> enumerator = ssvkn())
				{
					while (enumerator.MoveNext())
					{
						wnnay item = enumerator.Current;
						if (item.poiuh.xtwrs == oid)
						{
							return item;
						}
					}
				}
				return null;
			}
		}
	}
}
