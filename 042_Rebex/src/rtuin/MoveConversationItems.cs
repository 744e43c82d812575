/*
 * Reads EWS XML into objects. Each class derives from dlzjm<T> for one target type and overrides
 * pnnag, which walks the reader's nodes, matches local names and copies text into fields of the
 * argument. Instances come from a static method that looks a serializer up by name in tjugs and,
 * when none is found, constructs one and registers it there. Scalar elements are read by stepping
 * onto their text with Read, nested elements are handed to another serializer's wfwje over
 * ReadSubtree and then bhzob is called with the element name, and list elements are gathered into
 * arrays. Every pnnag follows the same order: lbfyj, an optional kauyc, then a do-while loop
 * driven by xjgse, with kauyc called whenever tmjpg is true.
 */
using System;
using System.Collections.Generic;
using System.Xml;


/// <summary>
/// Contains classes for serialization of EWS elements. 
/// </summary>
/// <exclude/>
namespace rtuin {
	/// <summary>
	/// Fills an rgzdc with two booleans and a body-type value, each paired with a presence flag,
	/// plus an array of field URIs taken from AdditionalProperties.
	/// </summary>
	internal class sprod : dlzjm<rgzdc> {
		
		/// <summary>
		/// indexedFieldSerializer, extendedFieldSerializer and fieldSerializer are fetched anew
		/// through their factories each time the matching child is met, so they keep only the last
		/// instance used.
		/// </summary>
		private sfnzw indexedFieldSerializer;
		
		private bbsnc pathSerializer;
		
		private nchzf extendedFieldSerializer;
		
		private yhupq fieldSerializer;
		
		/// <summary>
		/// Creates serializer connected with specified type. Provides  utilization of serializer for derived types.
		/// </summary>
		public static  sprod ebtyb( string name ) {
			 // Looks the name up first; only when dcvcu returns null is a new instance built,
			 // passed to tjugs.bxkbt and returned.
			 sprod serializer = tjugs.dcvcu<sprod>( name );
			if ( serializer != null ) {
				return serializer;
			}
			serializer = new  sprod( name );
			tjugs.bxkbt(serializer);
			return serializer;
		}
		
		public sprod( string elementName ) : 
				base(elementName) {
		}
		
		/// <summary>
		/// Trims first, so " 1 " counts as true; "0" short-circuits to false before
		/// Convert.ToBoolean is reached, any other text such as "yes" or "" makes Convert.ToBoolean
		/// throw FormatException, and a null value fails at Trim.
		/// </summary>
		private static bool ParseBoolean( string value ) {
			string text = value.Trim();
			return text == "1" || (text != "0" && Convert.ToBoolean(text));
		}
		
		public override void pnnag( XmlReader reader , rgzdc arg ) {
			// The result of lbfyj decides whether kauyc is called on the reader before the first
			// node is examined.
			bool advanceReader = this.lbfyj(reader);
			if ( advanceReader ) {
				this.kauyc(reader);
			}
			do {
				// Only element and attribute nodes are matched by LocalName; other node kinds, and
				// names not listed below, pass straight on to the tmjpg check.
				if (((reader.NodeType == XmlNodeType.Element) 
							|| (reader.NodeType == XmlNodeType.Attribute))) {
					switch (reader.LocalName) {
						case "IncludeMimeContent":
							// An empty element such as <IncludeMimeContent/> is skipped, leaving
							// both docnd and rhanj unchanged.
							if ((reader.IsEmptyElement == false)) {
								// Read steps onto the child text node, whose Value is the raw
								// text; for <IncludeMimeContent></IncludeMimeContent> it lands on
								// the end tag and Value is the empty string.
								reader.Read();
								string includeMimeContentValue = reader.Value;
								// ParseBoolean accepts "1" or "0", and "True" or "False" ignoring
								// case and surrounding white space.
								arg.docnd = ParseBoolean(includeMimeContentValue);
								// rhanj records that the element was present, which separates an
								// explicit false in docnd from an absent element.
								arg.rhanj = true;
							}
							break;
						case "BodyType":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string bodyTypeValue = reader.Value;
								// The text is converted by yfzbo.zommn; mhdxv is set only after
								// that call returns.
								arg.azdqs = yfzbo.zommn(bodyTypeValue);
								arg.mhdxv = true;
							}
							break;
						case "FilterHtmlContent":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string filterHtmlContentValue = reader.Value;
								// Follows the same rules as IncludeMimeContent, with deyly as the
								// presence flag.
								arg.gmiif = ParseBoolean(filterHtmlContentValue);
								arg.deyly = true;
							}
							break;
						case "AdditionalProperties":
							// ReadSubtree gives a reader limited to AdditionalProperties and its
							// descendants; each recognised child is decoded into a siowr and kept
							// in document order.
							XmlReader additionalPropertiesSubreader = reader.ReadSubtree();
							List<siowr> additionalPropertiesList = new List<siowr>();
							while ((this.rzhry(additionalPropertiesSubreader) == true)) {
								if ((reader.NodeType == XmlNodeType.Element)) {
									switch (additionalPropertiesSubreader.LocalName) {
										case "IndexedFieldURI":
											// Each of the three URI kinds is decoded by its own
											// serializer over a subtree of the child, and the
											// result is cast to siowr, which throws
											// InvalidCastException if wfwje returns another type.
											this.indexedFieldSerializer = sfnzw.ollir("IndexedFieldURI");
											additionalPropertiesList.Add(((siowr)(this.indexedFieldSerializer.wfwje(additionalPropertiesSubreader.ReadSubtree()))));
											this.bhzob(reader, "IndexedFieldURI");
											break;
										case "ExtendedFieldURI":
											this.extendedFieldSerializer = nchzf.hdegz("ExtendedFieldURI");
											additionalPropertiesList.Add(((siowr)(this.extendedFieldSerializer.wfwje(additionalPropertiesSubreader.ReadSubtree()))));
											this.bhzob(reader, "ExtendedFieldURI");
											break;
										case "FieldURI":
											this.fieldSerializer = yhupq.qwtph("FieldURI");
											additionalPropertiesList.Add(((siowr)(this.fieldSerializer.wfwje(additionalPropertiesSubreader.ReadSubtree()))));
											this.bhzob(reader, "FieldURI");
											break;
									}
								}
								// kauyc is called on the subreader after every child, matched or
								// not, before rzhry is consulted again.
								this.kauyc(additionalPropertiesSubreader);
							}
							// An AdditionalProperties element with no matching children yields an
							// empty array, not null, and any earlier fcqak array is replaced.
							arg.fcqak = additionalPropertiesList.ToArray();
							break;
					}
				}
				// kauyc runs only when tmjpg is true; the loop then repeats while xjgse returns
				// true.
				if ((this.tmjpg == true)) {
					this.kauyc(reader);
				}
			} while (this.xjgse(reader));
		}
	}
	
	/// <summary>
	/// Fills a jeuuv with directory details; strings are copied as read, and only GroupType passes
	/// through a converter and gets a presence flag.
	/// </summary>
	internal class nmkgu : dlzjm<jeuuv> {
		
		/// <summary>
		/// Creates serializer connected with specified type. Provides  utilization of serializer for derived types.
		/// </summary>
		public static  nmkgu lpfvj( string name ) {
			 // Same lookup-then-register sequence as the other factories: an existing instance for
			 // the name wins, otherwise a new one is registered.
			 nmkgu serializer = tjugs.dcvcu<nmkgu>( name );
			if ( serializer != null ) {
				return serializer;
			}
			serializer = new  nmkgu( name );
			tjugs.bxkbt(serializer);
			return serializer;
		}
		
		public nmkgu( string elementName ) : 
				base(elementName) {
		}
		
		public override void pnnag( XmlReader reader , jeuuv arg ) {
			bool advanceReader = this.lbfyj(reader);
			if ( advanceReader ) {
				this.kauyc(reader);
			}
			do {
				if (((reader.NodeType == XmlNodeType.Element) 
							|| (reader.NodeType == XmlNodeType.Attribute))) {
					switch (reader.LocalName) {
						case "MailboxType":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string mailboxTypeValue = reader.Value;
								// String values are stored verbatim, with no trimming and no
								// presence flag, so an absent element leaves the field untouched
								// while <MailboxType></MailboxType> stores the empty string.
								arg.ehkvq = mailboxTypeValue;
							}
							break;
						case "Alias":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string aliasValue = reader.Value;
								arg.evoau = aliasValue;
							}
							break;
						case "DisplayName":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string displayNameValue = reader.Value;
								arg.kkyyq = displayNameValue;
							}
							break;
						case "SmtpAddress":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string smtpAddressValue = reader.Value;
								arg.lbaim = smtpAddressValue;
							}
							break;
						case "GroupType":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string groupTypeValue = reader.Value;
								// qsolm.otkqi converts the text; zusdf is set only after it
								// returns, so a conversion that throws leaves the flag unset.
								arg.shdvh = qsolm.otkqi(groupTypeValue);
								arg.zusdf = true;
							}
							break;
						case "Description":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string descriptionValue = reader.Value;
								arg.bolhq = descriptionValue;
							}
							break;
						case "Photo":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string photoValue = reader.Value;
								arg.nfsuy = photoValue;
							}
							break;
						case "SharePointUrl":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string sharePointUrlValue = reader.Value;
								arg.dgsfu = sharePointUrlValue;
							}
							break;
						case "InboxUrl":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string inboxUrlValue = reader.Value;
								arg.blaki = inboxUrlValue;
							}
							break;
						case "CalendarUrl":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string calendarUrlValue = reader.Value;
								arg.jhhzn = calendarUrlValue;
							}
							break;
						case "DomainController":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string domainControllerValue = reader.Value;
								arg.wmhxg = domainControllerValue;
							}
							break;
					}
				}
				if ((this.tmjpg == true)) {
					this.kauyc(reader);
				}
			} while (this.xjgse(reader));
		}
	}
	
	/// <summary>
	/// Reads only ExternalDirectoryObjectId and LegacyDn into an ilskw; qwymy and egqax hand every
	/// element or attribute node to an instance of this class.
	/// </summary>
	internal class bjkcg : dlzjm<ilskw> {
		
		/// <summary>
		/// Creates serializer connected with specified type. Provides  utilization of serializer for derived types.
		/// </summary>
		public static  bjkcg oeuta( string name ) {
			 bjkcg serializer = tjugs.dcvcu<bjkcg>( name );
			if ( serializer != null ) {
				return serializer;
			}
			serializer = new  bjkcg( name );
			tjugs.bxkbt(serializer);
			return serializer;
		}
		
		public bjkcg( string elementName ) : 
				base(elementName) {
		}
		
		public override void pnnag( XmlReader reader , ilskw arg ) {
			bool advanceReader = this.lbfyj(reader);
			if ( advanceReader ) {
				this.kauyc(reader);
			}
			do {
				if (((reader.NodeType == XmlNodeType.Element) 
							|| (reader.NodeType == XmlNodeType.Attribute))) {
					switch (reader.LocalName) {
						case "ExternalDirectoryObjectId":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string externalDirectoryObjectIdValue = reader.Value;
								// Stored as read; an empty element leaves wzhxm unchanged.
								arg.wzhxm = externalDirectoryObjectIdValue;
							}
							break;
						case "LegacyDn":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string legacyDnValue = reader.Value;
								arg.kmibu = legacyDnValue;
							}
							break;
					}
				}
				if ((this.tmjpg == true)) {
					this.kauyc(reader);
				}
			} while (this.xjgse(reader));
		}
	}
	
	/// <summary>
	/// Reads a dllrn by passing each element or attribute node to a bjkcg, so the dllrn is handled
	/// as an ilskw and only ExternalDirectoryObjectId and LegacyDn are filled.
	/// </summary>
	internal class qwymy : dlzjm<dllrn> {
		
		private bjkcg principalSerializer;
		
		/// <summary>
		/// Creates serializer connected with specified type. Provides  utilization of serializer for derived types.
		/// </summary>
		public static  qwymy yvoin( string name ) {
			 qwymy serializer = tjugs.dcvcu<qwymy>( name );
			if ( serializer != null ) {
				return serializer;
			}
			serializer = new  qwymy( name );
			tjugs.bxkbt(serializer);
			return serializer;
		}
		
		public qwymy( string elementName ) : 
				base(elementName) {
			// The bjkcg is fetched once, with a null name, in the constructor and reused by every
			// call to pnnag.
			this.principalSerializer = bjkcg.oeuta(null);
		}
		
		public override void pnnag( XmlReader reader , dllrn arg ) {
			bool advanceReader = this.lbfyj(reader);
			if ( advanceReader ) {
				this.kauyc(reader);
			}
			do {
				if (((reader.NodeType == XmlNodeType.Element) 
							|| (reader.NodeType == XmlNodeType.Attribute))) {
					// The inner pnnag receives the same reader on the current node and runs its
					// own lbfyj and xjgse sequence from there.
					this.principalSerializer.pnnag(reader, arg);
				}
				if ( this.tmjpg ) {
					this.kauyc(reader);
				}
			} while ( this.xjgse(reader) );
		}
	}
	
	/// <summary>
	/// Applies the same delegation as qwymy to a fastv argument: each element or attribute node
	/// goes to a bjkcg obtained with a null name.
	/// </summary>
	internal class egqax : dlzjm<fastv> {
		
		private bjkcg principalSerializer;
		
		/// <summary>
		/// Creates serializer connected with specified type. Provides  utilization of serializer for derived types.
		/// </summary>
		public static  egqax zhjey( string name ) {
			 egqax serializer = tjugs.dcvcu<egqax>( name );
			if ( serializer != null ) {
				return serializer;
			}
			serializer = new  egqax( name );
			tjugs.bxkbt(serializer);
			return serializer;
		}
		
		public egqax( string elementName ) : 
				base(elementName) {
			// Fetched with a null name once per instance, as in qwymy.
			this.principalSerializer = bjkcg.oeuta(null);
		}
		
		public override void pnnag( XmlReader reader , fastv arg ) {
			bool advanceReader = this.lbfyj(reader);
			if ( advanceReader ) {
				this.kauyc(reader);
			}
			do {
				if (((reader.NodeType == XmlNodeType.Element) 
							|| (reader.NodeType == XmlNodeType.Attribute))) {
					this.principalSerializer.pnnag(reader, arg);
				}
				if ( this.tmjpg ) {
					this.kauyc(reader);
				}
			} while ( this.xjgse(reader) );
		}
	}
	
	/// <summary>
	/// Fills a gsdbh: nested Group and User elements become fastv and dllrn objects through egqax
	/// and qwymy, and the scalars carry presence flags, except JoinedBy.
	/// </summary>
	internal class modbv : dlzjm<gsdbh> {
		
		private egqax groupSerializer;
		
		private qwymy userSerializer;
		
		/// <summary>
		/// Creates serializer connected with specified type. Provides  utilization of serializer for derived types.
		/// </summary>
		public static  modbv eqftx( string name ) {
			 modbv serializer = tjugs.dcvcu<modbv>( name );
			if ( serializer != null ) {
				return serializer;
			}
			serializer = new  modbv( name );
			tjugs.bxkbt(serializer);
			return serializer;
		}
		
		public modbv( string elementName ) : 
				base(elementName) {
		}
		
		public override void pnnag( XmlReader reader , gsdbh arg ) {
			bool advanceReader = this.lbfyj(reader);
			if ( advanceReader ) {
				this.kauyc(reader);
			}
			do {
				if (((reader.NodeType == XmlNodeType.Element) 
							|| (reader.NodeType == XmlNodeType.Attribute))) {
					switch (reader.LocalName) {
						case "Group":
							// The Group serializer is looked up by name on each occurrence; wfwje
							// reads only this element's subtree, and bhzob is then called with the
							// same name.
							this.groupSerializer = egqax.zhjey("Group");
							arg.qtfjf = ((fastv)(this.groupSerializer.wfwje(reader.ReadSubtree())));
							this.bhzob(reader, "Group");
							break;
						case "User":
							this.userSerializer = qwymy.yvoin("User");
							// The cast to dllrn throws InvalidCastException if wfwje returns
							// another type; the same holds for fastv under Group.
							arg.hzfcm = ((dllrn)(this.userSerializer.wfwje(reader.ReadSubtree())));
							this.bhzob(reader, "User");
							break;
						case "IsMember":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string isMemberValue = reader.Value;
								// Convert.ToBoolean accepts only true or false text, ignoring case
								// and outer white space, so "1" or "0" throws FormatException
								// here, unlike ParseBoolean in sprod.
								arg.weutf = Convert.ToBoolean(isMemberValue);
								arg.nirnd = true;
							}
							break;
						case "JoinDate":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string joinDateValue = reader.Value;
								// Convert.ToDateTime parses with the current culture; text it
								// cannot parse throws FormatException, and qgbbz and flqxo stay
								// unchanged.
								arg.qgbbz = Convert.ToDateTime(joinDateValue);
								arg.flqxo = true;
							}
							break;
						case "IsPin":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string isPinValue = reader.Value;
								arg.vafim = Convert.ToBoolean(isPinValue);
								arg.pkfzm = true;
							}
							break;
						case "JoinedBy":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string joinedByValue = reader.Value;
								// JoinedBy keeps its raw text and has no presence flag.
								arg.voyut = joinedByValue;
							}
							break;
					}
				}
				if ((this.tmjpg == true)) {
					this.kauyc(reader);
				}
			} while (this.xjgse(reader));
		}
	}
	
	/// <summary>
	/// Fills a zxwvx: BaseShape goes through nenik.awamu without a presence flag, and
	/// AdditionalProperties becomes a siowr array, as in sprod.
	/// </summary>
	internal class jtdfi : dlzjm<zxwvx> {
		
		private yhupq fieldSerializer;
		
		private nchzf extendedFieldSerializer;
		
		private bbsnc pathSerializer;
		
		private sfnzw indexedFieldSerializer;
		
		/// <summary>
		/// Creates serializer connected with specified type. Provides  utilization of serializer for derived types.
		/// </summary>
		public static  jtdfi hnrgy( string name ) {
			 jtdfi serializer = tjugs.dcvcu<jtdfi>( name );
			if ( serializer != null ) {
				return serializer;
			}
			serializer = new  jtdfi( name );
			tjugs.bxkbt(serializer);
			return serializer;
		}
		
		public jtdfi( string elementName ) : 
				base(elementName) {
		}
		
		public override void pnnag( XmlReader reader , zxwvx arg ) {
			bool advanceReader = this.lbfyj(reader);
			if ( advanceReader ) {
				this.kauyc(reader);
			}
			do {
				if (((reader.NodeType == XmlNodeType.Element) 
							|| (reader.NodeType == XmlNodeType.Attribute))) {
					switch (reader.LocalName) {
						case "BaseShape":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string baseShapeValue = reader.Value;
								// Unlike the other converted values in this file, suzyt has no
								// companion flag; an empty BaseShape element leaves it at its
								// prior value.
								arg.suzyt = nenik.awamu(baseShapeValue);
							}
							break;
						case "AdditionalProperties":
							XmlReader additionalPropertiesSubreader = reader.ReadSubtree();
							List<siowr> additionalPropertiesList = new List<siowr>();
							while ((this.rzhry(additionalPropertiesSubreader) == true)) {
								if ((reader.NodeType == XmlNodeType.Element)) {
									switch (additionalPropertiesSubreader.LocalName) {
										case "FieldURI":
											this.fieldSerializer = yhupq.qwtph("FieldURI");
											additionalPropertiesList.Add(((siowr)(this.fieldSerializer.wfwje(additionalPropertiesSubreader.ReadSubtree()))));
											this.bhzob(reader, "FieldURI");
											break;
										case "ExtendedFieldURI":
											this.extendedFieldSerializer = nchzf.hdegz("ExtendedFieldURI");
											additionalPropertiesList.Add(((siowr)(this.extendedFieldSerializer.wfwje(additionalPropertiesSubreader.ReadSubtree()))));
											this.bhzob(reader, "ExtendedFieldURI");
											break;
										case "IndexedFieldURI":
											this.indexedFieldSerializer = sfnzw.ollir("IndexedFieldURI");
											additionalPropertiesList.Add(((siowr)(this.indexedFieldSerializer.wfwje(additionalPropertiesSubreader.ReadSubtree()))));
											this.bhzob(reader, "IndexedFieldURI");
											break;
									}
								}
								// kauyc is called on the subreader after each child, whether or
								// not its name matched.
								this.kauyc(additionalPropertiesSubreader);
							}
							// Each AdditionalProperties occurrence assigns a new array, replacing
							// any earlier one; the array is empty when no child matched.
							arg.wvgjv = additionalPropertiesList.ToArray();
							break;
					}
				}
				if ((this.tmjpg == true)) {
					this.kauyc(reader);
				}
			} while (this.xjgse(reader));
		}
	}
	
	/// <summary>
	/// Fills an ampzr from a conversation action: scalar settings with presence flags, nested
	/// ConversationId, folder ids and Flag through their own serializers, and Categories as a
	/// string array.
	/// </summary>
	internal class pwaec : dlzjm<ampzr> {
		
		private vmucm conversationIdSerializer;
		
		/// <summary>
		/// Shared by ContextFolderId and DestinationFolderId; each case fetches the serializer for
		/// its own element name and overwrites this field.
		/// </summary>
		private rqawg folderIdSerializer;
		
		private ayhua flagSerializer;
		
		/// <summary>
		/// Creates serializer connected with specified type. Provides  utilization of serializer for derived types.
		/// </summary>
		public static  pwaec cwdet( string name ) {
			 pwaec serializer = tjugs.dcvcu<pwaec>( name );
			if ( serializer != null ) {
				return serializer;
			}
			serializer = new  pwaec( name );
			tjugs.bxkbt(serializer);
			return serializer;
		}
		
		public pwaec( string elementName ) : 
				base(elementName) {
		}
		
		public override void pnnag( XmlReader reader , ampzr arg ) {
			bool advanceReader = this.lbfyj(reader);
			if ( advanceReader ) {
				this.kauyc(reader);
			}
			do {
				if (((reader.NodeType == XmlNodeType.Element) 
							|| (reader.NodeType == XmlNodeType.Attribute))) {
					switch (reader.LocalName) {
						case "Action":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string actionValue = reader.Value;
								// Action has no presence flag; gvvms.lyvai converts the text.
								arg.rkzqs = gvvms.lyvai(actionValue);
							}
							break;
						case "ConversationId":
							this.conversationIdSerializer = vmucm.kmnwk("ConversationId");
							// The result of wfwje is assigned to iyzoh without a cast, and bhzob
							// follows with the same element name.
							arg.iyzoh = this.conversationIdSerializer.wfwje(reader.ReadSubtree());
							this.bhzob(reader, "ConversationId");
							break;
						case "ContextFolderId":
							this.folderIdSerializer = rqawg.uqdpa("ContextFolderId");
							arg.qqdjc = this.folderIdSerializer.wfwje(reader.ReadSubtree());
							this.bhzob(reader, "ContextFolderId");
							break;
						case "ConversationLastSyncTime":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string conversationLastSyncTimeValue = reader.Value;
								// Parsed with the current culture; unparseable text throws
								// FormatException before htsdj is set.
								arg.cdtky = Convert.ToDateTime(conversationLastSyncTimeValue);
								arg.htsdj = true;
							}
							break;
						case "ProcessRightAway":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string processRightAwayValue = reader.Value;
								arg.xhgxm = Convert.ToBoolean(processRightAwayValue);
								arg.fcuok = true;
							}
							break;
						case "DestinationFolderId":
							// Same serializer type as ContextFolderId, fetched under this element
							// name; the result goes to rgtzc rather than qqdjc.
							this.folderIdSerializer = rqawg.uqdpa("DestinationFolderId");
							arg.rgtzc = this.folderIdSerializer.wfwje(reader.ReadSubtree());
							this.bhzob(reader, "DestinationFolderId");
							break;
						case "Categories":
							// Each String child contributes its text in document order; other
							// child names are ignored.
							XmlReader categoriesSubreader = reader.ReadSubtree();
							List<string> categoriesList = new List<string>();
							while ((this.rzhry(categoriesSubreader) == true)) {
								if ((reader.NodeType == XmlNodeType.Element)) {
									switch (categoriesSubreader.LocalName) {
										case "String":
											// Read moves the subreader onto the String element's
											// text before its Value is taken.
											categoriesSubreader.Read();
											string categoriesSubvalue = categoriesSubreader.Value;
											categoriesList.Add(categoriesSubvalue);
											break;
									}
								}
								this.kauyc(categoriesSubreader);
							}
							// lpbsw becomes an empty array, not null, when Categories holds no
							// String elements.
							arg.lpbsw = categoriesList.ToArray();
							break;
						case "EnableAlwaysDelete":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string enableAlwaysDeleteValue = reader.Value;
								arg.sfskr = Convert.ToBoolean(enableAlwaysDeleteValue);
								arg.zsjwz = true;
							}
							break;
						case "IsRead":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string isReadValue = reader.Value;
								arg.kvwen = Convert.ToBoolean(isReadValue);
								arg.ndiwp = true;
							}
							break;
						case "DeleteType":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string deleteTypeValue = reader.Value;
								// uzdiw.vylfk converts the text, and hgolu is set only once it
								// returns.
								arg.tgzll = uzdiw.vylfk(deleteTypeValue);
								arg.hgolu = true;
							}
							break;
						case "RetentionPolicyType":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string retentionPolicyTypeValue = reader.Value;
								// psruw.jkgls converts the text; zpaft marks the value as present.
								arg.hsveh = psruw.jkgls(retentionPolicyTypeValue);
								arg.zpaft = true;
							}
							break;
						case "RetentionPolicyTagId":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string retentionPolicyTagIdValue = reader.Value;
								// RetentionPolicyTagId is kept as raw text, with no presence flag.
								arg.pdjci = retentionPolicyTagIdValue;
							}
							break;
						case "Flag":
							this.flagSerializer = ayhua.lzaqd("Flag");
							// Flag is decoded by its own serializer over the element's subtree,
							// followed by bhzob with the same name.
							arg.jbcfv = this.flagSerializer.wfwje(reader.ReadSubtree());
							this.bhzob(reader, "Flag");
							break;
						case "SuppressReadReceipts":
							if ((reader.IsEmptyElement == false)) {
								reader.Read();
								string suppressReadReceiptsValue = reader.Value;
								// Uses Convert.ToBoolean, so only true or false text is accepted
								// here.
								arg.afpuz = Convert.ToBoolean(suppressReadReceiptsValue);
								arg.znvdb = true;
							}
							break;
					}
				}
				// kauyc runs only when tmjpg is true; the loop then repeats while xjgse returns
				// true.
				if ((this.tmjpg == true)) {
					this.kauyc(reader);
				}
			} while (this.xjgse(reader));
		}
	}
}
