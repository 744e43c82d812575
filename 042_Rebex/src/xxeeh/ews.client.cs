namespace xxeeh {
	using System;
	using System.Collections.Generic;
	using System.Xml;

	/// <summary>
	/// A serializer object for the &lt;Changes&gt; element found in &lt;http://schemas.microsoft.com/exchange/services/2006/types:xxeeh&gt;.
	/// </summary>
	internal class SyncFolderHierarchyChangesSerializer : qcrqy<acdyq> {

		private SyncFolderHierarchyCreateOrUpdateSerializer createOrUpdateSerializer;

		private bqzzv deleteSerializer;

        /// <summary>
        /// Gets the cached serializer for the <see cref="acdyq"/> type or creates it.
        /// </summary>
        public static SyncFolderHierarchyChangesSerializer GetSerializer( string elementName ) {
			// Serializers are cached per element name. Look one up first, and create and register
			// a new one only when none exists for this name.
			SyncFolderHierarchyChangesSerializer instance = ishkr.iscur<SyncFolderHierarchyChangesSerializer>( elementName );
			if ( instance == null ) {
				instance = new SyncFolderHierarchyChangesSerializer( elementName );
				ishkr.tznpd( instance );
			}
			return instance;
		}

        /// <summary>
        /// Instance constructor.
        /// </summary>
        public SyncFolderHierarchyChangesSerializer( string elementName ) : base( elementName ) {
		}

        /// <summary>
        /// Deserializes an instance of <see cref="acdyq"/> from a stream.
        /// </summary>
        /// <param name="reader">An <see cref="XmlReader" /> from which the object is deserialized.</param>
        /// <param name="instance">An instance of <see cref="acdyq"/>.</param>
        public override void mtkvd( XmlReader reader, acdyq instance ) {
			
			bool skipStart = gzoxv( reader );
			if( skipStart )
				mpjoc( reader ); // Move ahead.

			// Existing items are copied in first, so parsing into an instance that already holds
			// changes appends to them rather than replacing them.
			List<object> itemsList = (instance.dvtig == null) ? new List<object>() : new List<object>(instance.dvtig);
			// This list runs in parallel with itemsList: entry i records whether item i came from
			// Create, Update or Delete. Both lists must grow together in every case, or the
			// indexes stop lining up.
			List<rnahe> choiceIndexList = (instance.lghaq == null) ? new List<rnahe>() : new List<rnahe>(instance.lghaq);
			do {

				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute ) {
					switch ( reader.LocalName ) {
						// Element "Create" is found -> repeatedly invoke the globally declared serializer on it.
						case "Create":
							// Create and Update share one serializer type but are fetched under
							// their own element names, so each gets its own cached instance.
							createOrUpdateSerializer = SyncFolderHierarchyCreateOrUpdateSerializer.GetSerializer( "Create" );
							// ReadSubtree limits the nested serializer to this one element, so it
							// cannot read past the element's end into the sibling changes.
							itemsList.Add( createOrUpdateSerializer.psqsz( reader.ReadSubtree() ) );
							jkkwj(reader, "Create");
													// The tag is added only after the item has been
													// parsed and added, which keeps the index pairing
													// intact.
													choiceIndexList.Add(rnahe.ibfta);
							break;
						// Element "Update" is found -> repeatedly invoke the globally declared serializer on it.
						case "Update":
							createOrUpdateSerializer = SyncFolderHierarchyCreateOrUpdateSerializer.GetSerializer( "Update" );
							itemsList.Add( createOrUpdateSerializer.psqsz( reader.ReadSubtree() ) );
							jkkwj(reader, "Update");
													choiceIndexList.Add(rnahe.wsfid);
							break;
						// Element "Delete" is found -> repeatedly invoke the globally declared serializer on it.
						case "Delete":
							deleteSerializer = bqzzv.nohwf( "Delete" );
							itemsList.Add( deleteSerializer.psqsz( reader.ReadSubtree() ) );
							jkkwj(reader, "Delete");
													choiceIndexList.Add(rnahe.fljlu);
							break;
					}
				}

				if ( nkzhl ) {
					mpjoc( reader ); // Move ahead.
				}

			} while ( tlkha( reader ) );
			// An input with no Create, Update or Delete elements still leaves empty arrays here,
			// never null.
			instance.dvtig = itemsList.ToArray();
			instance.lghaq = choiceIndexList.ToArray();
			
		}

	}

	/// <summary>
	/// A serializer object for the &lt;SyncFolderHierarchyCreateOrUpdateType&gt; element found in &lt;http://schemas.microsoft.com/exchange/services/2006/types:xxeeh&gt;.
	/// </summary>
	internal class SyncFolderHierarchyCreateOrUpdateSerializer : qcrqy<mmrcb> {

		private hiwmw tasksFolderSerializer;

		private oaokf contactsFolderSerializer;

		private ckvbb searchFolderSerializer;

		private qatqh folderSerializer;

		private CalendarFolderSerializer calendarFolderSerializer;

        /// <summary>
        /// Gets the cached serializer for the <see cref="mmrcb"/> type or creates it.
        /// </summary>
        public static SyncFolderHierarchyCreateOrUpdateSerializer GetSerializer( string elementName ) {
			// Cached per element name, like the other serializers in this file.
			SyncFolderHierarchyCreateOrUpdateSerializer instance = ishkr.iscur<SyncFolderHierarchyCreateOrUpdateSerializer>( elementName );
			if ( instance == null ) {
				instance = new SyncFolderHierarchyCreateOrUpdateSerializer( elementName );
				ishkr.tznpd( instance );
			}
			return instance;
		}

        /// <summary>
        /// Instance constructor.
        /// </summary>
        public SyncFolderHierarchyCreateOrUpdateSerializer( string elementName ) : base( elementName ) {
		}

        /// <summary>
        /// Deserializes an instance of <see cref="mmrcb"/> from a stream.
        /// </summary>
        /// <param name="reader">An <see cref="XmlReader" /> from which the object is deserialized.</param>
        /// <param name="instance">An instance of <see cref="mmrcb"/>.</param>
        public override void mtkvd( XmlReader reader, mmrcb instance ) {
			
			bool skipStart = gzoxv( reader );
			if( skipStart )
				mpjoc( reader ); // Move ahead.

			do {
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute ) {
					switch ( reader.LocalName ) {
						case "TasksFolder":
							tasksFolderSerializer = hiwmw.vhtmi( "TasksFolder" );
							// Every folder kind is stored in the same field, tfufa. If several
							// folder elements appear, the last one read wins.
							instance.tfufa = tasksFolderSerializer.psqsz( reader.ReadSubtree() );
							jkkwj(reader, "TasksFolder");
							break;
						case "ContactsFolder":
							contactsFolderSerializer = oaokf.psnsh( "ContactsFolder" );
							instance.tfufa = contactsFolderSerializer.psqsz( reader.ReadSubtree() );
							jkkwj(reader, "ContactsFolder");
							break;
						case "SearchFolder":
							searchFolderSerializer = ckvbb.bvprq( "SearchFolder" );
							instance.tfufa = searchFolderSerializer.psqsz( reader.ReadSubtree() );
							jkkwj(reader, "SearchFolder");
							break;
						case "Folder":
							folderSerializer = qatqh.zhwjo( "Folder" );
							instance.tfufa = folderSerializer.psqsz( reader.ReadSubtree() );
							jkkwj(reader, "Folder");
							break;
						case "CalendarFolder":
							calendarFolderSerializer = CalendarFolderSerializer.GetSerializer( "CalendarFolder" );
							instance.tfufa = calendarFolderSerializer.psqsz( reader.ReadSubtree() );
							jkkwj(reader, "CalendarFolder");
							break;
					}
				}

				if ( nkzhl )
					mpjoc( reader ); // Move ahead.

			} while ( tlkha( reader ) );
			
		}

	}

	/// <summary>
	/// A serializer object for the &lt;BaseFolderType&gt; element found in &lt;http://schemas.microsoft.com/exchange/services/2006/types:xxeeh&gt;.
	/// </summary>
	internal class BaseFolderSerializer : avfhc {

		private alszd folderIdSerializer;

		private ponof extendedPropertySerializer;

		private ocqsy managedFolderInformationSerializer;

		private mhrhi effectiveRightsSerializer;

		private tzxsz retentionTagSerializer;

        /// <summary>
        /// Gets the cached serializer for the <see cref="aqimh"/> type or creates it.
        /// </summary>
        public static BaseFolderSerializer GetSerializer( string elementName ) {
			BaseFolderSerializer instance = ishkr.iscur<BaseFolderSerializer>( elementName );
			if ( instance == null ) {
				instance = new BaseFolderSerializer( elementName );
				ishkr.tznpd( instance );
			}
			return instance;
		}

        /// <summary>
        /// Instance constructor.
        /// </summary>
        public BaseFolderSerializer( string elementName ) : base( elementName ) {
		}

        /// <summary>
        /// Reads the elements shared by all folder types into <paramref name="instance"/>.
        /// </summary>
        public void DeserializeBaseFolder(XmlReader reader, aqimh instance) {
			bool skipStart = gzoxv(reader);
			if (skipStart)
				mpjoc(reader); // Move ahead.

			// Extended properties already on the instance are kept, and new ones are appended
			// after them.
			List<npofo> extendedPropertyList = (instance.dynkk == null) ? new List<npofo>() : new List<npofo>(instance.dynkk);

			// Now read the nested elements.
			do {
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute ) {
					switch ( reader.LocalName ) {
						case "FolderId":
							folderIdSerializer = alszd.jozcq( "FolderId" );
							instance.ydwks = folderIdSerializer.psqsz( reader.ReadSubtree() );
							jkkwj(reader, "FolderId");
							break;
						// The FolderId serializer is reused for ParentFolderId but is fetched
						// under the parent's element name. The result goes to a different field.
						case "ParentFolderId":
							folderIdSerializer = alszd.jozcq( "ParentFolderId" );
							instance.ipmet = folderIdSerializer.psqsz( reader.ReadSubtree() );
							jkkwj(reader, "ParentFolderId");
							break;
						case "FolderClass":
							// An empty element leaves the field untouched. Elements with a flag
							// field set that flag only when a value was actually read.
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								instance.orxqv = value;
							}
							break;
						case "DisplayName":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								instance.boihx = value;
							}
							break;
						case "TotalCount":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								// Convert.ToInt32 throws FormatException for non-numeric text and
								// OverflowException for values outside the Int32 range. Neither is
								// caught here.
								instance.azlby = Convert.ToInt32(value);
								// This flag marks TotalCount as present, so a real zero can be
								// told apart from an absent element.
								instance.obkgr = true;
							}
							break;
						case "ChildFolderCount":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								// Same parse rules as TotalCount. The flag below marks the count
								// as present.
								instance.gwdsf = Convert.ToInt32(value);
								instance.iedfi = true;
							}
							break;
						case "ExtendedProperty":
							extendedPropertySerializer = ponof.actdn( "ExtendedProperty" );
							extendedPropertyList.Add( extendedPropertySerializer.psqsz( reader.ReadSubtree() ) );
							jkkwj(reader, "ExtendedProperty");
							break;
						case "ManagedFolderInformation":
							managedFolderInformationSerializer = ocqsy.efmel( "ManagedFolderInformation" );
							instance.fwygh = managedFolderInformationSerializer.psqsz( reader.ReadSubtree() );
							jkkwj(reader, "ManagedFolderInformation");
							break;
						case "EffectiveRights":
							effectiveRightsSerializer = mhrhi.qgnsi( "EffectiveRights" );
							instance.jzdxd = effectiveRightsSerializer.psqsz( reader.ReadSubtree() );
							jkkwj(reader, "EffectiveRights");
							break;
						case "DistinguishedFolderId":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								// The flag is set only after the conversion returns. If the
								// conversion throws, the flag stays unset.
								instance.clgxn = fjtii.nuxae(value);
								instance.ynatt = true;
							}
							break;
						// One retention tag serializer handles both PolicyTag and ArchiveTag. The
						// element name passed in decides which cached instance is used.
						case "PolicyTag":
							retentionTagSerializer = tzxsz.izmrp( "PolicyTag" );
							instance.pbhup = retentionTagSerializer.psqsz( reader.ReadSubtree() );
							jkkwj(reader, "PolicyTag");
							break;
						case "ArchiveTag":
							retentionTagSerializer = tzxsz.izmrp( "ArchiveTag" );
							instance.nygen = retentionTagSerializer.psqsz( reader.ReadSubtree() );
							jkkwj(reader, "ArchiveTag");
							break;
					}
				}

				if ( nkzhl )
					mpjoc( reader ); // Move ahead.

			} while ( tlkha( reader ) );
			// This always assigns an array, even an empty one, so the field is non-null after
			// parsing.
			instance.dynkk = extendedPropertyList.ToArray();
			
		}

	}

	/// <summary>
	/// A serializer object for the &lt;CalendarFolderType&gt; element found in &lt;http://schemas.microsoft.com/exchange/services/2006/types:xxeeh&gt;.
	/// </summary>
	internal class CalendarFolderSerializer : qcrqy<nvmir> {

		private BaseFolderSerializer baseFolderSerializer;

		private CalendarPermissionSetSerializer permissionSetSerializer;

        /// <summary>
        /// Gets the cached serializer for the <see cref="nvmir"/> type or creates it.
        /// </summary>
        public static CalendarFolderSerializer GetSerializer( string elementName ) {
			CalendarFolderSerializer instance = ishkr.iscur<CalendarFolderSerializer>( elementName );
			if ( instance == null ) {
				instance = new CalendarFolderSerializer( elementName );
				ishkr.tznpd( instance );
			}
			return instance;
		}

        /// <summary>
        /// Instance constructor.
        /// </summary>
        public CalendarFolderSerializer( string elementName) : base( elementName ) {
			// The base serializer is obtained with a null element name. It handles only the
			// elements the calendar cases do not match.
			baseFolderSerializer = BaseFolderSerializer.GetSerializer(null);
		}

        /// <summary>
        /// Deserializes an instance of <see cref="nvmir"/> from a stream.
        /// </summary>
        /// <param name="reader">An <see cref="XmlReader" /> from which the object is deserialized.</param>
        /// <param name="instance">An instance of <see cref="nvmir"/>.</param>
        public override void mtkvd( XmlReader reader, nvmir instance ) {
			
			bool skipStart = gzoxv( reader );
			if( skipStart )
				mpjoc( reader ); // Move ahead.

			do {
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute ) {
					switch ( reader.LocalName ) {
						// Calendar-specific elements are matched before the default branch, so
						// they never reach the base folder reader.
						case "SharingEffectiveRights":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								// The presence flag is set only when the element has content.
								instance.smfnj = qqggj.jwsnc(value);
								instance.etptp = true;
							}
							break;
						case "PermissionSet":
							permissionSetSerializer = CalendarPermissionSetSerializer.GetSerializer( "PermissionSet" );
							instance.rkqja = permissionSetSerializer.psqsz( reader.ReadSubtree() );
							jkkwj(reader, "PermissionSet");
							break;
						default:
							// Every element not named above is handed to the shared folder reader.
							// That covers FolderId, DisplayName, counts and the other common
							// fields.
							baseFolderSerializer.DeserializeBaseFolder(reader, instance );
							break;
					}
				}

				if ( nkzhl )
					mpjoc( reader ); // Move ahead.

			} while ( tlkha( reader ) );
			
		}

	}

	/// <summary>
	/// A serializer object for the &lt;CalendarPermissionSetType&gt; element found in &lt;http://schemas.microsoft.com/exchange/services/2006/types:xxeeh&gt;.
	/// </summary>
	internal class CalendarPermissionSetSerializer : qcrqy<wdcrv> {

		private CalendarPermissionSerializer calendarPermissionSerializer;

        /// <summary>
        /// Gets the cached serializer for the <see cref="wdcrv"/> type or creates it.
        /// </summary>
        public static CalendarPermissionSetSerializer GetSerializer( string elementName ) {
			CalendarPermissionSetSerializer instance = ishkr.iscur<CalendarPermissionSetSerializer>( elementName );
			if ( instance == null ) {
				instance = new CalendarPermissionSetSerializer( elementName );
				ishkr.tznpd( instance );
			}
			return instance;
		}

        /// <summary>
        /// Instance constructor.
        /// </summary>
        public CalendarPermissionSetSerializer( string elementName ) : base( elementName ) {
		}

        /// <summary>
        /// Deserializes an instance of <see cref="wdcrv"/> from a stream.
        /// </summary>
        /// <param name="reader">An <see cref="XmlReader" /> from which the object is deserialized.</param>
        /// <param name="instance">An instance of <see cref="wdcrv"/>.</param>
        public override void mtkvd( XmlReader reader, wdcrv instance ) {
			
			bool skipStart = gzoxv( reader );
			if( skipStart )
				mpjoc( reader ); // Move ahead.

			do {
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute ) {
					switch ( reader.LocalName ) {
						case "CalendarPermissions":
							// A fresh list is built on each CalendarPermissions element. A second
							// such element replaces the earlier array rather than adding to it,
							// unlike extended properties.
							List<terim> calendarPermissionList = new List<terim>();
							// The subtree reader bounds the loop to the CalendarPermissions
							// element, so the loop ends at its closing tag.
							XmlReader permissionReader = reader.ReadSubtree();
							while ( qrwkp( permissionReader ) ) {
								switch ( reader.NodeType ) {
									case XmlNodeType.Element:
										switch ( permissionReader.LocalName ) {
											case "CalendarPermission":
												// Each permission is parsed from its own subtree, so
												// one entry cannot consume the next.
												calendarPermissionSerializer = CalendarPermissionSerializer.GetSerializer( "CalendarPermission" );
												calendarPermissionList.Add( calendarPermissionSerializer.psqsz( permissionReader.ReadSubtree() ) );
												jkkwj(reader, "CalendarPermission");
												break;
										}
										break;
								}
								mpjoc( permissionReader );
							}
							// If there are no CalendarPermission children, the result is an empty
							// array, not null.
							instance.ivcjt = calendarPermissionList.ToArray();
							break;
						case "UnknownEntries":
							// Like the permission list, this is rebuilt for each UnknownEntries
							// element and replaces any earlier array.
							List<string> unknownEntryList = new List<string>();
							XmlReader entryReader = reader.ReadSubtree();
							while ( qrwkp( entryReader ) ) {
								switch ( reader.NodeType ) {
									case XmlNodeType.Element:
										switch ( entryReader.LocalName ) {
											case "UnknownEntry":
											// Steps onto the entry's text node so that Value
											// returns the entry text rather than the element's
											// empty value.
											entryReader.Read();
											string item = entryReader.Value;
											unknownEntryList.Add(item);
											break;
										}
										break;
								}
								mpjoc( entryReader );
							}
							// An UnknownEntries element with no entries yields an empty array.
							instance.pujot = unknownEntryList.ToArray();
							break;
					}
				}

				if ( nkzhl )
					mpjoc( reader ); // Move ahead.

			} while ( tlkha( reader ) );
			
		}

	}

	/// <summary>
	/// A serializer object for the &lt;BasePermissionType&gt; element found in &lt;http://schemas.microsoft.com/exchange/services/2006/types:xxeeh&gt;.
	/// </summary>
	internal class BasePermissionSerializer : avfhc {

		private aipjc userIdSerializer;

        /// <summary>
        /// Gets the cached serializer for the <see cref="qarje"/> type or creates it.
        /// </summary>
        public static BasePermissionSerializer GetSerializer( string elementName ) {
			// Permission serializers share this base instance, registered under a null element
			// name by their constructors.
			BasePermissionSerializer instance = ishkr.iscur<BasePermissionSerializer>( elementName );
			if ( instance == null ) {
				instance = new BasePermissionSerializer( elementName );
				ishkr.tznpd( instance );
			}
			return instance;
		}

        /// <summary>
        /// Instance constructor.
        /// </summary>
        public BasePermissionSerializer( string elementName) : base( elementName ) {
		}

        /// <summary>
        /// Reads the elements shared by all permission types into <paramref name="instance"/>.
        /// </summary>
        public void DeserializeBasePermission(XmlReader reader, qarje instance) {
			bool skipStart = gzoxv(reader);
			if (skipStart)
				mpjoc(reader); // Move ahead.

			// Now read the nested elements.
			do {
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute ) {
					switch ( reader.LocalName ) {
						case "UserId":
							userIdSerializer = aipjc.yqmdo( "UserId" );
							// The user id is parsed from its own subtree, bounded like the other
							// nested objects.
							instance.czcto = userIdSerializer.psqsz( reader.ReadSubtree() );
							jkkwj(reader, "UserId");
							break;
						case "CanCreateItems":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts only "True" or "False", in any letter
								// case and with surrounding spaces trimmed. XML-style "1" or "0"
								// throws FormatException. The same rule applies to every boolean
								// below.
								instance.lugnp = Convert.ToBoolean(value);
								// The flag records that CanCreateItems was present, so an explicit
								// false differs from absence.
								instance.mllng = true;
							}
							break;
						case "CanCreateSubFolders":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								instance.awcjh = Convert.ToBoolean(value);
								instance.wxlze = true;
							}
							break;
						case "IsFolderOwner":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								instance.xtfmu = Convert.ToBoolean(value);
								instance.wiald = true;
							}
							break;
						case "IsFolderVisible":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								instance.ipcuf = Convert.ToBoolean(value);
								instance.cbhqn = true;
							}
							break;
						case "IsFolderContact":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								instance.gwqjm = Convert.ToBoolean(value);
								instance.pordm = true;
							}
							break;
						case "EditItems":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								// EditItems and DeleteItems use the same converter. Each has its
								// own presence flag, set only when text was read.
								instance.ldooc = myeng.jndxj(value);
								instance.xghwv = true;
							}
							break;
						case "DeleteItems":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								instance.zjwzh = myeng.jndxj(value);
								instance.nmiqa = true;
							}
							break;
					}
				}

				if ( nkzhl )
					mpjoc( reader ); // Move ahead.

			} while ( tlkha( reader ) );
			
		}

	}

	/// <summary>
	/// A serializer object for the &lt;CalendarPermissionType&gt; element found in &lt;http://schemas.microsoft.com/exchange/services/2006/types:xxeeh&gt;.
	/// </summary>
	internal class CalendarPermissionSerializer : qcrqy<terim> {

		private BasePermissionSerializer basePermissionSerializer;

        /// <summary>
        /// Gets the cached serializer for the <see cref="terim"/> type or creates it.
        /// </summary>
        public static CalendarPermissionSerializer GetSerializer( string elementName ) {
			CalendarPermissionSerializer instance = ishkr.iscur<CalendarPermissionSerializer>( elementName );
			if ( instance == null ) {
				instance = new CalendarPermissionSerializer( elementName );
				ishkr.tznpd( instance );
			}
			return instance;
		}

        /// <summary>
        /// Instance constructor.
        /// </summary>
        public CalendarPermissionSerializer( string elementName) : base( elementName ) {
			// A null element name is used here, matching the calendar folder serializer's use of
			// its base reader.
			basePermissionSerializer = BasePermissionSerializer.GetSerializer(null);
		}

        /// <summary>
        /// Deserializes an instance of <see cref="terim"/> from a stream.
        /// </summary>
        /// <param name="reader">An <see cref="XmlReader" /> from which the object is deserialized.</param>
        /// <param name="instance">An instance of <see cref="terim"/>.</param>
        public override void mtkvd( XmlReader reader, terim instance ) {
			
			bool skipStart = gzoxv( reader );
			if( skipStart )
				mpjoc( reader ); // Move ahead.

			do {
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute ) {
					switch ( reader.LocalName ) {
						// ReadItems is handled here, not in the base reader, because calendar and
						// plain permissions convert it with different converters.
						case "ReadItems":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								instance.dkfnk = qqggj.jwsnc(value);
								instance.lqelt = true;
							}
							break;
						case "CalendarPermissionLevel":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								// Unlike ReadItems, no presence flag is set for the permission
								// level. Only the value field changes.
								instance.gssqm = qsvcx.kayqu(value);
							}
							break;
						default:
							// Any other element, such as UserId, the Can* and IsFolder* flags,
							// EditItems or DeleteItems, goes to the shared permission reader.
							basePermissionSerializer.DeserializeBasePermission(reader, instance );
							break;
					}
				}

				if ( nkzhl )
					mpjoc( reader ); // Move ahead.

			} while ( tlkha( reader ) );
			
		}

	}

	/// <summary>
	/// A serializer object for the &lt;PermissionType&gt; element found in &lt;http://schemas.microsoft.com/exchange/services/2006/types:xxeeh&gt;.
	/// </summary>
	internal class PermissionSerializer : qcrqy<cjdzu> {

		private BasePermissionSerializer basePermissionSerializer;

        /// <summary>
        /// Gets the cached serializer for the <see cref="cjdzu"/> type or creates it.
        /// </summary>
        public static PermissionSerializer GetSerializer( string elementName ) {
			PermissionSerializer instance = ishkr.iscur<PermissionSerializer>( elementName );
			if ( instance == null ) {
				instance = new PermissionSerializer( elementName );
				ishkr.tznpd( instance );
			}
			return instance;
		}

        /// <summary>
        /// Instance constructor.
        /// </summary>
        public PermissionSerializer( string elementName) : base( elementName ) {
			// Shares the null-named base permission serializer with the calendar permission
			// serializer.
			basePermissionSerializer = BasePermissionSerializer.GetSerializer(null);
		}

        /// <summary>
        /// Deserializes an instance of <see cref="cjdzu"/> from a stream.
        /// </summary>
        /// <param name="reader">An <see cref="XmlReader" /> from which the object is deserialized.</param>
        /// <param name="instance">An instance of <see cref="cjdzu"/>.</param>
        public override void mtkvd( XmlReader reader, cjdzu instance ) {
			
			bool skipStart = gzoxv( reader );
			if( skipStart )
				mpjoc( reader ); // Move ahead.

			do {
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute ) {
					switch ( reader.LocalName ) {
						case "ReadItems":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								// ReadItems goes through a different converter than the calendar
								// variant. Its presence flag is set only when text was read.
								instance.vepvo = nqepk.imrui(value);
								instance.dlyom = true;
							}
							break;
						case "PermissionLevel":
							if ( !reader.IsEmptyElement ) {
								reader.Read();
								string value = reader.Value;
								// As with the calendar level, no presence flag accompanies the
								// permission level.
								instance.avevi = vzsqx.ltjoq(value);
							}
							break;
						default:
							// Elements not matched above fall through to the shared permission
							// fields.
							basePermissionSerializer.DeserializeBasePermission(reader, instance );
							break;
					}
				}

				if ( nkzhl )
					mpjoc( reader ); // Move ahead.

			} while ( tlkha( reader ) );
			
		}

	}

}
