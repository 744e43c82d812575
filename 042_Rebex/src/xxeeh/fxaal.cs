/*
 * Reads a rule-predicates XML element, with its nested date-range and size-range elements, into
 * objects of types xfeaa, fpdqh and jcgst. Each of the three serializers comes from a static
 * factory that returns the instance ishkr.iscur finds for the element name, or creates one and
 * registers it with ishkr.tznpd. Each mtkvd walks nodes in a do-while loop driven by the base
 * members gzoxv, mpjoc, nkzhl and tlkha, and dispatches on each node's local name. String and
 * address lists are read through subtree readers. Scalar text is converted and paired with a flag
 * set to true. Range elements are handed to ddjkj and rfddr, which follow the same pattern, and
 * unmatched names are ignored.
 */
using System;
using System.Xml;

namespace xxeeh
{
	/// <summary>
	/// Serializer for rule predicates XML element.
	/// </summary>
	internal class tzipx : qcrqy<xfeaa>
	{
		/// <summary>
		/// Reassigned from zkzus.ziicp each time an Address child is met. Because ibrel hands out
		/// the same tzipx instance again, this field is shared by every caller of that instance.
		/// </summary>
		zkzus addressSerializer;
		/// <summary>
		/// Reassigned from ddjkj.hblnr each time a WithinDateRange element is read.
		/// </summary>
		ddjkj dateRangeSerializer;
		/// <summary>
		/// Reassigned from rfddr.cupdl each time a WithinSizeRange element is read.
		/// </summary>
		rfddr sizeRangeSerializer;

		/// <summary>
		/// Looks up a serializer by element name p0. On null it builds one and registers it with
		/// ishkr.tznpd before returning it, so callers get the existing instance when ishkr.iscur
		/// finds one.
		/// </summary>
		public static tzipx ibrel(string p0)
		{
			var t = ishkr.iscur<tzipx>(p0);
			if (t == null)
			{
				t = new tzipx(p0);
				ishkr.tznpd(t);
			}
			return t;
		}

		public tzipx(string elementName) : base(elementName) { }

		/// <summary>
		/// Copies every recognised child of the current element into p1. Fields whose element is
		/// absent, or empty for scalar cases, are left untouched, so their companion flags keep
		/// their prior value.
		/// </summary>
		public override void mtkvd(XmlReader p0, xfeaa p1)
		{
			// When gzoxv(p0) is true, the reader is moved once by mpjoc before the first node is
			// examined.
			if (gzoxv(p0))
				mpjoc(p0);

			do
			{
				// Attribute nodes are dispatched by the same local names as elements, so an
				// attribute named like a predicate reaches the same case.
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
					case "Categories":

						// Each String child adds its text: Read steps from the String start tag
						// onto its content and Value takes that text. For
						// <Categories><String>A</String><String>B</String></Categories> the result
						// is ["A","B"].
						var categoriesReader = p0.ReadSubtree();
						var categoriesList = new System.Collections.Generic.List<string>();
						while (qrwkp(categoriesReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								if (categoriesReader.LocalName == "String")
								{
									categoriesReader.Read();
									var category = categoriesReader.Value;
									categoriesList.Add(category);
								}
							}

							mpjoc(categoriesReader);
						}
						// The array is assigned even when no String child was found, so a present
						// but childless element yields an empty array rather than null.
						p1.valrh = categoriesList.ToArray();
						break;

					// Same String-list pattern as Categories, stored in lefut.
					case "ContainsBodyStrings":

						var bodyReader = p0.ReadSubtree();
						var bodyStrings = new System.Collections.Generic.List<string>();
						while (qrwkp(bodyReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								if (bodyReader.LocalName == "String")
								{
									bodyReader.Read();
									var bodyString = bodyReader.Value;
									bodyStrings.Add(bodyString);
								}
							}

							mpjoc(bodyReader);
						}
						p1.lefut = bodyStrings.ToArray();
						break;

					// Header, recipient, sender, subject-or-body and subject strings below all
					// repeat this String-list pattern, each into its own field.
					case "ContainsHeaderStrings":

						var headerReader = p0.ReadSubtree();
						var headerStrings = new System.Collections.Generic.List<string>();
						while (qrwkp(headerReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								if (headerReader.LocalName == "String")
								{
									headerReader.Read();
									var headerString = headerReader.Value;
									headerStrings.Add(headerString);
								}
							}

							mpjoc(headerReader);
						}
						p1.iqmlu = headerStrings.ToArray();
						break;

					case "ContainsRecipientStrings":

						var recipientReader = p0.ReadSubtree();
						var recipientStrings = new System.Collections.Generic.List<string>();
						while (qrwkp(recipientReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								if (recipientReader.LocalName == "String")
								{
									recipientReader.Read();
									var recipientString = recipientReader.Value;
									recipientStrings.Add(recipientString);
								}
							}

							mpjoc(recipientReader);
						}
						p1.dogbz = recipientStrings.ToArray();
						break;

					case "ContainsSenderStrings":

						var senderReader = p0.ReadSubtree();
						var senderStrings = new System.Collections.Generic.List<string>();
						while (qrwkp(senderReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								if (senderReader.LocalName == "String")
								{
									senderReader.Read();
									var senderString = senderReader.Value;
									senderStrings.Add(senderString);
								}
							}

							mpjoc(senderReader);
						}
						p1.ghoej = senderStrings.ToArray();
						break;

					case "ContainsSubjectOrBodyStrings":

						var subjectOrBodyReader = p0.ReadSubtree();
						var subjectOrBodyStrings = new System.Collections.Generic.List<string>();
						while (qrwkp(subjectOrBodyReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								if (subjectOrBodyReader.LocalName == "String")
								{
									subjectOrBodyReader.Read();
									var subjectOrBodyString = subjectOrBodyReader.Value;
									subjectOrBodyStrings.Add(subjectOrBodyString);
								}
							}

							mpjoc(subjectOrBodyReader);
						}
						p1.aqnvb = subjectOrBodyStrings.ToArray();
						break;

					case "ContainsSubjectStrings":

						var subjectReader = p0.ReadSubtree();
						var subjectStrings = new System.Collections.Generic.List<string>();
						while (qrwkp(subjectReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								if (subjectReader.LocalName == "String")
								{
									subjectReader.Read();
									var subjectString = subjectReader.Value;
									subjectStrings.Add(subjectString);
								}
							}

							mpjoc(subjectReader);
						}
						p1.xyats = subjectStrings.ToArray();
						break;

					case "FlaggedForAction":

						// An empty <FlaggedForAction/> has no text to convert, so the case stops
						// here and axmaa is not set.
						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var flaggedForActionValue = p0.Value;
						// The text is converted by nkbeu.khqpw. Then axmaa is set true to mark
						// that obmbi now holds a value read from the XML.
						p1.obmbi = nkbeu.khqpw(flaggedForActionValue);
						p1.axmaa = true;
						break;

					case "FromAddresses":

						// Each Address child is passed, as its own subtree reader, to the
						// serializer from zkzus.ziicp, and whatever its psqsz returns is appended.
						// After that, jkkwj is called on the outer reader with the name Address.
						var fromAddressesReader = p0.ReadSubtree();
						var fromAddresses = new System.Collections.Generic.List<pzsti>();
						while (qrwkp(fromAddressesReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								if (fromAddressesReader.LocalName == "Address")
								{
									addressSerializer = zkzus.ziicp("Address");
									fromAddresses.Add(addressSerializer.psqsz(fromAddressesReader.ReadSubtree()));
									jkkwj(p0, "Address");
								}
							}

							mpjoc(fromAddressesReader);
						}
						p1.vlqxa = fromAddresses.ToArray();
						break;

					// Same String-list pattern, stored in kwqnp.
					case "FromConnectedAccounts":

						var connectedAccountsReader = p0.ReadSubtree();
						var connectedAccounts = new System.Collections.Generic.List<string>();
						while (qrwkp(connectedAccountsReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								if (connectedAccountsReader.LocalName == "String")
								{
									connectedAccountsReader.Read();
									var connectedAccount = connectedAccountsReader.Value;
									connectedAccounts.Add(connectedAccount);
								}
							}

							mpjoc(connectedAccountsReader);
						}
						p1.kwqnp = connectedAccounts.ToArray();
						break;

					case "HasAttachments":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var hasAttachmentsValue = p0.Value;
						// Convert.ToBoolean accepts "true" or "false" in any letter case, with
						// surrounding whitespace. Text such as "1" or "0" throws FormatException,
						// which leaves mtkvd. Every boolean case in this switch follows this
						// pattern and sets its own flag afterwards.
						p1.eckqk = Convert.ToBoolean(hasAttachmentsValue);
						p1.xwxsl = true;
						break;

					case "Importance":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var importanceValue = p0.Value;
						// Importance text is converted by kxpay.urjxj, and fccrt records that
						// uqjjd was read.
						p1.uqjjd = kxpay.urjxj(importanceValue);
						p1.fccrt = true;
						break;

					case "IsApprovalRequest":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var isApprovalRequestValue = p0.Value;
						p1.oultp = Convert.ToBoolean(isApprovalRequestValue);
						p1.ialvm = true;
						break;

					case "IsAutomaticForward":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var isAutomaticForwardValue = p0.Value;
						p1.pvbwu = Convert.ToBoolean(isAutomaticForwardValue);
						p1.qtkbz = true;
						break;

					case "IsAutomaticReply":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var isAutomaticReplyValue = p0.Value;
						p1.allcz = Convert.ToBoolean(isAutomaticReplyValue);
						p1.adokl = true;
						break;

					case "IsEncrypted":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var isEncryptedValue = p0.Value;
						p1.ptwut = Convert.ToBoolean(isEncryptedValue);
						p1.eudel = true;
						break;

					case "IsMeetingRequest":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var isMeetingRequestValue = p0.Value;
						p1.hyesr = Convert.ToBoolean(isMeetingRequestValue);
						p1.mrcub = true;
						break;

					case "IsMeetingResponse":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var isMeetingResponseValue = p0.Value;
						p1.lddwg = Convert.ToBoolean(isMeetingResponseValue);
						p1.jwapl = true;
						break;

					case "IsNDR":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var isNdrValue = p0.Value;
						p1.kzlyo = Convert.ToBoolean(isNdrValue);
						p1.kuxll = true;
						break;

					case "IsPermissionControlled":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var isPermissionControlledValue = p0.Value;
						p1.zeejq = Convert.ToBoolean(isPermissionControlledValue);
						p1.lreeh = true;
						break;

					case "IsReadReceipt":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var isReadReceiptValue = p0.Value;
						p1.hkvgv = Convert.ToBoolean(isReadReceiptValue);
						p1.aiyow = true;
						break;

					case "IsSigned":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var isSignedValue = p0.Value;
						p1.mmuez = Convert.ToBoolean(isSignedValue);
						p1.meavd = true;
						break;

					case "IsVoicemail":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var isVoicemailValue = p0.Value;
						p1.duadm = Convert.ToBoolean(isVoicemailValue);
						p1.kmgpw = true;
						break;

					// ItemClasses and MessageClassifications below use the String-list pattern,
					// filling haook and zxabr.
					case "ItemClasses":

						var itemClassesReader = p0.ReadSubtree();
						var itemClasses = new System.Collections.Generic.List<string>();
						while (qrwkp(itemClassesReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								if (itemClassesReader.LocalName == "String")
								{
									itemClassesReader.Read();
									var itemClass = itemClassesReader.Value;
									itemClasses.Add(itemClass);
								}
							}

							mpjoc(itemClassesReader);
						}
						p1.haook = itemClasses.ToArray();
						break;

					case "MessageClassifications":

						var classificationsReader = p0.ReadSubtree();
						var classifications = new System.Collections.Generic.List<string>();
						while (qrwkp(classificationsReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								if (classificationsReader.LocalName == "String")
								{
									classificationsReader.Read();
									var classification = classificationsReader.Value;
									classifications.Add(classification);
								}
							}

							mpjoc(classificationsReader);
						}
						p1.zxabr = classifications.ToArray();
						break;

					// The recipient predicates NotSentToMe, SentCcMe, SentOnlyToMe, SentToMe and
					// SentToOrCcMe each pair a Boolean value with its own flag, like
					// HasAttachments.
					case "NotSentToMe":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var notSentToMeValue = p0.Value;
						p1.tynpe = Convert.ToBoolean(notSentToMeValue);
						p1.zkcnf = true;
						break;

					case "SentCcMe":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var sentCcMeValue = p0.Value;
						p1.tbtrp = Convert.ToBoolean(sentCcMeValue);
						p1.gjmlo = true;
						break;

					case "SentOnlyToMe":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var sentOnlyToMeValue = p0.Value;
						p1.apvag = Convert.ToBoolean(sentOnlyToMeValue);
						p1.uahop = true;
						break;

					case "SentToAddresses":

						// Same Address-list pattern as FromAddresses, stored in zmloz.
						var sentToAddressesReader = p0.ReadSubtree();
						var sentToAddresses = new System.Collections.Generic.List<pzsti>();
						while (qrwkp(sentToAddressesReader))
						{
							if (p0.NodeType == XmlNodeType.Element)
							{
								if (sentToAddressesReader.LocalName == "Address")
								{
									addressSerializer = zkzus.ziicp("Address");
									sentToAddresses.Add(addressSerializer.psqsz(sentToAddressesReader.ReadSubtree()));
									jkkwj(p0, "Address");
								}
							}

							mpjoc(sentToAddressesReader);
						}
						p1.zmloz = sentToAddresses.ToArray();
						break;

					case "SentToMe":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var sentToMeValue = p0.Value;
						p1.kdwyi = Convert.ToBoolean(sentToMeValue);
						p1.nzngl = true;
						break;

					case "SentToOrCcMe":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var sentToOrCcMeValue = p0.Value;
						p1.paryo = Convert.ToBoolean(sentToOrCcMeValue);
						p1.hoewd = true;
						break;

					case "Sensitivity":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var sensitivityValue = p0.Value;
						// Sensitivity text is converted by vwdis.ghsby, and afdqi records that
						// zgnxh was read.
						p1.zgnxh = vwdis.ghsby(sensitivityValue);
						p1.afdqi = true;
						break;

					case "WithinDateRange":

						// There is no IsEmptyElement check here. The whole subtree goes to the
						// cached ddjkj, whose psqsz result replaces gfrwk, and jkkwj is then
						// called on the outer reader with the element name.
						dateRangeSerializer = ddjkj.hblnr("WithinDateRange");
						p1.gfrwk = dateRangeSerializer.psqsz(p0.ReadSubtree());
						jkkwj(p0, "WithinDateRange");
						break;

					case "WithinSizeRange":

						// Same hand-off as WithinDateRange, using the cached rfddr and storing the
						// result in qesyx.
						sizeRangeSerializer = rfddr.cupdl("WithinSizeRange");
						p1.qesyx = sizeRangeSerializer.psqsz(p0.ReadSubtree());
						jkkwj(p0, "WithinSizeRange");
						break;
					}
				}

				// After each node, nkzhl decides whether mpjoc moves the reader, and then
				// tlkha(p0) is tested. The loop ends once tlkha returns false.
				if (nkzhl)
					mpjoc(p0);
			}
			while (tlkha(p0));
		}
	}

	/// <summary>
	/// Serializer for WithinDateRange XML element.
	/// </summary>
	internal class ddjkj : qcrqy<fpdqh>
	{
		/// <summary>
		/// Same lookup-or-register factory as tzipx.ibrel, keyed by element name in ishkr.
		/// </summary>
		public static ddjkj hblnr(string p0)
		{
			var t = ishkr.iscur<ddjkj>(p0);
			if (t == null)
			{
				t = new ddjkj(p0);
				ishkr.tznpd(t);
			}
			return t;
		}

		public ddjkj(string elementName) : base(elementName) { }

		/// <summary>
		/// Reads the start and end of a date range. Each bound is set only when its element has
		/// text, and its flag is raised with it, so a range with one bound leaves the other flag as
		/// it was.
		/// </summary>
		public override void mtkvd(XmlReader p0, fpdqh p1)
		{
			if (gzoxv(p0))
				mpjoc(p0);

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
					case "StartDateTime":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var startValue = p0.Value;
						// Convert.ToDateTime parses using the current culture, so the same text
						// can be read differently on machines with different culture settings.
						// Text it cannot parse throws FormatException.
						p1.fxrwm = Convert.ToDateTime(startValue);
						p1.adedf = true;
						break;

					case "EndDateTime":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var endValue = p0.Value;
						// The end bound follows the same rule, setting jhble and raising sxpsm.
						p1.jhble = Convert.ToDateTime(endValue);
						p1.sxpsm = true;
						break;
					}
				}

				if (nkzhl)
					mpjoc(p0);
			}
			while (tlkha(p0));
		}
	}

	/// <summary>
	/// Serializer for WithinSizeRange XML element.
	/// </summary>
	internal class rfddr : qcrqy<jcgst>
	{
		/// <summary>
		/// Same lookup-or-register factory as tzipx.ibrel, keyed by element name in ishkr.
		/// </summary>
		public static rfddr cupdl(string p0)
		{
			var t = ishkr.iscur<rfddr>(p0);
			if (t == null)
			{
				t = new rfddr(p0);
				ishkr.tznpd(t);
			}
			return t;
		}

		public rfddr(string elementName) : base(elementName) { }

		/// <summary>
		/// Reads the minimum and maximum of a size range into p1, each with its own flag, using the
		/// same loop as the other serializers.
		/// </summary>
		public override void mtkvd(XmlReader p0, jcgst p1)
		{
			if (gzoxv(p0))
				mpjoc(p0);

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
					case "MinimumSize":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var minimumValue = p0.Value;
						// Convert.ToInt32 parses the text as a 32-bit integer. "1024" gives 1024,
						// "3000000000" exceeds 2147483647 and throws OverflowException, and
						// non-numeric text throws FormatException.
						p1.jnfea = Convert.ToInt32(minimumValue);
						p1.cranw = true;
						break;

					case "MaximumSize":

						if (p0.IsEmptyElement)
							break;

						p0.Read();
						var maximumValue = p0.Value;
						// The maximum follows the same conversion and limits, setting noxco and
						// raising ohotm.
						p1.noxco = Convert.ToInt32(maximumValue);
						p1.ohotm = true;
						break;
					}
				}

				if (nkzhl)
					mpjoc(p0);
			}
			while (tlkha(p0));
		}
	}
}
