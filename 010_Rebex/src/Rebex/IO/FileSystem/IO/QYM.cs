/*
 * Holds a path and a lazily resolved node for subclasses such as WYM. A node given to the
 * constructor is kept as is. An instance built from a string starts without a node, and FE looks
 * it up through TMM.Q when first needed, then caches it. The timestamp properties skip the node
 * and call UUM with path.OE directly. Equals and GetHashCode both work on GE, ignoring case.
 */
#define TRACE
using System;
using System.Diagnostics;
using System.IO;
using Rebex.IO.FileSystem.Internal;


namespace Rebex.IO.FileSystem.IO
{

	// base class for file info and directory info
	internal abstract class QYM
	{
		protected RN path;
		protected RN originalPath;
		/// <summary>
		/// Stays null for an instance built from a string until FE fills it in; the attribute
		/// setter then replaces it with the node TG returns.
		/// </summary>
		protected HN node;

		protected QYM(HN node)
		{
			if (node == null) throw new ArgumentNullException("node");
			this.node = node;
			this.originalPath = this.path = node.UG;
		}

		protected QYM(string path)
		{
			UUM.C(path);
			this.originalPath = this.path = RN.MZ(path);
		}

		public System.IO.FileAttributes J
		{
			get
			{
				FE();
				return this.node.Attributes.FileAttributes;
			}
			set
			{
				FE();
				this.node = this.node.TG(new NodeAttributes(value));
			}
		}

		public System.DateTime B
		{
			get
			{
				return UUM.J(path.OE);
			}
			set
			{
				UUM.NE(path.OE, value);
			}
		}

		public System.DateTime PE
		{
			get
			{
				return UUM.B(path.OE);
			}
			set
			{
				UUM.ME(path.OE, value);
			}
		}

		public bool EE
		{
			get
			{
				if (this.node != null)
					return this.node.RG();

				// FE turns any lookup failure into FileNotFoundException, so a path that cannot be
				// resolved for any reason reads as nonexistent here.
				try
				{
					FE();
				}
				catch (FileNotFoundException)
				{
					return false;
				}
				return this.node.RG();
			}
		}

		public string ZE { get { return path.SE; } }

		public string GE { get { return path.OE; } }

		public System.DateTime NE
		{
			get
			{
				return UUM.PE(path.OE);
			}
			set
			{
				UUM.YE(path.OE, value);
			}
		}
		public System.DateTime ME
		{
			get
			{
				return UUM.EE(path.OE);
			}
			set
			{
				UUM.UE(path.OE, value);
			}
		}

		public System.DateTime YE
		{
			get
			{
				return UUM.ZE(path.OE);
			}
			set
			{
				UUM.IE(path.OE, value);
			}
		}

		public System.DateTime UE
		{
			get
			{
				return UUM.GE(path.OE);
			}
			set
			{
				UUM.HE(path.OE, value);
			}
		}

		public string IE { get { return path.UE; } }

		#region methods

		public void HE() { }

		public override bool Equals(Object obj)
		{
			if (object.ReferenceEquals(null, obj))
				return false;
			if (object.ReferenceEquals(this, obj))
				return true;
			var qym = obj as QYM;
			if (qym != null)
				return XE(qym);
			return false;
		}

		public override int GetHashCode()
		{
			// Hashes the same string with the same case-insensitive ordinal rule that XE compares,
			// so objects that are equal get equal hash codes.
			return StringComparer.OrdinalIgnoreCase.GetHashCode(GE);
		}

		public override string ToString()
		{
			return path.OE;
		}

		protected bool XE(QYM o)
		{
			return o.GE.Equals(GE, StringComparison.OrdinalIgnoreCase);
		}

		protected void FE()
		{
			if (this.node != null) return;

			try
			{
				this.node = TMM.Q(path);
			}
			catch (Exception x)
			{
				// Trace.WriteLine is compiled in only because TRACE is defined at the top of the
				// file.
				Trace.WriteLine(x);
				throw new FileNotFoundException(path.OE);
			}
		}

		#endregion
	}

}
