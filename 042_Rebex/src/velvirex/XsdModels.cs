using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

using Rebex.Net;

namespace velvirex
{
	internal class kjvcr : cclcz
	{
		/// <summary>
		/// Returns an instance of <see cref="kjvcr"/>
		/// based on access path <paramref name="name"/> and base path <paramref name="basePath"/>.
		/// </summary>
		/// <param name="name">Access path of schema member</param>
		/// <param name="basePath">Access path of schema member base element</param>
		/// <returns><see cref="kjvcr"/> instance</returns>
		public static kjvcr ptsdv(string name, string basePath)
		{
			// One instance is kept per schema path. The key joins basePath and name with a slash,
			// so basePath "Restriction" and name "Path" look up "Restriction/Path". A miss creates
			// and registers a new instance, and later calls with the same pair get that instance
			// back.
			kjvcr paramOrder = ncgah.nctwu<kjvcr>(basePath + "/" + name);
			if (paramOrder == null)
			{
				paramOrder = new kjvcr(name, basePath);
				ncgah.jenws(paramOrder);
			}
			return paramOrder;
		}
		#region Instance Initialization

		public kjvcr(string aname, string basePath)
			: base(aname, basePath)
		{
		}

		#endregion

		#region Member Xml Serialization

		/// <summary>
		/// Serialize the internal structure <see cref="ojpjr"/> instance of the schema member <see cref="kjvcr"/>,
		/// into a XML using given <see cref="XmlWriter"/> instance.
		/// </summary>
		/// <param name="writer">XML writer instance to write into</param>
		/// <param name="data">Structure that should be serialized</param>
		public void ccfpw(XmlWriter writer, ojpjr data)
		{
			// The wrapper element is written only when fpjjt is set. The closing check uses the
			// same test, so start and end stay paired. When fpjjt is null, the order value goes
			// straight into the caller's open element.
			if (fpjjt != null)
			{
				writer.WriteStartElement(tfhpc.oifzs(efpyb), fpjjt, efpyb);
			}

			// Required (no default value, no specified minOccurs)

			// Sequence simple

			kjfgr.xjrmi(writer, (Enum)data.upelk, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", lqixg.noaii);

			if (fpjjt != null)
			{
				writer.WriteEndElement();
			}
		}
		#endregion
	}

	internal class mjhnu : cclcz
	{
		// Select-choice models' instances
		gctxv indexedFieldUriMember;
		// Declare the model member for model type "dtrjv"
		dtrjv extendedFieldUriMember;
		// Declare the model member for model type "kzyqf"
		kzyqf fieldUriMember;

		/// <summary>
		/// Returns an instance of <see cref="mjhnu"/>
		/// based on access path <paramref name="name"/> and base path <paramref name="basePath"/>.
		/// </summary>
		/// <param name="name">Access path of schema member</param>
		/// <param name="basePath">Access path of schema member base element</param>
		/// <returns><see cref="mjhnu"/> instance</returns>
		public static mjhnu obcew(string name, string basePath)
		{
			// Same per-path reuse as ptsdv, keyed by basePath + "/" + name.
			mjhnu paramPath = ncgah.nctwu<mjhnu>(basePath + "/" + name);
			if (paramPath == null)
			{
				paramPath = new mjhnu(name, basePath);
				ncgah.jenws(paramPath);
			}
			return paramPath;
		}
		#region Instance Initialization

		public mjhnu(string aname, string basePath)
			: base(aname, basePath)
		{
		}

		#endregion

		#region Member Xml Serialization

		/// <summary>
		/// Serialize the internal structure <see cref="nqrhg"/> instance of the schema member <see cref="mjhnu"/>,
		/// into a XML using given <see cref="XmlWriter"/> instance.
		/// </summary>
		/// <param name="writer">XML writer instance to write into</param>
		/// <param name="data">Structure that should be serialized</param>
		public void wwjuc(XmlWriter writer, nqrhg data)
		{
			// As in kjvcr, the wrapper and its end element both depend on fpjjt.
			if (fpjjt != null)
			{
				writer.WriteStartElement(tfhpc.oifzs(efpyb), fpjjt, efpyb);
			}

			// Required (no default value, no specified minOccurs)

			// Sequence: select-choice

			if (data.dwfrd != null)
			{
				// <IndexedFieldURI> member xml serialization
				if (data.dwfrd.GetType() == typeof(iidxp))
				{
					// Exact runtime types are compared, so at most one field element is written. A
					// subclass of iidxp, lkfxg or jmnih, or a null dwfrd, writes no field element
					// at all.
					indexedFieldUriMember = gctxv.msyux("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriMember.nkdjr(writer, (iidxp)(object)data.dwfrd);
				}
				// <ExtendedFieldURI> member xml serialization
				if (data.dwfrd.GetType() == typeof(lkfxg))
				{
					extendedFieldUriMember = dtrjv.ohghz("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriMember.nkdjr(writer, (lkfxg)(object)data.dwfrd);
				}
				// <FieldURI> member xml serialization
				if (data.dwfrd.GetType() == typeof(jmnih))
				{
					fieldUriMember = kzyqf.nmibs("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriMember.nkdjr(writer, (jmnih)(object)data.dwfrd);
				}
			}

			if (fpjjt != null)
			{
				writer.WriteEndElement();
			}
		}
		#endregion
	}
}
