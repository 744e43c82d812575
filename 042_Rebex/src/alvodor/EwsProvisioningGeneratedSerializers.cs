using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.CodeDom.Compiler;

namespace alvodor {
	/// <summary>
	/// Response message reader.
	/// </summary>
	internal class edwcc : loqhh<hagtn> {
		private xksjr messageXmlReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static edwcc xcolc(string localName)
		{
			edwcc instance = nddso.peips<edwcc>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new edwcc(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public edwcc(string localName) : base(localName)
		{
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, hagtn target)
        {
            // The content loop below assumes the reader has moved off the wrapper node, so the
            // step that moves it must come first whenever qqgqu reports that it is needed.
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                // Attribute nodes are let through as well as elements, so the names below can
                // match either an attribute or a child element with the same local name.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "MessageText" :
						// An empty element leaves the target field unchanged. Calling Read here
						// would step onto the next sibling and take its value by mistake.
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							// After Read the reader sits on the first child node, so only that
							// node's value is taken. If the text is split by a comment or CDATA
							// boundary, the rest of it is not included.
							var messageText = reader.Value;
    
                             
                            target.kswgb = messageText;
    
						}
										continue;
                        case "ResponseCode" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var responseCode = reader.Value;
    
                             
                            target.kzlix = responseCode;
							// The value is a reference type, but the flag is set next to it so
							// that a present element can be told apart from an absent one. The
							// flag stays false when the element is empty.
							target.jtvpg = true;
    
						}
										continue;
                        case "DescriptiveLinkKey" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var descriptiveLinkKey = reader.Value;
    
                             
                            // Convert.ToInt32 throws FormatException on non-numeric text and
                            // OverflowException outside Int32 range. The flag below is set only
                            // after the conversion succeeds.
                            target.hfdmg = System.Convert.ToInt32(descriptiveLinkKey);
							target.otpwg = true;
    
						}
										continue;
                        case "MessageXml" :
                        	
                                    
									// The reader comes from the per-name cache on every call, so
									// repeated MessageXml elements share one instance.
									messageXmlReader = xksjr.jrfjm("MessageXml");
									// The subtree reader is limited to this element. The outer
									// reader must not be moved until the nested read has finished
									// with it.
									var subtree = reader.ReadSubtree();
									target.mtasr = messageXmlReader.vccpr(subtree);
                                    uugem(reader, "MessageXml");
    
							continue;
                        case "ResponseClass" :
						    // The text is read from the current node with no IsEmptyElement guard.
						    // The result goes through sgziv.tuqnb, so any text that function
						    // rejects fails the whole read.
						    var responseClass = reader.ReadContentAsString();
							
                    target.nywlo = sgziv.tuqnb(responseClass);
    
										continue;
                    }
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// MessageXml reader.
	/// </summary>
	internal class xksjr : loqhh<ajowo> {
		private ntyao elementReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static xksjr jrfjm(string localName)
		{
			xksjr instance = nddso.peips<xksjr>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new xksjr(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public xksjr(string localName) : base(localName)
		{
			elementReader = ntyao.cbgah(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, ajowo target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            List<System.Xml.XmlElement> elements;
			// Existing entries are copied first, so calling this again on the same target appends
			// to the array instead of replacing it. A null array is treated as empty.
			if (target.memee == null) elements = new List<System.Xml.XmlElement>();
			else elements = new List<System.Xml.XmlElement>(target.memee);do
            {

                // Only element nodes are collected. Text, whitespace and comments between the
                // elements are dropped.
                if (reader.NodeType == XmlNodeType.Element)
                {
						elements.Add(elementReader.utazs(reader));
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));

			// The array is rebuilt on every call. If no child elements are found, an existing
			// array is kept as it was, and a null one becomes an empty array.
			target.memee = elements.ToArray();
        }
	}

	/// <summary>
	/// UMUserConfiguration reader.
	/// </summary>
	internal class nzabi : loqhh<nwmjd> {
		private edwcc responseReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static nzabi gkhtg(string localName)
		{
			nzabi instance = nddso.peips<nzabi>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new nzabi(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public nzabi(string localName) : base(localName)
		{
			// This must be passed a null name because the instance is only used to read fields
			// inside a parent element. It is fetched once per instance from the shared cache.
			responseReader = edwcc.xcolc(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, nwmjd target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "IsOOF" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var isOof = reader.Value;
    
                             
                            // Convert.ToBoolean on a string accepts only "true" or "false" in any
                            // letter case, with surrounding whitespace allowed. "1" and "0" throw
                            // FormatException.
                            target.egcuc = System.Convert.ToBoolean(isOof);
    
						}
										continue;
                        case "IsTranscriptionEnabledInMailboxConfig" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var transcriptionEnabled = reader.Value;
    
                             
                            // This field goes through nfvba.zjnyr instead of a Boolean conversion,
                            // so it accepts whatever values that function accepts.
                            target.agbzb = nfvba.zjnyr(transcriptionEnabled);
    
						}
										continue;
                        case "IsMailboxQuotaExceeded" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var quotaExceeded = reader.Value;
    
                             
                            target.aegjv = System.Convert.ToBoolean(quotaExceeded);
    
						}
										continue;
                        case "Greeting" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var greeting = reader.Value;
    
                             
                            // The greeting arrives as base64 and is stored as raw bytes. Text that
                            // is not valid base64 throws FormatException and stops the read.
                            target.ppnwb = System.Convert.FromBase64String(greeting);
    
						}
										continue;
                        case "GreetingName" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var greetingName = reader.Value;
    
                             
                            target.forda = greetingName;
    
						}
										continue;
                        case "TaskTimedOut" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var taskTimedOut = reader.Value;
    
                             
                            target.eqtxw = System.Convert.ToBoolean(taskTimedOut);
    
						}
										continue;
					}
                    // Only names not matched above reach here. The target is passed as the base
                    // response type, so the status and message fields are stored on the same
                    // object.
                    responseReader.uyzam(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// UMCallerData reader.
	/// </summary>
	internal class jbbpi : loqhh<rnlpk> {
		private edwcc responseReader;
		private hjgiz clientIntentReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static jbbpi bhsox(string localName)
		{
			jbbpi instance = nddso.peips<jbbpi>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new jbbpi(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public jbbpi(string localName) : base(localName)
		{
			// clientIntentReader is not set here. It is fetched from the cache each time a
			// ClientIntent element is met.
			responseReader = edwcc.xcolc(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, rnlpk target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ClientIntent" :
                        	
                                    
									// The named instance is cached under "ClientIntent" and stays
									// separate from any instance cached under a null name.
									clientIntentReader = hjgiz.sjjbm("ClientIntent");
									var subtree = reader.ReadSubtree();
									target.umedz = clientIntentReader.vccpr(subtree);
                                    uugem(reader, "ClientIntent");
    
							continue;
					}
                    responseReader.uyzam(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// UMClientIntentResponse reader.
	/// </summary>
	internal class hjgiz : loqhh<qfkco> {
		private eeeik itemIdReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static hjgiz sjjbm(string localName)
		{
			hjgiz instance = nddso.peips<hjgiz>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new hjgiz(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public hjgiz(string localName) : base(localName)
		{
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, qfkco target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ItemId" :
                        	
                                    
									// The ItemId reader handles Id and ChangeKey, and can read
									// them as attributes.
									itemIdReader = eeeik.vkrdm("ItemId");
									var subtree = reader.ReadSubtree();
									target.qnpkd = itemIdReader.vccpr(subtree);
                                    uugem(reader, "ItemId");
    
							continue;
                        case "Intent" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var intent = reader.Value;
    
                             
                            // Intent and ItemVersion must be whole numbers in Int32 range, or
                            // Convert throws.
                            target.fuvdj = System.Convert.ToInt32(intent);
    
						}
										continue;
                        case "ItemVersion" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var itemVersion = reader.Value;
    
                             
                            target.bwpah = System.Convert.ToInt32(itemVersion);
    
						}
										continue;
                        case "WouldRepair" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var wouldRepair = reader.Value;
    
                             
                            target.tgcdd = System.Convert.ToBoolean(wouldRepair);
    
						}
										continue;
                        case "PredictedAction" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var predictedAction = reader.Value;
    
                             
                            // The flag marks the predicted action as present. Without it, the
                            // default enum value could not be told apart from a value the server
                            // actually sent.
                            target.stvpo = rywxk.tjfks(predictedAction);
							target.mzrzz = true;
    
						}
										continue;
                    }
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// Base item id reader.
	/// </summary>
	internal class eqvni : hzbur {
		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static eqvni khihb(string localName)
		{
			eqvni instance = nddso.peips<eqvni>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new eqvni(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public eqvni(string localName) : base(localName)
		{
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public void elrmd(XmlReader reader, zzmzq target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// ItemId reader.
	/// </summary>
	internal class eeeik : loqhh<ioliu> {
		private eqvni baseReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static eeeik vkrdm(string localName)
		{
			eeeik instance = nddso.peips<eeeik>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new eeeik(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public eeeik(string localName) : base(localName)
		{
			// Every id reader shares the one cached base instance stored under a null name.
			baseReader = eqvni.khihb(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, ioliu target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // When positioned on the Id attribute, ReadContentAsString returns the
                        // attribute value. The same applies to ChangeKey below.
                        case "Id" :
                        	
                    target.ulfaw = reader.ReadContentAsString();
    
							continue;
                        case "ChangeKey" :
                        	
                    target.dcvox = reader.ReadContentAsString();
    
							continue;
					}
                    // The target is passed as zzmzq, so every id type read here must derive from
                    // it for this call to compile.
                    baseReader.elrmd(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// OccurrenceItemId reader.
	/// </summary>
	internal class migmi : loqhh<xidxz> {
		private eqvni baseReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static migmi uwary(string localName)
		{
			migmi instance = nddso.peips<migmi>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new migmi(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public migmi(string localName) : base(localName)
		{
			baseReader = eqvni.khihb(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, xidxz target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "OccurrenceId" :
                        	
                    target.hotuj = reader.ReadContentAsString();
    
							continue;
                        case "ChangeKey" :
                        	
                    target.jjosl = reader.ReadContentAsString();
    
							continue;
					}
                    baseReader.elrmd(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// RecurringMasterItemId reader.
	/// </summary>
	internal class kmpqe : loqhh<wvfed> {
		private eqvni baseReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static kmpqe jogzu(string localName)
		{
			kmpqe instance = nddso.peips<kmpqe>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new kmpqe(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public kmpqe(string localName) : base(localName)
		{
			baseReader = eqvni.khihb(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, wvfed target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "RecurringMasterId" :
                        	
                    target.gbxji = reader.ReadContentAsString();
    
							continue;
                        case "ChangeKey" :
                        	
                    target.tzffx = reader.ReadContentAsString();
    
							continue;
                        case "InstanceIndex" :
                        	
                    // ReadContentAsInt throws when InstanceIndex is not a valid xs:int.
                    target.irtsi = reader.ReadContentAsInt();
    
							continue;
					}
                    baseReader.elrmd(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// ConversationId reader.
	/// </summary>
	internal class qkgtb : loqhh<dkooi> {
		private eqvni baseReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static qkgtb otceh(string localName)
		{
			qkgtb instance = nddso.peips<qkgtb>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new qkgtb(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public qkgtb(string localName) : base(localName)
		{
			baseReader = eqvni.khihb(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, dkooi target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // These two names are the same as those read by the RootItemId reader, but
                        // here they are stored in dkooi's own fields.
                        case "RootItemId" :
                        	
                    target.qfdqq = reader.ReadContentAsString();
    
							continue;
                        case "RootItemChangeKey" :
                        	
                    target.yditf = reader.ReadContentAsString();
    
							continue;
					}
                    baseReader.elrmd(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// BaseItemId reader.
	/// </summary>
	internal class nwqbv : loqhh<xanlo> {
		private eqvni baseReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static nwqbv nbpgv(string localName)
		{
			nwqbv instance = nddso.peips<nwqbv>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new nwqbv(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public nwqbv(string localName) : base(localName)
		{
			baseReader = eqvni.khihb(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, xanlo target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Id" :
                        	
                    target.vbjll = reader.ReadContentAsString();
    
							continue;
					}
                    baseReader.elrmd(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// RootItemId reader.
	/// </summary>
	internal class nhxyx : loqhh<vgkno> {
		private nwqbv baseReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static nhxyx ncyaa(string localName)
		{
			nhxyx instance = nddso.peips<nhxyx>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new nhxyx(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public nhxyx(string localName) : base(localName)
		{
			// Unlike the other id readers, this one falls back to the BaseItemId reader. Its full
			// uyzam runs, so an Id name is also understood.
			baseReader = nwqbv.nbpgv(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, vgkno target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "RootItemId" :
                        	
                    target.wsitw = reader.ReadContentAsString();
    
							continue;
                        case "RootItemChangeKey" :
                        	
                    target.mdrvn = reader.ReadContentAsString();
    
							continue;
					}
                    // Unmatched names go to the full BaseItemId loop and not to elrmd, so the Id
                    // value ends up in that reader's field on this target.
                    baseReader.uyzam(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// ScheduleItem reader.
	/// </summary>
	internal class jmecd : loqhh<jokjl> {
		/// <summary>
		/// ScheduleItem extends the ItemId reader. Id and ChangeKey are handled through that
		/// reader, and Ranges is handled here.
		/// </summary>
		private eeeik baseReader;
		private jqvdf rangeReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static jmecd npuce(string localName)
		{
			jmecd instance = nddso.peips<jmecd>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new jmecd(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public jmecd(string localName) : base(localName)
		{
			baseReader = eeeik.vkrdm(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, jokjl target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Ranges" : ;
                        	// A separate subtree reader is used so that the loop over Range
                        	// children cannot run past the end of Ranges.
                        	XmlReader rangesReader = reader.ReadSubtree();
								// A new list is built on every Ranges element, so a second Ranges
								// replaces the first instead of adding to it.
								List<vsyhr> ranges = new List<vsyhr>();

								// process all attributes and child elements
								while (stmtu(rangesReader)) {

									// process child element
									if (reader.NodeType == XmlNodeType.Element) {
										switch (rangesReader.LocalName)
						                {
											case "Range" :
                        	
                                    
									// The range reader is fetched from the cache under "Range" for
									// each child element.
									rangeReader = jqvdf.tjbkn("Range");
									var subtree = rangesReader.ReadSubtree();
									ranges.Add(rangeReader.vccpr(subtree));
                                    uugem(reader, "Range");
									
													break;
										}
									}

									uzcoh(rangesReader);
								}

							// An empty Ranges element produces an empty array, never null.
							target.gjmjq = ranges.ToArray();

							continue;
					}
                    // Names other than Ranges are passed to the ItemId reader, so Id and ChangeKey
                    // are filled on this same target.
                    baseReader.uyzam(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// Range reader.
	/// </summary>
	internal class jqvdf : loqhh<vsyhr> {
		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static jqvdf tjbkn(string localName)
		{
			jqvdf instance = nddso.peips<jqvdf>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new jqvdf(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public jqvdf(string localName) : base(localName)
		{
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, vsyhr target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Start" :
                        	
                    // ReadContentAsDateTime parses xs:dateTime and throws on malformed text, which
                    // ends the read with the field still unset.
                    target.vzjdk = reader.ReadContentAsDateTime();
					target.kwngt = true;
    
							continue;
                        case "End" :
                        	
                    target.xgflq = reader.ReadContentAsDateTime();
					target.pkilg = true;
    
							continue;
                        case "Count" :
                        	
                    target.aixbj = reader.ReadContentAsInt();
					target.ipkng = true;
    
							continue;
                        case "CompareOriginalStartTime" :
                        	
                    // ReadContentAsBoolean follows xs:boolean, so "1" and "0" are accepted here,
                    // unlike the Convert-based fields elsewhere.
                    target.ypajd = reader.ReadContentAsBoolean();
					target.sevwe = true;
    
							continue;
					}
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// UMPinResetResponseMessage reader.
	/// </summary>
	internal class yfrwl : loqhh<aropv> {
		private edwcc responseReader;
		private wfcbk pinInfoReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static yfrwl nreao(string localName)
		{
			yfrwl instance = nddso.peips<yfrwl>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new yfrwl(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public yfrwl(string localName) : base(localName)
		{
			responseReader = edwcc.xcolc(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, aropv target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "PinInfo" :
                        	
                                    
									// The PinInfo reader is fetched from the cache by name and
									// reused across responses.
									pinInfoReader = wfcbk.kmzgm("PinInfo");
									var subtree = reader.ReadSubtree();
									target.fcpuf = pinInfoReader.vccpr(subtree);
                                    uugem(reader, "PinInfo");
    
							continue;
					}
                    responseReader.uyzam(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// PinInfo reader.
	/// </summary>
	internal class wfcbk : loqhh<yfpfp> {
		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static wfcbk kmzgm(string localName)
		{
			wfcbk instance = nddso.peips<wfcbk>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new wfcbk(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public wfcbk(string localName) : base(localName)
		{
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, yfpfp target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "PIN" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var pin = reader.Value;
    
                             
                            // The PIN is stored as the raw text, with no trimming or validation.
                            target.zhvta = pin;
    
						}
										continue;
                        case "IsValid" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var isValid = reader.Value;
    
                             
                            // These flags use Convert.ToBoolean, so only "true" or "false" are
                            // accepted, and "1" or "0" throws FormatException.
                            target.vjpkt = System.Convert.ToBoolean(isValid);
    
						}
										continue;
                        case "PinExpired" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var pinExpired = reader.Value;
    
                             
                            target.pzuqb = System.Convert.ToBoolean(pinExpired);
    
						}
										continue;
                        case "LockedOut" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var lockedOut = reader.Value;
    
                             
                            target.fbopl = System.Convert.ToBoolean(lockedOut);
    
						}
										continue;
                        case "FirstTimeUser" :
						if (!reader.IsEmptyElement)
						{
						    reader.Read();

							
							var firstTimeUser = reader.Value;
    
                             
                            target.srczm = System.Convert.ToBoolean(firstTimeUser);
    
						}
										continue;
                    }
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// UMPinResetMessage reader.
	/// </summary>
	internal class kaobw : loqhh<stbzy> {
		private edwcc responseReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static kaobw dstey(string localName)
		{
			kaobw instance = nddso.peips<kaobw>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new kaobw(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public kaobw(string localName) : base(localName)
		{
			responseReader = edwcc.xcolc(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, stbzy target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
					}
                    responseReader.uyzam(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// PinResetInfo reader.
	/// </summary>
	internal class iqmal : loqhh<mtyww> {
		/// <summary>
		/// Same layout as the PinReset response reader, but PinInfo is stored in bcnsf instead.
		/// </summary>
		private edwcc responseReader;
		private wfcbk pinInfoReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static iqmal mehee(string localName)
		{
			iqmal instance = nddso.peips<iqmal>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new iqmal(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public iqmal(string localName) : base(localName)
		{
			responseReader = edwcc.xcolc(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, mtyww target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "PinInfo" :
                        	
                                    
									pinInfoReader = wfcbk.kmzgm("PinInfo");
									var subtree = reader.ReadSubtree();
									target.bcnsf = pinInfoReader.vccpr(subtree);
                                    uugem(reader, "PinInfo");
    
							continue;
					}
                    responseReader.uyzam(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// UMPinResetRequestMessage reader.
	/// </summary>
	internal class elnxl : loqhh<jvbzg> {
		private edwcc responseReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static elnxl qlnng(string localName)
		{
			elnxl instance = nddso.peips<elnxl>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new elnxl(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public elnxl(string localName) : base(localName)
		{
			responseReader = edwcc.xcolc(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, jvbzg target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
					}
                    responseReader.uyzam(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// UMSendVoicemailRequestMessage reader.
	/// </summary>
	internal class navwn : loqhh<djphx> {
		private edwcc responseReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static navwn impit(string localName)
		{
			navwn instance = nddso.peips<navwn>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new navwn(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public navwn(string localName) : base(localName)
		{
			responseReader = edwcc.xcolc(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, djphx target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
					}
                    responseReader.uyzam(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}

	/// <summary>
	/// UMReportRawCountersCollectionMessage reader.
	/// </summary>
	internal class qglze : loqhh<zydcg> {
		private edwcc responseReader;
		private oualv countersReader;

		/// <summary>
		/// Gets and instance of this class.
		/// </summary>
		public static qglze grfke(string localName)
		{
			qglze instance = nddso.peips<qglze>(localName); // try to get a serializer matching the specified local name from cache
			if (instance == null)
			{
				instance = new qglze(localName);
				nddso.qovip(instance); // save serializer instance in cache
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified data.
		/// </summary>
		public qglze(string localName) : base(localName)
		{
			responseReader = edwcc.xcolc(null);
		}

		/// <summary>
		/// Reads part of an XML document that this element represents to a real .NET object.
		/// </summary>
		public override void uyzam(XmlReader reader, zydcg target)
        {
            if (qqgqu(reader)) { uzcoh(reader); }

            // process all attributes and child elements
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "UMReportRawCountersCollection" : ;
                        	// The subtree keeps the loop over counter entries inside the
                        	// collection element.
                        	XmlReader collectionReader = reader.ReadSubtree();
								// A fresh list is built for each collection element, so a later
								// collection replaces an earlier one.
								List<nlbvc> counters = new List<nlbvc>();

								// process all attributes and child elements
								while (stmtu(collectionReader)) {

									// process child element
									if (reader.NodeType == XmlNodeType.Element) {
										switch (collectionReader.LocalName)
						                {
											case "UMReportRawCounters" :
                        	
                                    
									countersReader = oualv.qwzhs("UMReportRawCounters");
									var subtree = collectionReader.ReadSubtree();
									counters.Add(countersReader.vccpr(subtree));
                                    uugem(reader, "UMReportRawCounters");
									
													break;
										}
									}

									uzcoh(collectionReader);
								}

							// An empty collection produces an empty array, never null.
							target.ukrxp = counters.ToArray();

							continue;
					}
                    // Any name other than the collection goes to the response reader for the
                    // status fields.
                    responseReader.uyzam(reader, target);
                }

				if(ibdvv)
                    uzcoh(reader);

            } while(ovvrv(reader));
        }
	}
} // end of namespace
