/*
 * Reads XML responses into instance objects through a set of dispatcher classes that all follow
 * one pattern. Each class has a static GetDispatcher that asks the gnyis.ldtsy registry (mchvn)
 * for an instance under a name. On a miss, it builds a new dispatcher and registers it with pqxye
 * so later lookups can return it. Each sblzi override first calls dspjo when qlyhz is true, then
 * walks the reader in a do-while driven by kqgdt. Inside that loop it matches element or attribute
 * local names and either stores a value on the instance or hands a subtree to a nested dispatcher
 * through vynbh followed by fpeku. Unmatched names are skipped, forwarded to a response-message
 * dispatcher, or passed to BasePathToElementDispatcher, depending on the class.
 */
#pragma warning disable 1591
#pragma warning disable 168
#pragma warning disable 1570
#pragma warning disable 414

using System;
using System.Collections.Generic;
using System.Net.Mime;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Sd
{
	namespace Messages
	{
		/// <summary>
		/// Parses a response message by forwarding every element or attribute node to
		/// responseMessageDispatcher with the same instance; this class matches no names of its
		/// own.
		/// </summary>
		internal class ResponseMessageSubtypeDispatcher : gnyis.zfvls<gnyis.nkpbx>
		{
			/// <summary>
			/// Obtained once in the constructor through gnyis.hydjj.tseml(null) and reused for
			/// every node of every call.
			/// </summary>
			private gnyis.hydjj responseMessageDispatcher;

			public static ResponseMessageSubtypeDispatcher GetDispatcher(string name)
			{
				// A null result from mchvn means no instance is registered under this name yet, so
				// one is created and registered before it is returned.
				var dispatcher = gnyis.ldtsy.mchvn<ResponseMessageSubtypeDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new ResponseMessageSubtypeDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public ResponseMessageSubtypeDispatcher(string name) : base(name)
			{
				this.responseMessageDispatcher = gnyis.hydjj.tseml(null);
			}

			/// <summary>
			/// When qlyhz reports true, dspjo is applied before the loop; after each visited node
			/// dspjo runs again whenever rvymr is set, and kqgdt decides whether another node is
			/// visited.
			/// </summary>
			public override void sblzi(XmlReader reader, gnyis.nkpbx instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				do
				{
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					{
						var name = reader.LocalName;
						this.responseMessageDispatcher.sblzi(reader, instance);
					}
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
			}

		}
	}
}
namespace Rebex.Ews.Sd
{
	namespace Messages
	{
		/// <summary>
		/// Same forwarding scheme as ResponseMessageSubtypeDispatcher, typed for gnyis.fqqfk
		/// instances; nothing is matched by name here.
		/// </summary>
		internal class BaseDelegateResponseMessageDispatcher : gnyis.zfvls<gnyis.fqqfk>
		{
			private gnyis.hydjj responseMessageDispatcher;

			public static BaseDelegateResponseMessageDispatcher GetDispatcher(string name)
			{
				var dispatcher = gnyis.ldtsy.mchvn<BaseDelegateResponseMessageDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new BaseDelegateResponseMessageDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public BaseDelegateResponseMessageDispatcher(string name) : base(name)
			{
				this.responseMessageDispatcher = gnyis.hydjj.tseml(null);
			}

			public override void sblzi(XmlReader reader, gnyis.fqqfk instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				do
				{
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					{
						var name = reader.LocalName;
						this.responseMessageDispatcher.sblzi(reader, instance);
					}
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
			}

		}
	}
}
namespace Rebex.Ews.Sd
{
	namespace Messages
	{
		/// <summary>
		/// Same forwarding scheme as ResponseMessageSubtypeDispatcher, typed for gnyis.gwrhk
		/// instances.
		/// </summary>
		internal class SingleResponseMessageDispatcher : gnyis.zfvls<gnyis.gwrhk>
		{
			private gnyis.hydjj responseMessageDispatcher;

			public static SingleResponseMessageDispatcher GetDispatcher(string name)
			{
				var dispatcher = gnyis.ldtsy.mchvn<SingleResponseMessageDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new SingleResponseMessageDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public SingleResponseMessageDispatcher(string name) : base(name)
			{
				this.responseMessageDispatcher = gnyis.hydjj.tseml(null);
			}

			public override void sblzi(XmlReader reader, gnyis.gwrhk instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				do
				{
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					{
						var name = reader.LocalName;
						this.responseMessageDispatcher.sblzi(reader, instance);
					}
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
			}

		}
	}
}
namespace Rebex.Ews.Sd
{
	namespace Messages
	{
		/// <summary>
		/// Handles the ImItemList child itself and forwards every other element or attribute to
		/// responseMessageDispatcher.
		/// </summary>
		internal class GetImItemListResponseMessageDispatcher : gnyis.zfvls<gnyis.ecnyy>
		{
			private gnyis.hydjj responseMessageDispatcher;
			/// <summary>
			/// Refetched from the registry each time an ImItemList node is met, so it holds the
			/// latest lookup and stays null until the first such node.
			/// </summary>
			private Types.ImItemListTypeDispatcher imItemListDispatcher;

			public static GetImItemListResponseMessageDispatcher GetDispatcher(string name)
			{
				var dispatcher = gnyis.ldtsy.mchvn<GetImItemListResponseMessageDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new GetImItemListResponseMessageDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public GetImItemListResponseMessageDispatcher(string name) : base(name)
			{
				this.responseMessageDispatcher = gnyis.hydjj.tseml(null);
			}

			public override void sblzi(XmlReader reader, gnyis.ecnyy instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				do
				{
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					{
						// The nested dispatcher's vynbh builds the value from a subtree reader and
						// the result replaces xwhpd; fpeku is then given the outer reader and the
						// element name before the loop checks rvymr.
						if (reader.LocalName == "ImItemList")
						{
							this.imItemListDispatcher = Types.ImItemListTypeDispatcher.GetDispatcher("ImItemList");
							instance.xwhpd = this.imItemListDispatcher.vynbh(reader.ReadSubtree());
							this.fpeku(reader, "ImItemList");
						}
						else
						{
							this.responseMessageDispatcher.sblzi(reader, instance);
						}
					}
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
			}

		}
	}
}
namespace Rebex.Ews.Sd
{
	namespace Types
	{
		/// <summary>
		/// Fills gnyis.xlfok from two list elements, Groups and Personas, each turned into an array
		/// built from its matching children.
		/// </summary>
		internal class ImItemListTypeDispatcher : gnyis.zfvls<gnyis.xlfok>
		{
			private ImGroupTypeDispatcher imGroupDispatcher;
			/// <summary>
			/// Fetched through gnyis.pgzef.oatue rather than through a GetDispatcher of this kind.
			/// </summary>
			private gnyis.pgzef personaDispatcher;

			public static ImItemListTypeDispatcher GetDispatcher(string name)
			{
				var dispatcher = gnyis.ldtsy.mchvn<ImItemListTypeDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new ImItemListTypeDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public ImItemListTypeDispatcher(string name) : base(name)
			{
			}

			public override void sblzi(XmlReader reader, gnyis.xlfok instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				do
				{
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					{
						var name = reader.LocalName;
						switch (name)
						{
							// A fresh list is built for each Groups element, so zjpmy is replaced
							// rather than appended to; a Groups element with no ImGroup child
							// yields an empty array, not null.
							case "Groups":
							{
								XmlReader subtree = reader.ReadSubtree();
								List<gnyis.dgkps> list = new List<gnyis.dgkps>();
								// ugqqb drives iteration over the Groups subtree, and dspjo is
								// applied to the subtree after every visited node whether or not
								// it matched.
								while (this.ugqqb(subtree))
								{
									if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "ImGroup")
									{
										// Each matching child is parsed from its own nested
										// subtree reader and appended in document order, so three
										// ImGroup children give a three-element zjpmy.
										this.imGroupDispatcher = ImGroupTypeDispatcher.GetDispatcher("ImGroup");
										list.Add(this.imGroupDispatcher.vynbh(subtree.ReadSubtree()));
										this.fpeku(reader, "ImGroup");
									}
									this.dspjo(subtree);
								}
								instance.zjpmy = list.ToArray();
								break;
							}
							// Persona children are collected the same way into kbwwg; names other
							// than Groups and Personas fall through the switch and store nothing.
							case "Personas":
							{
								XmlReader subtree = reader.ReadSubtree();
								List<gnyis.bmfbt> list = new List<gnyis.bmfbt>();
								while (this.ugqqb(subtree))
								{
									if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Persona")
									{
										this.personaDispatcher = gnyis.pgzef.oatue("Persona");
										list.Add(this.personaDispatcher.vynbh(subtree.ReadSubtree()));
										this.fpeku(reader, "Persona");
									}
									this.dspjo(subtree);
								}
								instance.kbwwg = list.ToArray();
								break;
							}
						}
					}
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
			}

		}
	}
}
namespace Rebex.Ews.Sd
{
	namespace Types
	{
		/// <summary>
		/// Maps an ImGroup element onto gnyis.dgkps: three text fields, one item id, a list of item
		/// ids and a nested extended-property array.
		/// </summary>
		internal class ImGroupTypeDispatcher : gnyis.zfvls<gnyis.dgkps>
		{
			/// <summary>
			/// Shared by the ExchangeStoreId and ItemId cases, each of which re-fetches it under
			/// its own element name just before use.
			/// </summary>
			private gnyis.pdglg itemIdDispatcher;
			private ArrayOfPropertiesDispatcher extendedPropertiesDispatcher;

			public static ImGroupTypeDispatcher GetDispatcher(string name)
			{
				var dispatcher = gnyis.ldtsy.mchvn<ImGroupTypeDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new ImGroupTypeDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public ImGroupTypeDispatcher(string name) : base(name)
			{
			}

			public override void sblzi(XmlReader reader, gnyis.dgkps instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				do
				{
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					{
						var name = reader.LocalName;
						switch (name)
						{
							case "DisplayName":
							{
								// An empty element leaves aogzm untouched. Otherwise Read steps to
								// the next node and its Value is stored: for
								// <DisplayName>Team</DisplayName> that is the text node, giving
								// "Team", while <DisplayName></DisplayName> lands on the end tag,
								// whose Value is an empty string.
								if (reader.IsEmptyElement)
								{
									break;
								}
								reader.Read();
								string value = reader.Value;
								instance.aogzm = value;
								break;
							}
							case "GroupType":
							{
								// Same empty-element rule as DisplayName, storing into cgnyi.
								if (reader.IsEmptyElement)
								{
									break;
								}
								reader.Read();
								string value2 = reader.Value;
								instance.cgnyi = value2;
								break;
							}
							case "ExchangeStoreId":
							{
								// The item id is built by the dispatcher from gnyis.pdglg.gkopz
								// out of this element's subtree and stored in qlheg.
								this.itemIdDispatcher = gnyis.pdglg.gkopz("ExchangeStoreId");
								instance.qlheg = this.itemIdDispatcher.vynbh(reader.ReadSubtree());
								this.fpeku(reader, "ExchangeStoreId");
								break;
							}
							case "MemberCorrelationKey":
							{
								// Collects every ItemId child into kcgzy in document order;
								// because a new list is made per element, a repeated
								// MemberCorrelationKey replaces the earlier array.
								XmlReader subtree = reader.ReadSubtree();
								List<gnyis.mnrru> list = new List<gnyis.mnrru>();
								while (this.ugqqb(subtree))
								{
									if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "ItemId")
									{
										this.itemIdDispatcher = gnyis.pdglg.gkopz("ItemId");
										list.Add(this.itemIdDispatcher.vynbh(subtree.ReadSubtree()));
										this.fpeku(reader, "ItemId");
									}
									this.dspjo(subtree);
								}
								instance.kcgzy = list.ToArray();
								break;
							}
							case "ExtendedProperties":
							{
								// The nested ArrayOfPropertiesDispatcher produces the plgit value
								// from this element's subtree.
								this.extendedPropertiesDispatcher = ArrayOfPropertiesDispatcher.GetDispatcher("ExtendedProperties");
								instance.plgit = this.extendedPropertiesDispatcher.vynbh(reader.ReadSubtree());
								this.fpeku(reader, "ExtendedProperties");
								break;
							}
							case "SmtpAddress":
							{
								// Same empty-element rule as DisplayName, storing into lyixd.
								if (reader.IsEmptyElement)
								{
									break;
								}
								reader.Read();
								string value3 = reader.Value;
								instance.lyixd = value3;
								break;
							}
						}
					}
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
			}

		}
	}
}
namespace Rebex.Ews.Sd
{
	namespace Types
	{
		/// <summary>
		/// Turns a run of ExtendedProperty children into the dntwh array, appending to whatever
		/// dntwh already holds.
		/// </summary>
		internal class ArrayOfPropertiesDispatcher : gnyis.zfvls<gnyis.pmlof>
		{
			private ExtendedPropertyDispatcher extendedPropertyDispatcher;

			public static ArrayOfPropertiesDispatcher GetDispatcher(string name)
			{
				var dispatcher = gnyis.ldtsy.mchvn<ArrayOfPropertiesDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new ArrayOfPropertiesDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public ArrayOfPropertiesDispatcher(string name) : base(name)
			{
			}

			public override void sblzi(XmlReader reader, gnyis.pmlof instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				List<gnyis.rfldw> list;
				// Seeding the list from the existing dntwh makes entries accumulate across calls
				// on the same instance: with two entries present and three ExtendedProperty
				// children read, dntwh ends with five, the old two first.
				if (instance.dntwh == null)
				{
					list = new List<gnyis.rfldw>();
				}
				else
				{
					list = new List<gnyis.rfldw>(instance.dntwh);
				}
				do
				{
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					{
						// Only ExtendedProperty nodes are kept; any other element or attribute
						// name is passed over without storing anything.
						if (reader.LocalName == "ExtendedProperty")
						{
							this.extendedPropertyDispatcher = ExtendedPropertyDispatcher.GetDispatcher("ExtendedProperty");
							list.Add(this.extendedPropertyDispatcher.vynbh(reader.ReadSubtree()));
							this.fpeku(reader, "ExtendedProperty");
						}
					}
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
				// The array is written back only after the loop ends, so an exception during the
				// walk leaves dntwh as it was.
				instance.dntwh = list.ToArray();
			}

		}
	}
}
namespace Rebex.Ews.Sd
{
	namespace Types
	{
		/// <summary>
		/// Builds one gnyis.rfldw from an ExtendedProperty element: its field path plus either a
		/// single value or a value list.
		/// </summary>
		internal class ExtendedPropertyDispatcher : gnyis.zfvls<gnyis.rfldw>
		{
			private PathToExtendedFieldDispatcher extendedFieldUriDispatcher;
			private ValuesTypeDispatcher valuesDispatcher;

			public static ExtendedPropertyDispatcher GetDispatcher(string name)
			{
				var dispatcher = gnyis.ldtsy.mchvn<ExtendedPropertyDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new ExtendedPropertyDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public ExtendedPropertyDispatcher(string name) : base(name)
			{
			}

			public override void sblzi(XmlReader reader, gnyis.rfldw instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				do
				{
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					{
						var name = reader.LocalName;
						switch (name)
						{
							case "ExtendedFieldURI":
							{
								// The field path comes from PathToExtendedFieldDispatcher through
								// vynbh on this element's subtree and is stored in foblj.
								this.extendedFieldUriDispatcher = PathToExtendedFieldDispatcher.GetDispatcher("ExtendedFieldURI");
								instance.foblj = this.extendedFieldUriDispatcher.vynbh(reader.ReadSubtree());
								this.fpeku(reader, "ExtendedFieldURI");
								break;
							}
							case "Value":
							{
								// A single Value stores its text in pbzdm under the same
								// empty-element rule as ImGroup's DisplayName.
								if (reader.IsEmptyElement)
								{
									break;
								}
								reader.Read();
								string value = reader.Value;
								instance.pbzdm = value;
								break;
							}
							case "Values":
							{
								// Values also writes pbzdm, using the result of
								// ValuesTypeDispatcher, so when both Value and Values occur,
								// whichever is read last is what pbzdm holds.
								this.valuesDispatcher = ValuesTypeDispatcher.GetDispatcher("Values");
								instance.pbzdm = this.valuesDispatcher.vynbh(reader.ReadSubtree());
								this.fpeku(reader, "Values");
								break;
							}
						}
					}
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
			}

		}
	}
}
namespace Rebex.Ews.Sd
{
	namespace Types
	{
		/// <summary>
		/// Has no sblzi override; ReadBaseElements is what the path dispatchers call for names they
		/// do not recognise.
		/// </summary>
		internal class BasePathToElementDispatcher : gnyis.xirwb
		{
			public static BasePathToElementDispatcher GetDispatcher(string name)
			{
				var dispatcher = gnyis.ldtsy.mchvn<BasePathToElementDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new BasePathToElementDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public BasePathToElementDispatcher(string name) : base(name)
			{
			}

			/// <summary>
			/// Runs the same qlyhz/dspjo prologue and rvymr/kqgdt loop as the other dispatchers on
			/// the caller's reader, but matches no names and never writes to instance, so its
			/// effect lies in how it moves the shared reader.
			/// </summary>
			public void ReadBaseElements(XmlReader reader, gnyis.lyzur instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				do
				{
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
			}

		}
	}
}
namespace Rebex.Ews.Sd
{
	namespace Types
	{
		/// <summary>
		/// Reads the attributes or elements of an extended field path into gnyis.nhguo, converting
		/// two enumerated values and setting the companion flags czmqv and jxddj when a set id or
		/// an integer id is read.
		/// </summary>
		internal class PathToExtendedFieldDispatcher : gnyis.zfvls<gnyis.nhguo>
		{
			private BasePathToElementDispatcher basePathDispatcher;

			public static PathToExtendedFieldDispatcher GetDispatcher(string name)
			{
				var dispatcher = gnyis.ldtsy.mchvn<PathToExtendedFieldDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new PathToExtendedFieldDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public PathToExtendedFieldDispatcher(string name) : base(name)
			{
				// Each path dispatcher's constructor takes the registry's instance for a null
				// name, and its default case sends unmatched nodes there.
				this.basePathDispatcher = BasePathToElementDispatcher.GetDispatcher(null);
			}

			public override void sblzi(XmlReader reader, gnyis.nhguo instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				do
				{
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					{
						var name = reader.LocalName;
						switch (name)
						{
							case "DistinguishedPropertySetId":
							{
								// On an attribute node, ReadContentAsString returns the attribute
								// text; gnyis.qgrsb.xlbpa converts it and czmqv is set true in the
								// same step.
								string value = reader.ReadContentAsString();
								instance.dhutj = gnyis.qgrsb.xlbpa(value);
								instance.czmqv = true;
								break;
							}
							case "PropertySetId":
							{
								instance.jfzxa = reader.ReadContentAsString();
								break;
							}
							case "PropertyTag":
							{
								instance.lwmcu = reader.ReadContentAsString();
								break;
							}
							case "PropertyName":
							{
								instance.idqtz = reader.ReadContentAsString();
								break;
							}
							case "PropertyId":
							{
								// ReadContentAsInt parses the content as an integer, so "37" gives
								// 37; content that is not an integer makes the call throw before
								// jxddj is set.
								instance.dlfty = reader.ReadContentAsInt();
								instance.jxddj = true;
								break;
							}
							case "PropertyType":
							{
								// PropertyType text is converted by gnyis.fsvrr.uhcai; unlike the
								// id cases, no flag is set here.
								string value2 = reader.ReadContentAsString();
								instance.nujkp = gnyis.fsvrr.uhcai(value2);
								break;
							}
							default:
							{
								// Any other name goes to ReadBaseElements with this instance; that
								// call advances the same reader before this loop checks rvymr and
								// kqgdt.
								this.basePathDispatcher.ReadBaseElements(reader, instance);
								break;
							}
						}
					}
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
			}

		}
	}
}
namespace Rebex.Ews.Sd
{
	namespace Types
	{
		/// <summary>
		/// Reads a FieldURI value into gnyis.rkgyi, converted by gnyis.qsqbd.njzlp; every other
		/// name goes to ReadBaseElements.
		/// </summary>
		internal class PathToUnindexedFieldDispatcher : gnyis.zfvls<gnyis.rkgyi>
		{
			private BasePathToElementDispatcher basePathDispatcher;

			public static PathToUnindexedFieldDispatcher GetDispatcher(string name)
			{
				var dispatcher = gnyis.ldtsy.mchvn<PathToUnindexedFieldDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new PathToUnindexedFieldDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public PathToUnindexedFieldDispatcher(string name) : base(name)
			{
				this.basePathDispatcher = BasePathToElementDispatcher.GetDispatcher(null);
			}

			public override void sblzi(XmlReader reader, gnyis.rkgyi instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				do
				{
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					{
						if (reader.LocalName == "FieldURI")
						{
							string value = reader.ReadContentAsString();
							instance.doowb = gnyis.qsqbd.njzlp(value);
						}
						else
						{
							this.basePathDispatcher.ReadBaseElements(reader, instance);
						}
					}
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
			}

		}
	}
}
namespace Rebex.Ews.Sd
{
	namespace Types
	{
		/// <summary>
		/// Like PathToUnindexedFieldDispatcher, but also keeps FieldIndex as raw text in pxrkf, and
		/// FieldURI is converted with gnyis.kdryc.nygns into jhlov.
		/// </summary>
		internal class PathToIndexedFieldDispatcher : gnyis.zfvls<gnyis.tfbqu>
		{
			private BasePathToElementDispatcher basePathDispatcher;

			public static PathToIndexedFieldDispatcher GetDispatcher(string name)
			{
				var dispatcher = gnyis.ldtsy.mchvn<PathToIndexedFieldDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new PathToIndexedFieldDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public PathToIndexedFieldDispatcher(string name) : base(name)
			{
				this.basePathDispatcher = BasePathToElementDispatcher.GetDispatcher(null);
			}

			public override void sblzi(XmlReader reader, gnyis.tfbqu instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				do
				{
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					{
						var name = reader.LocalName;
						switch (name)
						{
							case "FieldURI":
							{
								string value = reader.ReadContentAsString();
								instance.jhlov = gnyis.kdryc.nygns(value);
								break;
							}
							case "FieldIndex":
							{
								instance.pxrkf = reader.ReadContentAsString();
								break;
							}
							default:
							{
								this.basePathDispatcher.ReadBaseElements(reader, instance);
								break;
							}
						}
					}
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
			}

		}
	}
}
namespace Rebex.Ews.Sd
{
	namespace Types
	{
		/// <summary>
		/// Same shape as PathToUnindexedFieldDispatcher, converting FieldURI with gnyis.azzue.xfkxt
		/// into rxvrw.
		/// </summary>
		internal class PathToExceptionFieldDispatcher : gnyis.zfvls<gnyis.rohmn>
		{
			private BasePathToElementDispatcher basePathDispatcher;

			public static PathToExceptionFieldDispatcher GetDispatcher(string name)
			{
				var dispatcher = gnyis.ldtsy.mchvn<PathToExceptionFieldDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new PathToExceptionFieldDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public PathToExceptionFieldDispatcher(string name) : base(name)
			{
				this.basePathDispatcher = BasePathToElementDispatcher.GetDispatcher(null);
			}

			public override void sblzi(XmlReader reader, gnyis.rohmn instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				do
				{
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					{
						if (reader.LocalName == "FieldURI")
						{
							string value = reader.ReadContentAsString();
							instance.rxvrw = gnyis.azzue.xfkxt(value);
						}
						else
						{
							this.basePathDispatcher.ReadBaseElements(reader, instance);
						}
					}
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
			}

		}
	}
}
namespace Rebex.Ews.Sd
{
	namespace Types
	{
		/// <summary>
		/// Collects Value children into the qdino string array, appending to whatever qdino already
		/// holds.
		/// </summary>
		internal class ValuesTypeDispatcher : gnyis.zfvls<gnyis.rmpjd>
		{
			public static ValuesTypeDispatcher GetDispatcher(string name)
			{
				var dispatcher = gnyis.ldtsy.mchvn<ValuesTypeDispatcher>(name);
				if (dispatcher == null)
				{
					dispatcher = new ValuesTypeDispatcher(name);
					gnyis.ldtsy.pqxye(dispatcher);

				}
				return dispatcher;

			}

			public ValuesTypeDispatcher(string name) : base(name)
			{
			}

			public override void sblzi(XmlReader reader, gnyis.rmpjd instance)
			{
				if (this.qlyhz(reader))
				{
					this.dspjo(reader);
				}
				List<string> values;
				// Starting from the existing qdino keeps earlier values: with ["a"] present and
				// two Value children, "b" and an empty one, qdino becomes ["a", "b", ""].
				if (instance.qdino == null)
				{
					values = new List<string>();
				}
				else
				{
					values = new List<string>(instance.qdino);
				}
				do
				{
					if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
					{
						if (reader.LocalName == "Value")
						{
							// An empty Value element adds an empty string, so list positions are
							// kept; Read moves onto the text node only of a non-empty element.
							string value = string.Empty;
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
							}
							values.Add(value);
						}
					}
					if (this.rvymr)
					{
						this.dspjo(reader);
					}
				} while (this.kqgdt(reader));
				// Written back once after the loop, so a failure during the walk leaves qdino as
				// it was.
				instance.qdino = values.ToArray();
			}

		}
	}
}
