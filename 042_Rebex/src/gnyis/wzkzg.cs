/*
 * Turns XML request bodies into request objects, with one reader class per request type. Each
 * class is fetched through GetInstance, which returns the reader that ldtsy.mchvn yields for a
 * name, or creates one and registers it. Each sblzi override walks the XmlReader node by node and
 * switches on the local name of element and attribute nodes. Simple values come from the following
 * text node, complex values are handed to a named child reader over ReadSubtree, and repeated
 * children are gathered into a list and stored as an array. Any name not matched goes, with the
 * same request, to a znoru reader built in the constructor, and every class drives its loop with
 * the inherited qlyhz, dspjo, rvymr and kqgdt members in the same order.
 */
using System.Collections.Generic;
using System.Xml;

namespace gnyis
{
	/// <summary>
	/// Fills a sytzp request with the sending address, the recipient list and the requested tips
	/// value, passing everything else to baseReader.
	/// </summary>
	internal class MailTipsRequestReader : zfvls<sytzp>
	{
		/// <summary>
		/// Receives every element or attribute name this class does not match, together with the
		/// same request, so fields shared between request kinds are read in one place.
		/// </summary>
		private znoru baseReader;
		/// <summary>
		/// A new reader is built only when ldtsy.mchvn gives null for name; that reader is handed
		/// to ldtsy.pqxye before being returned, so a caller never gets null back.
		/// </summary>
		public static MailTipsRequestReader GetInstance(string name)
		{
			MailTipsRequestReader instance = ldtsy.mchvn<MailTipsRequestReader>(name);
			if (instance == null)
			{
				instance = (new MailTipsRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		/// <summary>
		/// Passes name on to zfvls and builds the fallback reader once, so every sblzi call on this
		/// instance reuses the same znoru reader.
		/// </summary>
		public MailTipsRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		/// <summary>
		/// Reassigned from fdtya.csgpj right before each use, for both SendingAs and Mailbox, so
		/// nothing depends on the value it held before.
		/// </summary>
		private fdtya emailAddressReader;
		/// <summary>
		/// Reads one request. Each matched element fills one field of request, and fields whose
		/// elements never appear keep their prior values. The loop ends when kqgdt returns false.
		/// </summary>
		public override void sblzi(XmlReader reader, sytzp request)
		{
			// When qlyhz is true for the reader, dspjo is called once before the loop, so the
			// first pass inspects whatever node that call leaves the reader on.
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				// Only element and attribute nodes are matched by name; text, whitespace and end
				// tags fall straight through to the rvymr step below.
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					switch (reader.LocalName)
					{
						case "SendingAs":
							emailAddressReader = fdtya.csgpj("SendingAs");
							// ReadSubtree gives the child reader a view bounded by the SendingAs
							// element, so vynbh cannot read past its end tag. fpeku is then called
							// with the outer reader and the element name.
							request.kavvl = emailAddressReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "SendingAs");
							break;
						case "Recipients":
							// Recipients is a container: its subtree is walked with ugqqb, and
							// each Mailbox child is parsed into one yblud in document order.
							// Children with any other name get only the dspjo step.
							XmlReader recipientsReader = reader.ReadSubtree();
							List<yblud> recipients = new List<yblud>();
							while (ugqqb(recipientsReader))
							{
								if ((reader.NodeType == XmlNodeType.Element) && (recipientsReader.LocalName == "Mailbox"))
								{
									emailAddressReader = fdtya.csgpj("Mailbox");
									recipients.Add(emailAddressReader.vynbh(recipientsReader.ReadSubtree()));
									fpeku(reader, "Mailbox");
								}
								dspjo(recipientsReader);
							}
							// ToArray on an empty list gives a zero-length array, so a Recipients
							// element with no Mailbox children sets czaho to an empty array, not
							// null.
							request.czaho = recipients.ToArray();
							break;
						case "MailTipsRequested":
							// A self-closing MailTipsRequested has no text child, so yxgid keeps
							// its prior value. Otherwise Read moves onto the first child node, and
							// that node's Value is converted by aextb.xewmq.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								request.yxgid = aextb.xewmq(text);
							}

							break;
						default:
							// Names not matched above go to baseReader.caxkj with the same reader
							// and request, so no node is dropped at this level.
							baseReader.caxkj(reader, request);
							break;
					}
				}
				// rvymr is read after every node, matched or not. When it is true, dspjo is called
				// before kqgdt decides whether another pass runs.
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills a vygkw request. Only MailboxSmtpAddress is read here, and everything else goes to
	/// baseReader.
	/// </summary>
	internal class MailboxSmtpAddressRequestReader : zfvls<vygkw>
	{
		private znoru baseReader;
		public static MailboxSmtpAddressRequestReader GetInstance(string name)
		{
			MailboxSmtpAddressRequestReader instance = ldtsy.mchvn<MailboxSmtpAddressRequestReader>(name);
			if (instance == null)
			{
				instance = (new MailboxSmtpAddressRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public MailboxSmtpAddressRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		/// <summary>
		/// Same walk as MailTipsRequestReader.sblzi, with a single name test in place of a switch.
		/// </summary>
		public override void sblzi(XmlReader reader, vygkw request)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					if (reader.LocalName == "MailboxSmtpAddress")
					{
						// A self-closing MailboxSmtpAddress leaves wmsrh unchanged. Otherwise the
						// first child's Value is stored as it stands, with no trimming or
						// conversion.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							request.wmsrh = value;
						}

					}
					else
					{
						baseReader.caxkj(reader, request);
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills an omwbm request with the folders to search, the entry to resolve, and the options for
	/// contact data, search scope and contact shape.
	/// </summary>
	internal class ResolveNamesRequestReader : zfvls<omwbm>
	{
		private znoru baseReader;
		public static ResolveNamesRequestReader GetInstance(string name)
		{
			ResolveNamesRequestReader instance = ldtsy.mchvn<ResolveNamesRequestReader>(name);
			if (instance == null)
			{
				instance = (new ResolveNamesRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public ResolveNamesRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		/// <summary>
		/// Readers for the two kinds of entry accepted under ParentFolderIds. Each is reassigned
		/// for every child of its kind.
		/// </summary>
		private znldf distinguishedFolderIdReader;
		private gicny folderIdReader;
		public override void sblzi(XmlReader reader, omwbm request)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					switch (reader.LocalName)
					{
						// Each DistinguishedFolderId or FolderId child is parsed by its own reader
						// and cast to nurgs, so both kinds share one list in document order. For
						// example, two FolderId children followed by one DistinguishedFolderId
						// give a three-entry hirvo in that order. Children of any other name add
						// nothing.
						case "ParentFolderIds":
							XmlReader foldersReader = reader.ReadSubtree();
							List<nurgs> folderIds = new List<nurgs>();
							while (ugqqb(foldersReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (foldersReader.LocalName)
									{
										case "DistinguishedFolderId":
											distinguishedFolderIdReader = znldf.byhdd("DistinguishedFolderId");
											folderIds.Add(((nurgs)(distinguishedFolderIdReader.vynbh(foldersReader.ReadSubtree()))));
											fpeku(reader, "DistinguishedFolderId");
											break;
										case "FolderId":
											folderIdReader = gicny.dsfsd("FolderId");
											folderIds.Add(((nurgs)(folderIdReader.vynbh(foldersReader.ReadSubtree()))));
											fpeku(reader, "FolderId");
											break;
									}
								}
								dspjo(foldersReader);
							}
							request.hirvo = folderIds.ToArray();
							break;
						// As with the other text fields, a self-closing UnresolvedEntry leaves
						// aapxf as it was.
						case "UnresolvedEntry":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string entry = reader.Value;
								request.aapxf = entry;
							}

							break;
						// ReadContentAsBoolean converts by XML Schema rules, so true or 1 give
						// true and false or 0 give false. Any other text raises an exception that
						// leaves sblzi.
						case "ReturnFullContactData":
							request.rcgbp = reader.ReadContentAsBoolean();
							break;
						case "SearchScope":
							// The raw string is converted by zjxyt.waswb. Unlike ContactDataShape,
							// no flag field is set alongside it.
							string scope = reader.ReadContentAsString();
							request.mrven = zjxyt.waswb(scope);
							break;
						case "ContactDataShape":
							// The string is converted by pvkiw.iokwa, and lwztv is set to true
							// together with wrtju. This is the only place in the class that sets
							// lwztv.
							string shape = reader.ReadContentAsString();
							request.wrtju = pvkiw.iokwa(shape);
							request.lwztv = true;
							break;
						default:
							baseReader.caxkj(reader, request);
							break;
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills an ifmio request with the TokenRequest entries listed under TokenRequests, passing any
	/// other name to baseReader.
	/// </summary>
	internal class ClientAccessTokenRequestReader : zfvls<ifmio>
	{
		private znoru baseReader;
		public static ClientAccessTokenRequestReader GetInstance(string name)
		{
			ClientAccessTokenRequestReader instance = ldtsy.mchvn<ClientAccessTokenRequestReader>(name);
			if (instance == null)
			{
				instance = (new ClientAccessTokenRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public ClientAccessTokenRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		private akwyv tokenRequestReader;
		public override void sblzi(XmlReader reader, ifmio request)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					if (reader.LocalName == "TokenRequests")
					{
						// Each TokenRequest child becomes one wynar through an akwyv reader. A
						// TokenRequests element with no such child gives uhnro a zero-length
						// array.
						XmlReader tokenRequestsReader = reader.ReadSubtree();
						List<wynar> tokenRequests = new List<wynar>();
						while (ugqqb(tokenRequestsReader))
						{
							if ((reader.NodeType == XmlNodeType.Element) && (tokenRequestsReader.LocalName == "TokenRequest"))
							{
								tokenRequestReader = akwyv.giayj("TokenRequest");
								tokenRequests.Add(tokenRequestReader.vynbh(tokenRequestsReader.ReadSubtree()));
								fpeku(reader, "TokenRequest");
							}
							dspjo(tokenRequestsReader);
						}
						request.uhnro = tokenRequests.ToArray();
					}
					else
					{
						baseReader.caxkj(reader, request);
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills a tomzb request with an attachment shape and the list of attachment ids to fetch.
	/// </summary>
	internal class GetAttachmentRequestReader : zfvls<tomzb>
	{
		private znoru baseReader;
		public static GetAttachmentRequestReader GetInstance(string name)
		{
			GetAttachmentRequestReader instance = ldtsy.mchvn<GetAttachmentRequestReader>(name);
			if (instance == null)
			{
				instance = (new GetAttachmentRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public GetAttachmentRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		private atmgz attachmentShapeReader;
		private vtkfc attachmentIdReader;
		public override void sblzi(XmlReader reader, tomzb request)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					switch (reader.LocalName)
					{
						// The shape is a complex element, so an atmgz reader reads it whole
						// through ReadSubtree rather than from a single text node.
						case "AttachmentShape":
							attachmentShapeReader = atmgz.lzehn("AttachmentShape");
							request.ibqfe = attachmentShapeReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "AttachmentShape");
							break;
						case "AttachmentIds":
							// Only AttachmentId children are kept, each parsed by a vtkfc reader.
							// bpcrz lists them in document order, and is empty when none are
							// found.
							XmlReader idsReader = reader.ReadSubtree();
							List<gqgpx> attachmentIds = new List<gqgpx>();
							while (ugqqb(idsReader))
							{
								if ((reader.NodeType == XmlNodeType.Element) && (idsReader.LocalName == "AttachmentId"))
								{
									attachmentIdReader = vtkfc.tjuzu("AttachmentId");
									attachmentIds.Add(attachmentIdReader.vynbh(idsReader.ReadSubtree()));
									fpeku(reader, "AttachmentId");
								}
								dspjo(idsReader);
							}
							request.bpcrz = attachmentIds.ToArray();
							break;
						default:
							baseReader.caxkj(reader, request);
							break;
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Reads the same AttachmentIds list as GetAttachmentRequestReader, with the same vtkfc reader
	/// kind, but stores it in fwjsq of a tjkjt request.
	/// </summary>
	internal class DeleteAttachmentRequestReader : zfvls<tjkjt>
	{
		private znoru baseReader;
		public static DeleteAttachmentRequestReader GetInstance(string name)
		{
			DeleteAttachmentRequestReader instance = ldtsy.mchvn<DeleteAttachmentRequestReader>(name);
			if (instance == null)
			{
				instance = (new DeleteAttachmentRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public DeleteAttachmentRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		private vtkfc attachmentIdReader;
		public override void sblzi(XmlReader reader, tjkjt request)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					if (reader.LocalName == "AttachmentIds")
					{
						XmlReader idsReader = reader.ReadSubtree();
						List<gqgpx> attachmentIds = new List<gqgpx>();
						while (ugqqb(idsReader))
						{
							if ((reader.NodeType == XmlNodeType.Element) && (idsReader.LocalName == "AttachmentId"))
							{
								attachmentIdReader = vtkfc.tjuzu("AttachmentId");
								attachmentIds.Add(attachmentIdReader.vynbh(idsReader.ReadSubtree()));
								fpeku(reader, "AttachmentId");
							}
							dspjo(idsReader);
						}
						request.fwjsq = attachmentIds.ToArray();
					}
					else
					{
						baseReader.caxkj(reader, request);
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills a uxwod request with the id of the parent item and a mixed list of file and item
	/// attachments.
	/// </summary>
	internal class CreateAttachmentRequestReader : zfvls<uxwod>
	{
		private znoru baseReader;
		public static CreateAttachmentRequestReader GetInstance(string name)
		{
			CreateAttachmentRequestReader instance = ldtsy.mchvn<CreateAttachmentRequestReader>(name);
			if (instance == null)
			{
				instance = (new CreateAttachmentRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public CreateAttachmentRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		private pdglg parentItemIdReader;
		private zpaup fileAttachmentReader;
		private kbyzd itemAttachmentReader;
		public override void sblzi(XmlReader reader, uxwod request)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					switch (reader.LocalName)
					{
						case "ParentItemId":
							// Parsed by a pdglg reader, the same reader kind that
							// PersonaRequestReader uses for PersonaId.
							parentItemIdReader = pdglg.gkopz("ParentItemId");
							request.jgbzs = parentItemIdReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ParentItemId");
							break;
						case "Attachments":
							// FileAttachment and ItemAttachment results are both cast to pwowd, so
							// one list holds them in document order. A child of any other name is
							// passed over, and swnaw becomes an empty array when there are none.
							XmlReader attachmentsReader = reader.ReadSubtree();
							List<pwowd> attachments = new List<pwowd>();
							while (ugqqb(attachmentsReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (attachmentsReader.LocalName)
									{
										case "FileAttachment":
											fileAttachmentReader = zpaup.hzovb("FileAttachment");
											attachments.Add(((pwowd)(fileAttachmentReader.vynbh(attachmentsReader.ReadSubtree()))));
											fpeku(reader, "FileAttachment");
											break;
										case "ItemAttachment":
											itemAttachmentReader = kbyzd.kefso("ItemAttachment");
											attachments.Add(((pwowd)(itemAttachmentReader.vynbh(attachmentsReader.ReadSubtree()))));
											fpeku(reader, "ItemAttachment");
											break;
									}
								}
								dspjo(attachmentsReader);
							}
							request.swnaw = attachments.ToArray();
							break;
						default:
							baseReader.caxkj(reader, request);
							break;
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills a cttdp request with a list of property name strings and one identity string.
	/// </summary>
	internal class IdentityPropertiesRequestReader : zfvls<cttdp>
	{
		private znoru baseReader;
		public static IdentityPropertiesRequestReader GetInstance(string name)
		{
			IdentityPropertiesRequestReader instance = ldtsy.mchvn<IdentityPropertiesRequestReader>(name);
			if (instance == null)
			{
				instance = (new IdentityPropertiesRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public IdentityPropertiesRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader reader, cttdp request)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					switch (reader.LocalName)
					{
						case "Properties":
							// Each String child adds the Value of the node that follows its start
							// tag. Duplicates and order are kept as written, so two equal names
							// give two entries in srkwi.
							XmlReader propertiesReader = reader.ReadSubtree();
							List<string> properties = new List<string>();
							while (ugqqb(propertiesReader))
							{
								if ((reader.NodeType == XmlNodeType.Element) && (propertiesReader.LocalName == "String"))
								{
									propertiesReader.Read();
									string property = propertiesReader.Value;
									properties.Add(property);
								}
								dspjo(propertiesReader);
							}
							request.srkwi = properties.ToArray();
							break;
						case "Identity":
							// A self-closing Identity leaves wycnz unchanged. Otherwise the first
							// child's Value is stored as it stands.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string identity = reader.Value;
								request.wycnz = identity;
							}

							break;
						default:
							baseReader.caxkj(reader, request);
							break;
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills a dcyjd request with the single string qlklw, read the same way
	/// MailboxSmtpAddressRequestReader reads its one field.
	/// </summary>
	internal class ExternalDirectoryObjectRequestReader : zfvls<dcyjd>
	{
		private znoru baseReader;
		public static ExternalDirectoryObjectRequestReader GetInstance(string name)
		{
			ExternalDirectoryObjectRequestReader instance = ldtsy.mchvn<ExternalDirectoryObjectRequestReader>(name);
			if (instance == null)
			{
				instance = (new ExternalDirectoryObjectRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public ExternalDirectoryObjectRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader reader, dcyjd request)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					if (reader.LocalName == "ExternalDirectoryObjectId")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							request.qlklw = value;
						}

					}
					else
					{
						baseReader.caxkj(reader, request);
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills a clowd request with two complex parts, each parsed whole by its own child reader over
	/// ReadSubtree.
	/// </summary>
	internal class AssociationRequestReader : zfvls<clowd>
	{
		private znoru baseReader;
		public static AssociationRequestReader GetInstance(string name)
		{
			AssociationRequestReader instance = ldtsy.mchvn<AssociationRequestReader>(name);
			if (instance == null)
			{
				instance = (new AssociationRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public AssociationRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		private vrbkt associationReader;
		private rmems masterReader;
		public override void sblzi(XmlReader reader, clowd request)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					switch (reader.LocalName)
					{
						case "Association":
							// The vrbkt reader result goes to zysum, and the rmems reader used for
							// Master goes to belki. If either element repeats, the later one
							// overwrites the earlier.
							associationReader = vrbkt.vzbqi("Association");
							request.zysum = associationReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Association");
							break;
						case "Master":
							masterReader = rmems.souwf("Master");
							request.belki = masterReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Master");
							break;
						default:
							baseReader.caxkj(reader, request);
							break;
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills an ifbvk request with a persona id and an email address, passing any other name to
	/// baseReader.
	/// </summary>
	internal class PersonaRequestReader : zfvls<ifbvk>
	{
		private znoru baseReader;
		public static PersonaRequestReader GetInstance(string name)
		{
			PersonaRequestReader instance = ldtsy.mchvn<PersonaRequestReader>(name);
			if (instance == null)
			{
				instance = (new PersonaRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public PersonaRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		private pdglg personaIdReader;
		private fdtya emailAddressReader;
		public override void sblzi(XmlReader reader, ifbvk request)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					switch (reader.LocalName)
					{
						case "PersonaId":
							// The pdglg and fdtya reader kinds are the same ones used for
							// ParentItemId and for SendingAs elsewhere in this file, each created
							// with this element's own name.
							personaIdReader = pdglg.gkopz("PersonaId");
							request.tcaol = personaIdReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "PersonaId");
							break;
						case "EmailAddress":
							emailAddressReader = fdtya.csgpj("EmailAddress");
							request.kplfw = emailAddressReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "EmailAddress");
							break;
						default:
							baseReader.caxkj(reader, request);
							break;
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills an eblff request for a people search: shape, paged view, two restrictions, sort order,
	/// parent folder and query text.
	/// </summary>
	internal class FindPeopleRequestReader : zfvls<eblff>
	{
		private znoru baseReader;
		public static FindPeopleRequestReader GetInstance(string name)
		{
			FindPeopleRequestReader instance = ldtsy.mchvn<FindPeopleRequestReader>(name);
			if (instance == null)
			{
				instance = (new FindPeopleRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public FindPeopleRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		private rmpir personaShapeReader;
		private wktdq pageViewReader;
		private mdsia restrictionReader;
		private osfxl fieldOrderReader;
		private dbqdo parentFolderIdReader;
		public override void sblzi(XmlReader reader, eblff request)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					switch (reader.LocalName)
					{
						case "PersonaShape":
							personaShapeReader = rmpir.tfymq("PersonaShape");
							request.gspok = personaShapeReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "PersonaShape");
							break;
						case "IndexedPageItemView":
							pageViewReader = wktdq.pucrk("IndexedPageItemView");
							request.vutcf = pageViewReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "IndexedPageItemView");
							break;
						case "Restriction":
							// Restriction and AggregationRestriction share the mdsia reader kind
							// and the restrictionReader field. Each is created with its own
							// element name, and the results go to different fields, brdhz and
							// vxxrh.
							restrictionReader = mdsia.cvqmt("Restriction");
							request.brdhz = restrictionReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Restriction");
							break;
						case "AggregationRestriction":
							restrictionReader = mdsia.cvqmt("AggregationRestriction");
							request.vxxrh = restrictionReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "AggregationRestriction");
							break;
						case "SortOrder":
							// FieldOrder children are collected in document order, so the first
							// one in the XML comes first in iezvg. A SortOrder with no FieldOrder
							// gives an empty array.
							XmlReader sortOrderReader = reader.ReadSubtree();
							List<maupq> fieldOrders = new List<maupq>();
							while (ugqqb(sortOrderReader))
							{
								if ((reader.NodeType == XmlNodeType.Element) && (sortOrderReader.LocalName == "FieldOrder"))
								{
									fieldOrderReader = osfxl.pqmxz("FieldOrder");
									fieldOrders.Add(fieldOrderReader.vynbh(sortOrderReader.ReadSubtree()));
									fpeku(reader, "FieldOrder");
								}
								dspjo(sortOrderReader);
							}
							request.iezvg = fieldOrders.ToArray();
							break;
						case "ParentFolderId":
							parentFolderIdReader = dbqdo.cwsev("ParentFolderId");
							request.yvast = parentFolderIdReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ParentFolderId");
							break;
						case "QueryString":
							// Here the query is plain text taken from the first child node.
							// FindConversationRequestReader parses its QueryString through a child
							// reader instead.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string query = reader.Value;
								request.xzpjw = query;
							}

							break;
						default:
							baseReader.caxkj(reader, request);
							break;
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills an lwdux request with the ConversationAction entries listed under ConversationActions.
	/// </summary>
	internal class ConversationActionRequestReader : zfvls<lwdux>
	{
		private znoru baseReader;
		public static ConversationActionRequestReader GetInstance(string name)
		{
			ConversationActionRequestReader instance = ldtsy.mchvn<ConversationActionRequestReader>(name);
			if (instance == null)
			{
				instance = (new ConversationActionRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public ConversationActionRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		private hpjau conversationActionReader;
		public override void sblzi(XmlReader reader, lwdux request)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					if (reader.LocalName == "ConversationActions")
					{
						// Each ConversationAction child is parsed by an hpjau reader and added in
						// document order. psspn becomes an empty array when the container has
						// none.
						XmlReader actionsReader = reader.ReadSubtree();
						List<bovij> actions = new List<bovij>();
						while (ugqqb(actionsReader))
						{
							if ((reader.NodeType == XmlNodeType.Element) && (actionsReader.LocalName == "ConversationAction"))
							{
								conversationActionReader = hpjau.wwyng("ConversationAction");
								actions.Add(conversationActionReader.vynbh(actionsReader.ReadSubtree()));
								fpeku(reader, "ConversationAction");
							}
							dspjo(actionsReader);
						}
						request.psspn = actions.ToArray();
					}
					else
					{
						baseReader.caxkj(reader, request);
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills an nwlyo request for a conversation search: page view, sort order, folder, mailbox
	/// scope, query, shape, traversal and view filter.
	/// </summary>
	internal class FindConversationRequestReader : zfvls<nwlyo>
	{
		private znoru baseReader;
		public static FindConversationRequestReader GetInstance(string name)
		{
			FindConversationRequestReader instance = ldtsy.mchvn<FindConversationRequestReader>(name);
			if (instance == null)
			{
				instance = (new FindConversationRequestReader(name));
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public FindConversationRequestReader(string name) : base(name)
		{
			baseReader = znoru.zyxdh(null);
		}

		private wktdq indexedPageViewReader;
		private gggnq seekPageViewReader;
		private osfxl fieldOrderReader;
		private dbqdo parentFolderIdReader;
		private vnywa queryStringReader;
		private panak conversationShapeReader;
		public override void sblzi(XmlReader reader, nwlyo request)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					switch (reader.LocalName)
					{
						case "IndexedPageItemView":
							// IndexedPageItemView and SeekToConditionPageItemView both write
							// nhbpv, so when a request carries both, the one later in the document
							// is kept.
							indexedPageViewReader = wktdq.pucrk("IndexedPageItemView");
							request.nhbpv = indexedPageViewReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "IndexedPageItemView");
							break;
						case "SeekToConditionPageItemView":
							seekPageViewReader = gggnq.mxbas("SeekToConditionPageItemView");
							request.nhbpv = seekPageViewReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "SeekToConditionPageItemView");
							break;
						case "SortOrder":
							XmlReader sortOrderReader = reader.ReadSubtree();
							List<maupq> fieldOrders = new List<maupq>();
							while (ugqqb(sortOrderReader))
							{
								if ((reader.NodeType == XmlNodeType.Element) && (sortOrderReader.LocalName == "FieldOrder"))
								{
									fieldOrderReader = osfxl.pqmxz("FieldOrder");
									fieldOrders.Add(fieldOrderReader.vynbh(sortOrderReader.ReadSubtree()));
									fpeku(reader, "FieldOrder");
								}
								dspjo(sortOrderReader);
							}
							request.rggpq = fieldOrders.ToArray();
							break;
						case "ParentFolderId":
							parentFolderIdReader = dbqdo.cwsev("ParentFolderId");
							request.yolyv = parentFolderIdReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ParentFolderId");
							break;
						case "MailboxScope":
							// cezxz and its flag qkrij are set together, and only when the element
							// has content. A self-closing MailboxScope leaves both untouched.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string scope = reader.Value;
								request.cezxz = sghgx.xgahp(scope);
								request.qkrij = true;
							}

							break;
						case "QueryString":
							// Unlike FindPeopleRequestReader, the query here is a complex value
							// parsed whole by a vnywa reader, not a text node.
							queryStringReader = vnywa.cdxkl("QueryString");
							request.ujnxp = queryStringReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "QueryString");
							break;
						case "ConversationShape":
							conversationShapeReader = panak.odrmi("ConversationShape");
							request.exbqw = conversationShapeReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ConversationShape");
							break;
						case "Traversal":
							// Traversal and ViewFilter are read with ReadContentAsString and
							// converted by their own mappers. Each also sets its own flag, dsqfh
							// or biapn, to true, and neither has an empty-element check.
							string traversal = reader.ReadContentAsString();
							request.arpai = wuyfb.xjpjo(traversal);
							request.dsqfh = true;
							break;
						case "ViewFilter":
							string viewFilter = reader.ReadContentAsString();
							request.teoul = krjkv.qfidx(viewFilter);
							request.biapn = true;
							break;
						default:
							baseReader.caxkj(reader, request);
							break;
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		}
	}
}
