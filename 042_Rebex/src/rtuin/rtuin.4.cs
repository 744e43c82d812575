/*
 * Writes request objects to an XmlWriter as nested XML elements, with one serializer class per
 * request or value shape. Each class gets its instance through a static GetInstance that first
 * looks for a cached serializer under the key namespace + "/" + element name, and builds and
 * registers one only when none is found. Each yybsn opens its own element when roqst is non-null.
 * For request classes, a base-part serializer then writes the shared content, and the class's own
 * fields follow in a fixed order. Child values go to other serializers fetched the same way, and
 * polymorphic values are dispatched by exact runtime type.
 */
using System.Xml;

namespace rtuin {
	/// <summary>
	/// Writes the request whose fields are a delete type, a delete-subfolders flag and a list of
	/// folder ids, each id being either a plain or a distinguished folder id.
	/// </summary>
	internal class EmptyFolderRequestSerializer:fsdzc<hmiuc> {
		/// <summary>
		/// Built once in the constructor; its dresv writes the part shared by the request classes
		/// before any field specific to this request.
		/// </summary>
		private bpjhc baseSerializer;
		private frcnl folderIdSerializer;
		private yswcl distinguishedFolderIdSerializer;

		/// <summary>
		/// Reuses a cached serializer when one is found. For example, element "EmptyFolder" in
		/// namespace "ns" is looked up as "ns/EmptyFolder", so the same name and namespace yield
		/// the same instance after the first call.
		/// </summary>
		public static EmptyFolderRequestSerializer GetInstance(string elementName,string xmlNamespace) {
			var serializer=wdrjs.pbdvx<EmptyFolderRequestSerializer>(xmlNamespace+"/"+elementName);
			// A miss builds a new serializer and passes it to wdrjs.qcusm, so the constructor runs
			// only on a miss.
			if(serializer==null) {
				serializer=new EmptyFolderRequestSerializer(elementName,xmlNamespace);
				wdrjs.qcusm(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// The base-part serializer is requested with a null first argument and the same namespace
		/// as this serializer.
		/// </summary>
		public EmptyFolderRequestSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace) {
			baseSerializer=bpjhc.ppsao(null,xmlNamespace);
		}

		/// <summary>
		/// The output order is the order of the calls below: the own start tag, the base part,
		/// DeleteType, DeleteSubFolders, then FolderIds. Reordering these calls reorders the
		/// elements in the document.
		/// </summary>
		public override void yybsn(XmlWriter writer,hmiuc value) {
			string name;
			// The start tag takes its prefix from fkuaa.qwztb applied to the namespace in rzbac.
			// When roqst is null, no wrapping element is written and the content goes straight
			// into whatever element is currently open.
			if((name=roqst)!=null) {
				writer.WriteStartElement(fkuaa.qwztb(rzbac),roqst,rzbac);
			}

			baseSerializer.dresv(writer,value);
			// Both scalar fields are written under fixed names in the messages namespace, with
			// esjpg.obpso passed as the same extra option to each helper.
			vjliv.oiknc(writer,value.alwoh,"DeleteType","http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.obpso);
			vjliv.eycbg(writer,value.djeqz,"DeleteSubFolders","http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.obpso);
			// A null list omits FolderIds entirely. An empty array still writes an empty FolderIds
			// element.
			if(value.eqhvr!=null) {
				writer.WriteStartElement("m","FolderIds","http://schemas.microsoft.com/exchange/services/2006/messages");
				htffo[] folderIds=value.eqhvr;
				// Entries are matched by exact runtime type, so an entry of any other htffo type,
				// including a subclass of either, writes nothing. A null entry throws when GetType
				// is called. Each child serializer is fetched from the cache per entry, and the
				// field only keeps the last one used.
				foreach(htffo folderId in folderIds) {
					if(folderId.GetType()==typeof(fuidz)) {
						folderIdSerializer=frcnl.hsxhi("FolderId","http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdSerializer.yybsn(writer,(fuidz)folderId);
					}
					if(folderId.GetType()==typeof(mgxrw)) {
						distinguishedFolderIdSerializer=yswcl.nkoyo("DistinguishedFolderId","http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdSerializer.yybsn(writer,(mgxrw)folderId);
					}
				}

				writer.WriteEndElement();
			}

			// Tested again rather than reusing the earlier check, so the end tag is written
			// exactly when a start tag was written; the two tests must stay in step or the
			// writer's nesting breaks.
			if(roqst!=null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Same shape as the empty-folder request minus the subfolders flag: a delete type, then
	/// FolderIds with plain or distinguished ids.
	/// </summary>
	internal class DeleteFolderRequestSerializer:fsdzc<axbwa> {
		private bpjhc baseSerializer;
		private yswcl distinguishedFolderIdSerializer;
		private frcnl folderIdSerializer;

		public static DeleteFolderRequestSerializer GetInstance(string elementName,string xmlNamespace) {
			var serializer=wdrjs.pbdvx<DeleteFolderRequestSerializer>(xmlNamespace+"/"+elementName);
			if(serializer==null) {
				serializer=new DeleteFolderRequestSerializer(elementName,xmlNamespace);
				wdrjs.qcusm(serializer);
			}

			return serializer;
		}

		public DeleteFolderRequestSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace) {
			baseSerializer=bpjhc.ppsao(null,xmlNamespace);
		}

		public override void yybsn(XmlWriter writer,axbwa value) {
			string name;
			if((name=roqst)!=null) {
				writer.WriteStartElement(fkuaa.qwztb(rzbac),roqst,rzbac);
			}

			baseSerializer.dresv(writer,value);
			vjliv.oiknc(writer,value.abvlm,"DeleteType","http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.obpso);
			// Entries are dispatched by exact type, so one array can mix distinguished and plain
			// ids in any order, and each is written in array order. A null array omits FolderIds.
			if(value.vakdw!=null) {
				writer.WriteStartElement("m","FolderIds","http://schemas.microsoft.com/exchange/services/2006/messages");
				htffo[] folderIds=value.vakdw;
				foreach(htffo folderId in folderIds) {
					if(folderId.GetType()==typeof(mgxrw)) {
						distinguishedFolderIdSerializer=yswcl.nkoyo("DistinguishedFolderId","http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdSerializer.yybsn(writer,(mgxrw)folderId);
					}
					if(folderId.GetType()==typeof(fuidz)) {
						folderIdSerializer=frcnl.hsxhi("FolderId","http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdSerializer.yybsn(writer,(fuidz)folderId);
					}
				}

				writer.WriteEndElement();
			}

			if(roqst!=null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a folder search request: traversal mode, optional folder shape, optional paging view,
	/// optional restriction, then the parent folder ids.
	/// </summary>
	internal class FindFolderRequestSerializer:fsdzc<gemsf> {
		private bpjhc baseSerializer;
		private aixhz folderShapeSerializer;
		private srjgh fractionalPageViewSerializer;
		private vkbkm indexedPageViewSerializer;
		private ytuwy restrictionSerializer;
		private frcnl folderIdSerializer;
		private yswcl distinguishedFolderIdSerializer;

		public static FindFolderRequestSerializer GetInstance(string elementName,string xmlNamespace) {
			var serializer=wdrjs.pbdvx<FindFolderRequestSerializer>(xmlNamespace+"/"+elementName);
			if(serializer==null) {
				serializer=new FindFolderRequestSerializer(elementName,xmlNamespace);
				wdrjs.qcusm(serializer);
			}

			return serializer;
		}

		public FindFolderRequestSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace) {
			baseSerializer=bpjhc.ppsao(null,xmlNamespace);
		}

		/// <summary>
		/// Elements follow this order: own start tag, base part, Traversal, FolderShape, the paging
		/// view, Restriction, ParentFolderIds. Each optional part is skipped when its field is
		/// null.
		/// </summary>
		public override void yybsn(XmlWriter writer,gemsf value) {
			string name;
			if((name=roqst)!=null) {
				writer.WriteStartElement(fkuaa.qwztb(rzbac),roqst,rzbac);
			}

			baseSerializer.dresv(writer,value);
			// Traversal is always handed to the helper, with no null check, unlike the later
			// fields.
			vjliv.oiknc(writer,value.mpplv,"Traversal","http://schemas.microsoft.com/exchange/services/2006/messages",esjpg.obpso);
			if(value.mdkyx!=null) {
				folderShapeSerializer=aixhz.wfajx("FolderShape","http://schemas.microsoft.com/exchange/services/2006/messages");
				folderShapeSerializer.yybsn(writer,value.mdkyx);
			}
			// The paging field holds one of two view types, and each gets its own element name. A
			// value of any other runtime type passes the null check but writes no paging element
			// at all.
			if(value.rnofl!=null) {
				if(value.rnofl.GetType()==typeof(jfebe)) {
					fractionalPageViewSerializer=srjgh.nszpk("FractionalPageFolderView","http://schemas.microsoft.com/exchange/services/2006/messages");
					fractionalPageViewSerializer.yybsn(writer,(jfebe)value.rnofl);
				}
				if(value.rnofl.GetType()==typeof(bwcas)) {
					indexedPageViewSerializer=vkbkm.nwhtx("IndexedPageFolderView","http://schemas.microsoft.com/exchange/services/2006/messages");
					indexedPageViewSerializer.yybsn(writer,(bwcas)value.rnofl);
				}
			}
			// The restriction is written whole by its own serializer, under the messages
			// namespace.
			if(value.ffbmb!=null) {
				restrictionSerializer=ytuwy.sprxx("Restriction","http://schemas.microsoft.com/exchange/services/2006/messages");
				restrictionSerializer.yybsn(writer,value.ffbmb);
			}
			// Parent ids go under ParentFolderIds with the same exact-type dispatch used for
			// FolderIds elsewhere in this file.
			if(value.knfno!=null) {
				writer.WriteStartElement("m","ParentFolderIds","http://schemas.microsoft.com/exchange/services/2006/messages");
				htffo[] folderIds=value.knfno;
				foreach(htffo folderId in folderIds) {
					if(folderId.GetType()==typeof(fuidz)) {
						folderIdSerializer=frcnl.hsxhi("FolderId","http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdSerializer.yybsn(writer,(fuidz)folderId);
					}
					if(folderId.GetType()==typeof(mgxrw)) {
						distinguishedFolderIdSerializer=yswcl.nkoyo("DistinguishedFolderId","http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdSerializer.yybsn(writer,(mgxrw)folderId);
					}
				}

				writer.WriteEndElement();
			}

			if(roqst!=null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a folder creation request: an optional parent folder id followed by a Folders list
	/// whose entries can be any of five folder kinds.
	/// </summary>
	internal class CreateFolderRequestSerializer:fsdzc<vwfsb> {
		private bpjhc baseSerializer;
		private xaiqt parentFolderIdSerializer;
		private cimgv folderSerializer;
		private ctzzx contactsFolderSerializer;
		private nzfhr calendarFolderSerializer;
		private gzrpy searchFolderSerializer;
		private qrcpd tasksFolderSerializer;

		public static CreateFolderRequestSerializer GetInstance(string elementName,string xmlNamespace) {
			var serializer=wdrjs.pbdvx<CreateFolderRequestSerializer>(xmlNamespace+"/"+elementName);
			if(serializer==null) {
				serializer=new CreateFolderRequestSerializer(elementName,xmlNamespace);
				wdrjs.qcusm(serializer);
			}

			return serializer;
		}

		public CreateFolderRequestSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace) {
			baseSerializer=bpjhc.ppsao(null,xmlNamespace);
		}

		/// <summary>
		/// Order: own start tag, base part, ParentFolderId, then Folders.
		/// </summary>
		public override void yybsn(XmlWriter writer,vwfsb value) {
			string name;
			if((name=roqst)!=null) {
				writer.WriteStartElement(fkuaa.qwztb(rzbac),roqst,rzbac);
			}

			baseSerializer.dresv(writer,value);
			// The parent id element is placed in the messages namespace, while the folder entries
			// below use the types namespace.
			if(value.bcpkf!=null) {
				parentFolderIdSerializer=xaiqt.piknl("ParentFolderId","http://schemas.microsoft.com/exchange/services/2006/messages");
				parentFolderIdSerializer.yybsn(writer,value.bcpkf);
			}
			if(value.ukopp!=null) {
				writer.WriteStartElement("m","Folders","http://schemas.microsoft.com/exchange/services/2006/messages");
				yikib[] folders=value.ukopp;
				// Exactly one of the five exact-type checks can match each entry. An entry of
				// another type, including a subclass of one of the five, is silently dropped from
				// the output while the Folders element stays open around the rest.
				foreach(yikib folder in folders) {
					if(folder.GetType()==typeof(kvcix)) {
						folderSerializer=cimgv.ettpk("Folder","http://schemas.microsoft.com/exchange/services/2006/types");
						folderSerializer.yybsn(writer,(kvcix)folder);
					}
					if(folder.GetType()==typeof(hjjrf)) {
						contactsFolderSerializer=ctzzx.phjpm("ContactsFolder","http://schemas.microsoft.com/exchange/services/2006/types");
						contactsFolderSerializer.yybsn(writer,(hjjrf)folder);
					}
					if(folder.GetType()==typeof(klwmk)) {
						calendarFolderSerializer=nzfhr.qsfhu("CalendarFolder","http://schemas.microsoft.com/exchange/services/2006/types");
						calendarFolderSerializer.yybsn(writer,(klwmk)folder);
					}
					if(folder.GetType()==typeof(wvkru)) {
						searchFolderSerializer=gzrpy.zbpfx("SearchFolder","http://schemas.microsoft.com/exchange/services/2006/types");
						searchFolderSerializer.yybsn(writer,(wvkru)folder);
					}
					if(folder.GetType()==typeof(hjjjh)) {
						tasksFolderSerializer=qrcpd.qytme("TasksFolder","http://schemas.microsoft.com/exchange/services/2006/types");
						tasksFolderSerializer.yybsn(writer,(hjjjh)folder);
					}
				}

				writer.WriteEndElement();
			}

			if(roqst!=null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a request that carries only the shared base part and a list of item ids.
	/// </summary>
	internal class ItemIdsRequestSerializer:fsdzc<hineb> {
		private bpjhc baseSerializer;
		private stewn itemIdSerializer;

		public static ItemIdsRequestSerializer GetInstance(string elementName,string xmlNamespace) {
			var serializer=wdrjs.pbdvx<ItemIdsRequestSerializer>(xmlNamespace+"/"+elementName);
			if(serializer==null) {
				serializer=new ItemIdsRequestSerializer(elementName,xmlNamespace);
				wdrjs.qcusm(serializer);
			}

			return serializer;
		}

		public ItemIdsRequestSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace) {
			baseSerializer=bpjhc.ppsao(null,xmlNamespace);
		}

		public override void yybsn(XmlWriter writer,hineb value) {
			string name;
			if((name=roqst)!=null) {
				writer.WriteStartElement(fkuaa.qwztb(rzbac),roqst,rzbac);
			}

			baseSerializer.dresv(writer,value);
			if(value.eronn!=null) {
				writer.WriteStartElement("m","ItemIds","http://schemas.microsoft.com/exchange/services/2006/messages");
				atauj[] itemIds=value.eronn;
				// No type dispatch is needed here: every entry is an atauj and goes through the
				// one ItemId serializer, fetched from the cache on each pass.
				foreach(atauj itemId in itemIds) {
					itemIdSerializer=stewn.aexij("ItemId","http://schemas.microsoft.com/exchange/services/2006/types");
					itemIdSerializer.yybsn(writer,itemId);
				}

				writer.WriteEndElement();
			}

			if(roqst!=null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a request that carries the shared base part and a list of items, all written with one
	/// Item serializer.
	/// </summary>
	internal class ItemsRequestSerializer:fsdzc<bfpyl> {
		private bpjhc baseSerializer;
		private fpqcn itemSerializer;

		public static ItemsRequestSerializer GetInstance(string elementName,string xmlNamespace) {
			var serializer=wdrjs.pbdvx<ItemsRequestSerializer>(xmlNamespace+"/"+elementName);
			if(serializer==null) {
				serializer=new ItemsRequestSerializer(elementName,xmlNamespace);
				wdrjs.qcusm(serializer);
			}

			return serializer;
		}

		public ItemsRequestSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace) {
			baseSerializer=bpjhc.ppsao(null,xmlNamespace);
		}

		public override void yybsn(XmlWriter writer,bfpyl value) {
			string name;
			if((name=roqst)!=null) {
				writer.WriteStartElement(fkuaa.qwztb(rzbac),roqst,rzbac);
			}

			baseSerializer.dresv(writer,value);
			if(value.drcck!=null) {
				writer.WriteStartElement("m","Items","http://schemas.microsoft.com/exchange/services/2006/messages");
				khamq[] items=value.drcck;
				// Every item is written under the element name Item, whatever its runtime type,
				// and it is up to fpqcn to write the item's contents.
				foreach(khamq item in items) {
					itemSerializer=fpqcn.udvgj("Item","http://schemas.microsoft.com/exchange/services/2006/types");
					itemSerializer.yybsn(writer,item);
				}

				writer.WriteEndElement();
			}

			if(roqst!=null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a folder retrieval request: an optional folder shape followed by FolderIds.
	/// </summary>
	internal class GetFolderRequestSerializer:fsdzc<prztd> {
		private bpjhc baseSerializer;
		private aixhz folderShapeSerializer;
		private yswcl distinguishedFolderIdSerializer;
		private frcnl folderIdSerializer;

		public static GetFolderRequestSerializer GetInstance(string elementName,string xmlNamespace) {
			var serializer=wdrjs.pbdvx<GetFolderRequestSerializer>(xmlNamespace+"/"+elementName);
			if(serializer==null) {
				serializer=new GetFolderRequestSerializer(elementName,xmlNamespace);
				wdrjs.qcusm(serializer);
			}

			return serializer;
		}

		public GetFolderRequestSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace) {
			baseSerializer=bpjhc.ppsao(null,xmlNamespace);
		}

		public override void yybsn(XmlWriter writer,prztd value) {
			string name;
			if((name=roqst)!=null) {
				writer.WriteStartElement(fkuaa.qwztb(rzbac),roqst,rzbac);
			}

			baseSerializer.dresv(writer,value);
			// FolderShape comes before FolderIds. A null shape omits the element, and the ids
			// still follow.
			if(value.szxch!=null) {
				folderShapeSerializer=aixhz.wfajx("FolderShape","http://schemas.microsoft.com/exchange/services/2006/messages");
				folderShapeSerializer.yybsn(writer,value.szxch);
			}
			// A null id array omits FolderIds. Each entry is written by the serializer matching
			// its exact type, in array order.
			if(value.tbmfg!=null) {
				writer.WriteStartElement("m","FolderIds","http://schemas.microsoft.com/exchange/services/2006/messages");
				htffo[] folderIds=value.tbmfg;
				foreach(htffo folderId in folderIds) {
					if(folderId.GetType()==typeof(mgxrw)) {
						distinguishedFolderIdSerializer=yswcl.nkoyo("DistinguishedFolderId","http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdSerializer.yybsn(writer,(mgxrw)folderId);
					}
					if(folderId.GetType()==typeof(fuidz)) {
						folderIdSerializer=frcnl.hsxhi("FolderId","http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdSerializer.yybsn(writer,(fuidz)folderId);
					}
				}

				writer.WriteEndElement();
			}

			if(roqst!=null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Leaf serializer: inside its own element it hands the one field to vjliv.inxfp, with no base
	/// part and no child serializers.
	/// </summary>
	internal class SmtpAddressSerializer:fsdzc<wgtwv> {
		public static SmtpAddressSerializer GetInstance(string elementName,string xmlNamespace) {
			var serializer=wdrjs.pbdvx<SmtpAddressSerializer>(xmlNamespace+"/"+elementName);
			if(serializer==null) {
				serializer=new SmtpAddressSerializer(elementName,xmlNamespace);
				wdrjs.qcusm(serializer);
			}

			return serializer;
		}

		public SmtpAddressSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace) {
		}

		public override void yybsn(XmlWriter writer,wgtwv value) {
			string name;
			if((name=roqst)!=null) {
				writer.WriteStartElement(fkuaa.qwztb(rzbac),roqst,rzbac);
			}

			// Nothing is checked before this call, so any null handling is left to vjliv.inxfp.
			vjliv.inxfp(writer,value.ukbhp);
			if(roqst!=null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Leaf serializer built like SmtpAddressSerializer, writing the single field of its value
	/// through vjliv.inxfp inside its own element.
	/// </summary>
	internal class PrimarySmtpAddressSerializer:fsdzc<ekgkz> {
		public static PrimarySmtpAddressSerializer GetInstance(string elementName,string xmlNamespace) {
			var serializer=wdrjs.pbdvx<PrimarySmtpAddressSerializer>(xmlNamespace+"/"+elementName);
			if(serializer==null) {
				serializer=new PrimarySmtpAddressSerializer(elementName,xmlNamespace);
				wdrjs.qcusm(serializer);
			}

			return serializer;
		}

		public PrimarySmtpAddressSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace) {
		}

		public override void yybsn(XmlWriter writer,ekgkz value) {
			string name;
			if((name=roqst)!=null) {
				writer.WriteStartElement(fkuaa.qwztb(rzbac),roqst,rzbac);
			}

			vjliv.inxfp(writer,value.eympp);
			if(roqst!=null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Leaf serializer built like the other three that write a single field through vjliv.inxfp.
	/// </summary>
	internal class SidSerializer:fsdzc<kvmhz> {
		public static SidSerializer GetInstance(string elementName,string xmlNamespace) {
			var serializer=wdrjs.pbdvx<SidSerializer>(xmlNamespace+"/"+elementName);
			if(serializer==null) {
				serializer=new SidSerializer(elementName,xmlNamespace);
				wdrjs.qcusm(serializer);
			}

			return serializer;
		}

		public SidSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace) {
		}

		public override void yybsn(XmlWriter writer,kvmhz value) {
			string name;
			if((name=roqst)!=null) {
				writer.WriteStartElement(fkuaa.qwztb(rzbac),roqst,rzbac);
			}

			vjliv.inxfp(writer,value.ykyfg);
			if(roqst!=null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Leaf serializer built like the other three that write a single field through vjliv.inxfp.
	/// </summary>
	internal class PrincipalNameSerializer:fsdzc<ghbxb> {
		public static PrincipalNameSerializer GetInstance(string elementName,string xmlNamespace) {
			var serializer=wdrjs.pbdvx<PrincipalNameSerializer>(xmlNamespace+"/"+elementName);
			if(serializer==null) {
				serializer=new PrincipalNameSerializer(elementName,xmlNamespace);
				wdrjs.qcusm(serializer);
			}

			return serializer;
		}

		public PrincipalNameSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace) {
		}

		public override void yybsn(XmlWriter writer,ghbxb value) {
			string name;
			if((name=roqst)!=null) {
				writer.WriteStartElement(fkuaa.qwztb(rzbac),roqst,rzbac);
			}

			vjliv.inxfp(writer,value.hzjys);
			if(roqst!=null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a wrapper element around one identity value that may be any of four kinds, picking
	/// the element name from the value's runtime type.
	/// </summary>
	internal class ConnectingSidSerializer:fsdzc<yfdaw> {
		private PrincipalNameSerializer principalNameSerializer;
		private SidSerializer sidSerializer;
		private PrimarySmtpAddressSerializer primarySmtpAddressSerializer;
		private SmtpAddressSerializer smtpAddressSerializer;

		public static ConnectingSidSerializer GetInstance(string elementName,string xmlNamespace) {
			var serializer=wdrjs.pbdvx<ConnectingSidSerializer>(xmlNamespace+"/"+elementName);
			if(serializer==null) {
				serializer=new ConnectingSidSerializer(elementName,xmlNamespace);
				wdrjs.qcusm(serializer);
			}

			return serializer;
		}

		public ConnectingSidSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace) {
		}

		/// <summary>
		/// Unlike the request serializers, this one has no base part. Its element holds at most one
		/// child, chosen from the single field vlmpd.
		/// </summary>
		public override void yybsn(XmlWriter writer,yfdaw value) {
			string name;
			if((name=roqst)!=null) {
				writer.WriteStartElement(fkuaa.qwztb(rzbac),roqst,rzbac);
			}

			// When vlmpd is null, the wrapper is written empty, or nothing is written at all if
			// roqst is also null. For example, a value of runtime type kvmhz produces one child
			// named SID in the types namespace, and the other three checks fail.
			if(value.vlmpd!=null) {
				if(value.vlmpd.GetType()==typeof(ghbxb)) {
					principalNameSerializer=PrincipalNameSerializer.GetInstance("PrincipalName","http://schemas.microsoft.com/exchange/services/2006/types");
					principalNameSerializer.yybsn(writer,(ghbxb)value.vlmpd);
				}
				if(value.vlmpd.GetType()==typeof(kvmhz)) {
					sidSerializer=SidSerializer.GetInstance("SID","http://schemas.microsoft.com/exchange/services/2006/types");
					sidSerializer.yybsn(writer,(kvmhz)value.vlmpd);
				}
				if(value.vlmpd.GetType()==typeof(ekgkz)) {
					primarySmtpAddressSerializer=PrimarySmtpAddressSerializer.GetInstance("PrimarySmtpAddress","http://schemas.microsoft.com/exchange/services/2006/types");
					primarySmtpAddressSerializer.yybsn(writer,(ekgkz)value.vlmpd);
				}
				if(value.vlmpd.GetType()==typeof(wgtwv)) {
					smtpAddressSerializer=SmtpAddressSerializer.GetInstance("SmtpAddress","http://schemas.microsoft.com/exchange/services/2006/types");
					smtpAddressSerializer.yybsn(writer,(wgtwv)value.vlmpd);
				}
			}

			// Closes the wrapper only when the matching start tag was written above.
			if(roqst!=null) {
				writer.WriteEndElement();
			}
		}
	}
}
