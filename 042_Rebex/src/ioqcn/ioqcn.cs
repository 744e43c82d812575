/*
 * Writes values to XML through cached serializer objects. jpbbc can open a wrapper element, then
 * writes the value's nzfuc member through a gidau serializer bound to the ResponseMessages element
 * in the fixed messages namespace. Each other class serializes one value type. It can open its own
 * element, then passes the same value to a jpbbc created with a null element name in the same
 * namespace, then closes the element. Every class has a static factory that looks up ewxuc under
 * namespace + "/" + element name, and on a miss constructs an instance and registers it. Output is
 * strictly nested, so each write leaves the writer at the same depth it started at.
 */
using System.Xml;

namespace ioqcn
{
		/// <summary>
		/// Core body writer for mlpge values; the wrapper classes below delegate to it.
		/// </summary>
		internal class jpbbc : pxlqg<mlpge>
		{
				/// <summary>
				/// Returns a jpbbc for element p0 in namespace p1, asking ewxuc first. C# string
				/// concatenation treats a null p0 as empty, so fpwmi(null, "urn:a") looks up the
				/// key "urn:a/".
				/// </summary>
				public static jpbbc fpwmi(string p0, string p1)
				{
						jpbbc serializer = ewxuc.lthpa<jpbbc>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new jpbbc(p0, p1);
						// Only the miss path registers, and the new instance is returned to the
						// caller whatever jruif does with it.
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				/// <summary>
				/// Adds no state of its own; the element name and namespace go straight to the
				/// pxlqg base.
				/// </summary>
				public jpbbc(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
				}

				/// <summary>
				/// value must be non-null because value.nzfuc is read unconditionally. The result
				/// is nothing, a bare ResponseMessages subtree, or that subtree inside the element
				/// named by vxinq.
				/// </summary>
				public override void iatmg(XmlWriter xmlWriter, mlpge value)
				{
						// vxinq serves as the local name; when it is null no element is opened,
						// and output lands inside whatever element the caller has open.
						if (vxinq != null)
						{
								// The prefix is whatever ymydv.ytxcw returns for pakdc, and pakdc
								// is also the element namespace.
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// When nzfuc is null the body is empty, giving an empty element, or no output
					// at all if vxinq is null too.
					if (value.nzfuc != null)
					{
						// The name and namespace are fixed literals, independent of pakdc. The
						// gidau is fetched again on each write and stored in the field, replacing
						// the previous one.
						responseMessagesSerializer = gidau.jajvq("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
						responseMessagesSerializer.iatmg(xmlWriter, value.nzfuc);
					}

					// Uses the same test as the opening, so start and end stay paired as long as
					// vxinq does not change during the nested write.
					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				/// <summary>
				/// Assigned only inside iatmg; it is null until the first write whose value has a
				/// non-null nzfuc.
				/// </summary>
				private gidau responseMessagesSerializer;
		}

		/// <summary>
		/// Serializes gxeer values as an optional element of its own that wraps whatever the shared
		/// jpbbc writes for the same value.
		/// </summary>
		internal class ioket : pxlqg<gxeer>
		{
				/// <summary>
				/// Cache-backed factory: looks up p1 + "/" + p0, and on a miss constructs ioket(p0,
				/// p1) and hands it to ewxuc.jruif.
				/// </summary>
				public static ioket xiyxy(string p0, string p1)
				{
						ioket serializer = ewxuc.lthpa<ioket>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new ioket(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public ioket(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					// The null element name gives the key xmlNamespace + "/", so every wrapper
					// built for one namespace asks ewxuc for the same jpbbc key.
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				/// <summary>
				/// gxeer is passed where jpbbc takes mlpge, so the body depends only on its nzfuc
				/// member, and a null value fails there.
				/// </summary>
				public override void iatmg(XmlWriter xmlWriter, gxeer value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// Runs between the start and end calls, so the jpbbc output, including any
					// element jpbbc opens itself, becomes a child of this wrapper.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Same layout for bwkmb values: an optional element named vxinq in namespace pakdc, with a
		/// body produced by jpbbc.
		/// </summary>
		internal class gykcr : pxlqg<bwkmb>
		{
				public static gykcr yztxk(string p0, string p1)
				{
						gykcr serializer = ewxuc.lthpa<gykcr>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new gykcr(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public gykcr(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					// Resolved once per instance and reused on every write; it is the jpbbc shared
					// for this namespace.
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, bwkmb value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for rikro; for example, bdirz("Item", "urn:a") consults the key "urn:a/Item"
		/// before building anything.
		/// </summary>
		internal class zvsez : pxlqg<rikro>
		{
				public static zvsez bdirz(string p0, string p1)
				{
						zvsez serializer = ewxuc.lthpa<zvsez>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new zvsez(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public zvsez(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, rikro value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// rikro goes to jpbbc as mlpge, so only its nzfuc member shapes the body.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for ovntx; xycmg returns the cached instance or builds and registers a new
		/// one.
		/// </summary>
		internal class vexnz : pxlqg<ovntx>
		{
				public static vexnz xycmg(string p0, string p1)
				{
						vexnz serializer = ewxuc.lthpa<vexnz>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new vexnz(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public vexnz(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				/// <summary>
				/// When vxinq is null, this class writes no element and the ovntx body goes
				/// directly into the caller's element.
				/// </summary>
				public override void iatmg(XmlWriter xmlWriter, ovntx value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for uamvb, built on the namespace-wide jpbbc.
		/// </summary>
		internal class jclai : pxlqg<uamvb>
		{
				public static jclai xoaml(string p0, string p1)
				{
						jclai serializer = ewxuc.lthpa<jclai>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new jclai(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public jclai(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, uamvb value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// Produces an empty body when the uamvb value's nzfuc is null.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for flblk; mnzhm is its cache-backed factory.
		/// </summary>
		internal class vdjhn : pxlqg<flblk>
		{
				public static vdjhn mnzhm(string p0, string p1)
				{
						vdjhn serializer = ewxuc.lthpa<vdjhn>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new vdjhn(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public vdjhn(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, flblk value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					innerSerializer.iatmg(xmlWriter, value);

					// Closes only what the matching check above opened.
					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for mmtgb with the same optional-wrapper pattern.
		/// </summary>
		internal class dnatb : pxlqg<mmtgb>
		{
				public static dnatb tchqo(string p0, string p1)
				{
						dnatb serializer = ewxuc.lthpa<dnatb>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new dnatb(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public dnatb(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					// Looked up in the constructor, so building a dnatb may itself create and
					// register the namespace's jpbbc.
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, mmtgb value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for awpyv; nqwge tries namespace + "/" + name before constructing.
		/// </summary>
		internal class keqqy : pxlqg<awpyv>
		{
				public static keqqy nqwge(string p0, string p1)
				{
						keqqy serializer = ewxuc.lthpa<keqqy>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new keqqy(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public keqqy(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				/// <summary>
				/// A null awpyv value fails inside jpbbc when nzfuc is read.
				/// </summary>
				public override void iatmg(XmlWriter xmlWriter, awpyv value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for aszxd; any wrapper it writes takes the prefix that ymydv.ytxcw gives for
		/// pakdc.
		/// </summary>
		internal class elxpv : pxlqg<aszxd>
		{
				public static elxpv utbxn(string p0, string p1)
				{
						elxpv serializer = ewxuc.lthpa<elxpv>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new elxpv(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public elxpv(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, aszxd value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// The body is written in between so that it nests inside the aszxd wrapper.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for wdxwg; keblr constructs only on a cache miss.
		/// </summary>
		internal class vyaty : pxlqg<wdxwg>
		{
				public static vyaty keblr(string p0, string p1)
				{
						vyaty serializer = ewxuc.lthpa<vyaty>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new vyaty(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public vyaty(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, wdxwg value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// Delegates the whole body; this class adds at most one element around it.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for ymvjt; mwwju is the factory keyed by namespace and element name.
		/// </summary>
		internal class orboi : pxlqg<ymvjt>
		{
				public static orboi mwwju(string p0, string p1)
				{
						orboi serializer = ewxuc.lthpa<orboi>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new orboi(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public orboi(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, ymvjt value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// The inner writer shares namespace xmlNamespace with this wrapper, because
					// both were built from the same argument.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for brgoz; ppojr returns the cached instance when one exists.
		/// </summary>
		internal class skrse : pxlqg<brgoz>
		{
				public static skrse ppojr(string p0, string p1)
				{
						skrse serializer = ewxuc.lthpa<skrse>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new skrse(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public skrse(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, brgoz value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// brgoz is handed over as mlpge for the body.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for joxiz; kvvta caches by p1 + "/" + p0.
		/// </summary>
		internal class mptwu : pxlqg<joxiz>
		{
				public static mptwu kvvta(string p0, string p1)
				{
						mptwu serializer = ewxuc.lthpa<mptwu>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new mptwu(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public mptwu(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, joxiz value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// Output for joxiz is the jpbbc output, optionally wrapped.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for hpacn; srnop is its factory.
		/// </summary>
		internal class lreld : pxlqg<hpacn>
		{
				public static lreld srnop(string p0, string p1)
				{
						lreld serializer = ewxuc.lthpa<lreld>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new lreld(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public lreld(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, hpacn value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// Leaves the writer at the depth it started at, because the opening and
					// closing share one condition.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for ynzpb; ukzkw checks ewxuc before constructing.
		/// </summary>
		internal class udjta : pxlqg<ynzpb>
		{
				public static udjta ukzkw(string p0, string p1)
				{
						udjta serializer = ewxuc.lthpa<udjta>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new udjta(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public udjta(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, ynzpb value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// The inner call may write nothing when nzfuc is null.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for ifdsp; xvvop is the cached factory.
		/// </summary>
		internal class bkkny : pxlqg<ifdsp>
		{
				public static bkkny xvvop(string p0, string p1)
				{
						bkkny serializer = ewxuc.lthpa<bkkny>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new bkkny(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public bkkny(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, ifdsp value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// The body comes entirely from jpbbc.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for mwcem; skqtg is the cached factory.
		/// </summary>
		internal class ayovr : pxlqg<mwcem>
		{
				public static ayovr skqtg(string p0, string p1)
				{
						ayovr serializer = ewxuc.lthpa<ayovr>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new ayovr(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public ayovr(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, mwcem value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// mwcem reaches jpbbc as mlpge.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for neqav; quivd looks up the cache first.
		/// </summary>
		internal class fcrpt : pxlqg<neqav>
		{
				public static fcrpt quivd(string p0, string p1)
				{
						fcrpt serializer = ewxuc.lthpa<fcrpt>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new fcrpt(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public fcrpt(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, neqav value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// With vxinq null, only the jpbbc output appears.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for zrwvx; mxhsj is the factory keyed by namespace and name.
		/// </summary>
		internal class yurnz : pxlqg<zrwvx>
		{
				public static yurnz mxhsj(string p0, string p1)
				{
						yurnz serializer = ewxuc.lthpa<yurnz>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new yurnz(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public yurnz(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, zrwvx value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// Writes the body between the optional start and end calls.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for putmd; onppi builds and registers on a miss.
		/// </summary>
		internal class gajwm : pxlqg<putmd>
		{
				public static gajwm onppi(string p0, string p1)
				{
						gajwm serializer = ewxuc.lthpa<gajwm>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new gajwm(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public gajwm(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, putmd value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// putmd's nzfuc decides whether any body is written.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for lxono; kjieg is the cached factory.
		/// </summary>
		internal class rmblq : pxlqg<lxono>
		{
				public static rmblq kjieg(string p0, string p1)
				{
						rmblq serializer = ewxuc.lthpa<rmblq>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new rmblq(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public rmblq(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, lxono value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// Delegates to the shared jpbbc for this namespace.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for jdisz; tjszk returns the cached or newly registered instance.
		/// </summary>
		internal class wtamn : pxlqg<jdisz>
		{
				public static wtamn tjszk(string p0, string p1)
				{
						wtamn serializer = ewxuc.lthpa<wtamn>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new wtamn(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public wtamn(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, jdisz value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// A null jdisz value fails in the inner write.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for bfhid; aofmc consults ewxuc under p1 + "/" + p0.
		/// </summary>
		internal class vtufi : pxlqg<bfhid>
		{
				public static vtufi aofmc(string p0, string p1)
				{
						vtufi serializer = ewxuc.lthpa<vtufi>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new vtufi(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public vtufi(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, bfhid value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// bfhid is passed through unchanged as mlpge.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for nerna; dbdvg is the cached factory.
		/// </summary>
		internal class ucosh : pxlqg<nerna>
		{
				public static ucosh dbdvg(string p0, string p1)
				{
						ucosh serializer = ewxuc.lthpa<ucosh>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new ucosh(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public ucosh(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, nerna value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// Nested between this wrapper's optional start and end.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for fgfgn; efptd builds only when the cache has nothing for the key.
		/// </summary>
		internal class mqtrl : pxlqg<fgfgn>
		{
				public static mqtrl efptd(string p0, string p1)
				{
						mqtrl serializer = ewxuc.lthpa<mqtrl>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new mqtrl(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public mqtrl(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, fgfgn value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// The body comes from jpbbc and depends on fgfgn's nzfuc.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for cwzsl; amsdp is the cached factory.
		/// </summary>
		internal class asorc : pxlqg<cwzsl>
		{
				public static asorc amsdp(string p0, string p1)
				{
						asorc serializer = ewxuc.lthpa<asorc>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new asorc(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public asorc(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, cwzsl value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// Output is identical to jpbbc's when vxinq is null.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for fgkam; qgvhv is keyed by namespace and element name.
		/// </summary>
		internal class tmkxx : pxlqg<fgkam>
		{
				public static tmkxx qgvhv(string p0, string p1)
				{
						tmkxx serializer = ewxuc.lthpa<tmkxx>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new tmkxx(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public tmkxx(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, fgkam value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// fgkam is handed over as mlpge.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for kyabp; xmasa looks up ewxuc before constructing.
		/// </summary>
		internal class ngrne : pxlqg<kyabp>
		{
				public static ngrne xmasa(string p0, string p1)
				{
						ngrne serializer = ewxuc.lthpa<ngrne>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new ngrne(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public ngrne(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, kyabp value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// Delegates the body writing to the shared jpbbc.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for zdxyl; kldin is the cached factory.
		/// </summary>
		internal class qomna : pxlqg<zdxyl>
		{
				public static qomna kldin(string p0, string p1)
				{
						qomna serializer = ewxuc.lthpa<qomna>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new qomna(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public qomna(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, zdxyl value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// An empty element results when zdxyl's nzfuc is null and vxinq is set.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for opstp; ryotv returns the cached or new instance.
		/// </summary>
		internal class pcdvx : pxlqg<opstp>
		{
				public static pcdvx ryotv(string p0, string p1)
				{
						pcdvx serializer = ewxuc.lthpa<pcdvx>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new pcdvx(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public pcdvx(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, opstp value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// opstp reaches jpbbc as mlpge.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for czpvp; nwksf consults the cache under p1 + "/" + p0.
		/// </summary>
		internal class pqjnm : pxlqg<czpvp>
		{
				public static pqjnm nwksf(string p0, string p1)
				{
						pqjnm serializer = ewxuc.lthpa<pqjnm>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new pqjnm(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public pqjnm(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, czpvp value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// Body writing is delegated; this class writes at most one element.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for iezip; rsspe is the cached factory.
		/// </summary>
		internal class pituz : pxlqg<iezip>
		{
				public static pituz rsspe(string p0, string p1)
				{
						pituz serializer = ewxuc.lthpa<pituz>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new pituz(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public pituz(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, iezip value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// A null iezip value fails where jpbbc reads nzfuc.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for binwh; uiozu builds and registers on a miss.
		/// </summary>
		internal class ulgtk : pxlqg<binwh>
		{
				public static ulgtk uiozu(string p0, string p1)
				{
						ulgtk serializer = ewxuc.lthpa<ulgtk>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new ulgtk(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public ulgtk(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, binwh value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// Writes the binwh body through jpbbc.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for ggjhv; ggdaw is the cached factory.
		/// </summary>
		internal class mkjmp : pxlqg<ggjhv>
		{
				public static mkjmp ggdaw(string p0, string p1)
				{
						mkjmp serializer = ewxuc.lthpa<mkjmp>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new mkjmp(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public mkjmp(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, ggjhv value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// Nested inside the optional ggjhv wrapper.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for krjon; mcfcx looks up ewxuc first.
		/// </summary>
		internal class awckb : pxlqg<krjon>
		{
				public static awckb mcfcx(string p0, string p1)
				{
						awckb serializer = ewxuc.lthpa<awckb>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new awckb(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public awckb(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, krjon value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// krjon is passed through as mlpge.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}

		/// <summary>
		/// Serializer for vtlfs; kjvir is the cached factory, with the same key rule as the other
		/// wrappers.
		/// </summary>
		internal class abdjz : pxlqg<vtlfs>
		{
				public static abdjz kjvir(string p0, string p1)
				{
						abdjz serializer = ewxuc.lthpa<abdjz>(p1 + "/" + p0);
					if (serializer == null)
					{
						serializer = new abdjz(p0, p1);
						ewxuc.jruif(serializer);
					}

					return serializer;
				}

				public abdjz(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
				{
					innerSerializer = jpbbc.fpwmi(null, xmlNamespace);
				}

				public override void iatmg(XmlWriter xmlWriter, vtlfs value)
				{
						if (vxinq != null)
						{
								xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
						}

					// The body comes from the shared jpbbc, and this wrapper's end call is guarded
					// by the same vxinq test as its start.
					innerSerializer.iatmg(xmlWriter, value);

					if (vxinq != null)
					{
						xmlWriter.WriteEndElement();
					}
				}

				private jpbbc innerSerializer;
		}
}
