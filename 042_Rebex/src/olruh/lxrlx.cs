using System.Collections.Generic;
using System.Xml;

namespace olruh {
	/// <summary>
	/// Represents a content element.
	/// </summary>
	internal class lxrlx : zbjej<zmaqs> {
	    // object factory
        #region object factory

        /// <summary>
		/// Gets the parser object for the content element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static lxrlx rytgt(string name) {
	        // Parsers are cached by element name: the first request for a name creates and
	        // registers one, and later requests get that same instance.
	        lxrlx p = ydzdb.hoeuw<lxrlx>(name);
		    if (p == null) {
		        p = new lxrlx(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public lxrlx(string name) : base(name) {
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, zmaqs message) {

            if (dhxbx(reader)) egilg(reader);
			// The new value list starts as a copy of any values already on the message, so reading
			// the element again appends to them instead of replacing them; the array is only
			// written back after the loop ends.
			List<string> sValue = message.dqtcj == null ? new List<string>() : new List<string>(message.dqtcj);

            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
						case "Type":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.uciyi = twhrc.prxdy(value);
							}
							break;
						case "Value":
							// Unlike Type, an empty Value element still adds an entry: an empty
							// string, without moving the reader.
							if (reader.IsEmptyElement) {
								sValue.Add(string.Empty);
								break;
							}
							reader.Read();
							string valueValue = reader.Value;

							sValue.Add(valueValue);

							break;

                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));
            // Written back only after the loop, so a failure while reading leaves the message's
            // earlier values in place.
            message.dqtcj = sValue.ToArray();

        }
    }
	/// <summary>
	 /// Represents an element in a successful response from GetSharingFolder method.
	 /// </summary>
	 internal class pxrjc : zbjej<wfhjb> {
        private yjdez Unprocessed;
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static pxrjc vrrax(string name) {
	        pxrjc p = ydzdb.hoeuw<pxrjc>(name);
		    if (p == null) {
		        p = new pxrjc(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public pxrjc(string name) : base(name) {
            Unprocessed = yjdez.nxjof(null);
		}

		#endregion

		iexif sharingFolderIdParser;
		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, wfhjb message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {

                    switch (reader.LocalName) {
						case "SharingFolderId":
							// The child parser comes from the shared lookup on each match, so
							// repeated elements all reuse one cached instance.
							sharingFolderIdParser = iexif.wnnao("SharingFolderId");
							message.licpj = sharingFolderIdParser.yfujs(reader.ReadSubtree());
							// Called after the subtree has been consumed so that the outer reader
							// is lined up again with the end of the SharingFolderId element before
							// the loop moves on.
							thsfv(reader, "SharingFolderId");

							break;
						// Elements with other names go to the shared unprocessed parser and do not
						// stop the loop.
						default: Unprocessed.wkzpt(reader, message); break;
                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element in a successful response from GetSharingMetadata method.
	 /// </summary>
	 internal class muxbd : zbjej<mkrtq> {
        private yjdez Unprocessed;
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static muxbd ysmla(string name) {
	        muxbd p = ydzdb.hoeuw<muxbd>(name);
		    if (p == null) {
		        p = new muxbd(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public muxbd(string name) : base(name) {
            Unprocessed = yjdez.nxjof(null);
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, mkrtq message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {

                    switch (reader.LocalName) {
						// There are no named cases: every element is passed to the unprocessed
						// parser.
						default: Unprocessed.wkzpt(reader, message); break;
                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element with encrypted shared folder data and invalid recipients.
	 /// </summary>
	 internal class lmeld : zbjej<audap> {
        private yjdez Unprocessed;
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static lmeld albtn(string name) {
	        lmeld p = ydzdb.hoeuw<lmeld>(name);
		    if (p == null) {
		        p = new lmeld(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public lmeld(string name) : base(name) {
            Unprocessed = yjdez.nxjof(null);
		}

		#endregion

		fbolg encryptedSharedFolderDataCollectionParser;
		ixnpz invalidRecipientParser;
		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, audap message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {

                    switch (reader.LocalName) {
						case "EncryptedSharedFolderDataCollection":

							// The collection is walked through its own subtree reader, so the
							// outer reader does not move until the subtree is finished; each item
							// is then handed to its parser as a further nested subtree.
							System.Xml.XmlReader encryptedSharedFolderDataCollectionReader = reader.ReadSubtree();
							List<fawxx> encryptedSharedFolderDataCollectionList = new List<fawxx>();

							// A collection with no matching children leaves an empty array on the
							// message rather than null.
							while (ffiou(encryptedSharedFolderDataCollectionReader)) {
								// The node type is taken from the outer reader while the name
								// comes from the subtree reader, so both readers must stay on the
								// same node for an item to be picked up.
								if (reader.NodeType == XmlNodeType.Element && encryptedSharedFolderDataCollectionReader.LocalName == "EncryptedSharedFolderData") {
									this.encryptedSharedFolderDataCollectionParser = fbolg.utkva("EncryptedSharedFolderData");
									encryptedSharedFolderDataCollectionList.Add(this.encryptedSharedFolderDataCollectionParser.yfujs(encryptedSharedFolderDataCollectionReader.ReadSubtree()));
									thsfv(reader, "EncryptedSharedFolderData");

								}
								// Advances the subtree reader after every node, whether or not it
								// matched, so nodes with other names are stepped over instead of
								// ending the loop.
								egilg(encryptedSharedFolderDataCollectionReader);

							}

							message.wkhuf = encryptedSharedFolderDataCollectionList.ToArray();
							break;
						case "InvalidRecipients":

							System.Xml.XmlReader invalidRecipientsReader = reader.ReadSubtree();

							List<eqicx> invalidRecipientsList = new List<eqicx>();

							// An InvalidRecipients element with no InvalidRecipient children
							// leaves an empty array on the message.
							while (ffiou(invalidRecipientsReader)) {
								// As in the folder data collection, the node type is read from the
								// outer reader and the name from the subtree reader.
								if (reader.NodeType == XmlNodeType.Element && invalidRecipientsReader.LocalName == "InvalidRecipient") {
									this.invalidRecipientParser = ixnpz.rzpbk("InvalidRecipient");
									invalidRecipientsList.Add(this.invalidRecipientParser.yfujs(invalidRecipientsReader.ReadSubtree()));
									thsfv(reader, "InvalidRecipient");

								}
								egilg(invalidRecipientsReader);

							}

							message.uwliv = invalidRecipientsList.ToArray();
							break;
						default: Unprocessed.wkzpt(reader, message); break;
                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an encrypted shared folder data element.
	 /// </summary>
	 internal class fbolg : zbjej<fawxx> {
        private jdkgp unhandledValueParser;
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static fbolg utkva(string name) {
	        fbolg p = ydzdb.hoeuw<fbolg>(name);
		    if (p == null) {
		        p = new fbolg(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public fbolg(string name) : base(name) {
            unhandledValueParser = jdkgp.tpolt(null);
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, fawxx message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                // Any element becomes the unhandled value, so if several elements appear, only the
                // last one read is kept.
                if (reader.NodeType == XmlNodeType.Element) {

                    message.ncwmf = unhandledValueParser.noarh(reader);
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an invalid recipient element.
	 /// </summary>
	 internal class ixnpz : zbjej<eqicx> {
	    // object factory
        #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static ixnpz rzpbk(string name) {
	        ixnpz p = ydzdb.hoeuw<ixnpz>(name);
		    if (p == null) {
		        p = new ixnpz(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public ixnpz(string name) : base(name) {
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, eqicx message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
						case "SmtpAddress":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.ophzw = value;
							}
							break;
						case "ResponseCode":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.otpxw = qhcoo.vrtti(value);
							}
							break;
						case "MessageText":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.ywvmj = value;
							}
							break;

                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element in a successful response from GetDelegate method.
	 /// </summary>
	 internal class yneet : dhxca {
        private yjdez unprocessedParser;
        // child parsers
	    #region child parsers

	    iemdj responseMessagesParser;

	    #endregion
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static yneet gbvnk(string name) {
	        yneet p = ydzdb.hoeuw<yneet>(name);
		    if (p == null) {
		        p = new yneet(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public yneet(string name) : base(name) {
            unprocessedParser = yjdez.nxjof(null);
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public void qpibf(XmlReader reader, tdsfb message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {

                    switch (reader.LocalName) {
						case "ResponseMessages":

							System.Xml.XmlReader responseMessagesReader = reader.ReadSubtree();

							List<qvcjj> responseMessagesList = new List<qvcjj>();

							while (ffiou(responseMessagesReader)) {
								// Only children named DelegateUserResponseMessageType are parsed;
								// the others are stepped over and are not added to the list.
								if (reader.NodeType == XmlNodeType.Element && responseMessagesReader.LocalName == "DelegateUserResponseMessageType") {
									this.responseMessagesParser = iemdj.dxqcz("DelegateUserResponseMessageType");
									responseMessagesList.Add(this.responseMessagesParser.yfujs(responseMessagesReader.ReadSubtree()));
									thsfv(reader, "DelegateUserResponseMessageType");

								}
								egilg(responseMessagesReader);

							}

							message.zvdet = responseMessagesList.ToArray();
							break;
						default: unprocessedParser.wkzpt(reader, message); break;
                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element in a successful response from GetDelegate method.
	 /// </summary>
	 internal class iemdj : zbjej<qvcjj> {
        private yjdez unprocessedParser;
        // child parsers
	    #region child parsers

	    osvua delegateUserParser;

	    #endregion
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static iemdj dxqcz(string name) {
	        iemdj p = ydzdb.hoeuw<iemdj>(name);
		    if (p == null) {
		        p = new iemdj(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public iemdj(string name) : base(name) {
            unprocessedParser = yjdez.nxjof(null);
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, qvcjj message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {

                    switch (reader.LocalName) {
						case "DelegateUser":
							this.delegateUserParser = osvua.crufd("DelegateUser");
							message.hessz = this.delegateUserParser.yfujs(reader.ReadSubtree());
							thsfv(reader, "DelegateUser");

							break;
						default: unprocessedParser.wkzpt(reader, message); break;
                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element in a successful response from GetDelegate method.
	 /// </summary>
	 internal class osvua : zbjej<hdcsh> {
	    // child parsers
	    #region child parsers

	    klcpq userIdParser;
	    jamuc delegatePermissionsParser;

	    #endregion
	    // object factory
        #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static osvua crufd(string name) {
	        osvua p = ydzdb.hoeuw<osvua>(name);
		    if (p == null) {
		        p = new osvua(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public osvua(string name) : base(name) {
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, hdcsh message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
						case "UserId":
							this.userIdParser = klcpq.zqikv("UserId");
							message.goebw = this.userIdParser.yfujs(reader.ReadSubtree());
							thsfv(reader, "UserId");

							break;
						case "DelegatePermissions":
							this.delegatePermissionsParser = jamuc.vlxbd("DelegatePermissions");
							message.qdjmt = this.delegatePermissionsParser.yfujs(reader.ReadSubtree());
							thsfv(reader, "DelegatePermissions");

							break;
						case "ReceiveCopiesOfMeetingMessages":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts only "True" or "False" in any letter
								// case, with surrounding white space; a value such as "1" throws
								// FormatException. The flag on the next line is set only once the
								// conversion succeeds.
								message.omzet = System.Convert.ToBoolean(value);
								// Marks the value as present, so a false read from the response
								// can be told apart from a missing element.
								message.gyctn = true;
							}
							break;
						case "ViewPrivateItems":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.byxco = System.Convert.ToBoolean(value);
								message.fcwkk = true;
							}
							break;

                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element in a successful response from GetDelegate method.
	 /// </summary>
	 internal class klcpq : zbjej<vrqqq> {
	    // object factory
        #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static klcpq zqikv(string name) {
	        klcpq p = ydzdb.hoeuw<klcpq>(name);
		    if (p == null) {
		        p = new klcpq(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public klcpq(string name) : base(name) {
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, vrqqq message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
						case "SID":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.kydqr = value;
							}
							break;
						case "PrimarySmtpAddress":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.qafjd = value;
							}
							break;
						case "DisplayName":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.oawjt = value;
							}
							break;
						case "DistinguishedUser":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.wnfyk = uuwcd.ppbvy(value);
								// Set only when the element has content, so an empty
								// DistinguishedUser leaves the flag false.
								message.uerpj = true;
							}
							break;
						case "ExternalUserIdentity":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.onkty = value;
							}
							break;

                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element in a successful response from GetDelegate method.
	 /// </summary>
	 internal class jamuc : zbjej<mxtsr> {
	    // object factory
        #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static jamuc vlxbd(string name) {
	        jamuc p = ydzdb.hoeuw<jamuc>(name);
		    if (p == null) {
		        p = new jamuc(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public jamuc(string name) : base(name) {
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, mxtsr message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
						case "CalendarFolderPermissionLevel":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.yqyyq = vhsby.xauis(value);
								// Every permission level has its own presence flag, set only when
								// that element has content; an empty element leaves both the level
								// and its flag as they were.
								message.rkcfn = true;
							}
							break;
						case "TasksFolderPermissionLevel":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.ekuat = vhsby.xauis(value);
								message.atgdz = true;
							}
							break;
						case "InboxFolderPermissionLevel":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.orsti = vhsby.xauis(value);
								message.bflol = true;
							}
							break;
						case "ContactsFolderPermissionLevel":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.gwerq = vhsby.xauis(value);
								message.flmqz = true;
							}
							break;
						case "NotesFolderPermissionLevel":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.yxxqn = vhsby.xauis(value);
								message.hvcyr = true;
							}
							break;
						case "JournalFolderPermissionLevel":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.ojwif = vhsby.xauis(value);
								message.obgdu = true;
							}
							break;

                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element in a successful response from AddDelegate method.
	 /// </summary>
	 internal class kbxhi : zbjej<xsaqq> {
        private yneet respondServerVersionParser;
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static kbxhi wwznu(string name) {
	        kbxhi p = ydzdb.hoeuw<kbxhi>(name);
		    if (p == null) {
		        p = new kbxhi(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public kbxhi(string name) : base(name) {
            respondServerVersionParser = yneet.gbvnk(null);
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, xsaqq message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {

                    switch (reader.LocalName) {
						// Every element goes to the shared response-message parser, which fills
						// the ResponseMessages array on this message.
						default: respondServerVersionParser.qpibf(reader, message); break;
                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element in a successful response from RemoveDelegate method.
	 /// </summary>
	 internal class pdedo : zbjej<lcezi> {
        private yneet respondServerVersionParser;
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static pdedo xnqgf(string name) {
	        pdedo p = ydzdb.hoeuw<pdedo>(name);
		    if (p == null) {
		        p = new pdedo(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public pdedo(string name) : base(name) {
            respondServerVersionParser = yneet.gbvnk(null);
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, lcezi message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {

                    switch (reader.LocalName) {
						default: respondServerVersionParser.qpibf(reader, message); break;
                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element in a successful response from UpdateDelegate method.
	 /// </summary>
	 internal class uqjeh : zbjej<pgrgj> {
        private yneet respondServerVersionParser;
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static uqjeh iobsa(string name) {
	        uqjeh p = ydzdb.hoeuw<uqjeh>(name);
		    if (p == null) {
		        p = new uqjeh(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public uqjeh(string name) : base(name) {
            respondServerVersionParser = yneet.gbvnk(null);
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, pgrgj message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {

                    switch (reader.LocalName) {
						default: respondServerVersionParser.qpibf(reader, message); break;
                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element in a successful response with delegate meeting request delivery settings.
	 /// </summary>
	 internal class udsze : zbjej<ywtni> {
        private yneet respondServerVersionParser;
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static udsze pjmyg(string name) {
	        udsze p = ydzdb.hoeuw<udsze>(name);
		    if (p == null) {
		        p = new udsze(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public udsze(string name) : base(name) {
            respondServerVersionParser = yneet.gbvnk(null);
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, ywtni message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {

                    switch (reader.LocalName) {
						case "DeliverMeetingRequests":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.aexfa = obztb.anjzo(value);
								message.ttlxy = true;
							}
							break;
						// Elements other than DeliverMeetingRequests are handled by the shared
						// response-message parser, so this one message also gets its
						// ResponseMessages array.
						default: respondServerVersionParser.qpibf(reader, message); break;
                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element with a format.
	 /// </summary>
	 internal class rtlhy : dhxca {
	    // object factory
        #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static rtlhy auyxv(string name) {
	        rtlhy p = ydzdb.hoeuw<rtlhy>(name);
		    if (p == null) {
		        p = new rtlhy(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public rtlhy(string name) : base(name) {
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public void ckagr(XmlReader reader, lbgvg message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
						case "Format":

							// ReadContentAsString reads the content at the current node and
							// returns an empty string where there is none, so an empty Format is
							// passed on as "".
							string tmpformatValue = reader.ReadContentAsString();
							message.ijgui = uimrc.kcfkr(tmpformatValue);
							break;

                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element with a folder ID and a format.
	 /// </summary>
	 internal class wumsx : zbjej<txmjo> {
        private rtlhy ShippingRequestTypeParser;
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static wumsx tnxhu(string name) {
	        wumsx p = ydzdb.hoeuw<wumsx>(name);
		    if (p == null) {
		        p = new wumsx(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public wumsx(string name) : base(name) {
            ShippingRequestTypeParser = rtlhy.auyxv(null);
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, txmjo message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
						case "FolderId":
							message.sdlmo = reader.ReadContentAsString();
                            break;
						default: {
                                // Elements other than FolderId go to the format parser, which
                                // fills the format field on the same message.
                                this.ShippingRequestTypeParser.ckagr(reader, message);
								break;
							}

                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element with an item ID, a folder ID and a format.
	 /// </summary>
	 internal class vogsx : zbjej<sdwso> {
        private wumsx ShippingRequestTypeParser;
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static vogsx ixiia(string name) {
	        vogsx p = ydzdb.hoeuw<vogsx>(name);
		    if (p == null) {
		        p = new vogsx(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public vogsx(string name) : base(name) {
            ShippingRequestTypeParser = wumsx.tnxhu(null);
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, sdwso message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
						case "ItemId":
							message.bxxgu = reader.ReadContentAsString();
                            break;
						default: {
                                // Elements other than ItemId go to the folder parser, which in
                                // turn passes what it does not know on to the format parser, so
                                // one message receives all three values.
                                this.ShippingRequestTypeParser.wkzpt(reader, message);
								break;
							}

                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents a folder element with its mailbox and archive flag.
	 /// </summary>
	 internal class skadt : zbjej<tgugy> {
        private rtlhy FolderTypeParser;
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static skadt vajgv(string name) {
	        skadt p = ydzdb.hoeuw<skadt>(name);
		    if (p == null) {
		        p = new skadt(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public skadt(string name) : base(name) {
            FolderTypeParser = rtlhy.auyxv(null);
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, tgugy message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
						case "Id":
							message.dnhvl = reader.ReadContentAsString();
                            break;
						case "Mailbox":
							message.emufd = reader.ReadContentAsString();
                            break;
						case "IsArchive":
							// ReadContentAsBoolean follows XML Schema rules: it accepts "true",
							// "false", "1" and "0", and throws on any other text. The presence
							// flag is set only after a successful read.
							message.ggfcg = reader.ReadContentAsBoolean();
                            message.juhfd = true;
                            break;
						default: {
                                this.FolderTypeParser.ckagr(reader, message);
								break;
							}

                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents an element with a sync state and a list of item changes.
	 /// </summary>
	 internal class jopdd : zbjej<gxfug> {
        private yjdez Unprocessed;
        private xruph changesParser;
        // object factory
	    #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static jopdd kpdry(string name) {
	        jopdd p = ydzdb.hoeuw<jopdd>(name);
		    if (p == null) {
		        p = new jopdd(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public jopdd(string name) : base(name) {
            Unprocessed = yjdez.nxjof(null);
		}

		#endregion

		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, gxfug message) {

            if (dhxbx(reader)) egilg(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {

                    switch (reader.LocalName) {
						case "SyncState":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								message.mlvjs = value;
							}
							break;
						case "IncludesLastItemInRange":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts only "True" or "False", not "1" or
								// "0"; the presence flag is set only once the conversion succeeds.
								message.iomro = System.Convert.ToBoolean(value);
								message.sovug = true;
							}
							break;
						case "Changes":
							this.changesParser = xruph.hismx("Changes");
							// The change list is parsed from its own subtree, and the outer reader
							// is lined up with the end of Changes on the next line.
							message.iivdp = this.changesParser.yfujs(reader.ReadSubtree());
							thsfv(reader, "Changes");

							break;
                        default: Unprocessed.wkzpt(reader, message); break;
                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

        }
    }
	/// <summary>
	 /// Represents a list of item changes.
	 /// </summary>
	 internal class xruph : zbjej<locci> {
	    // object factory
        #region object factory

        /// <summary>
		/// Gets the parser object for the element with the specified name.
		/// </summary>
		/// <param name="name">Element name.</param>
		public static xruph hismx(string name) {
	        xruph p = ydzdb.hoeuw<xruph>(name);
		    if (p == null) {
		        p = new xruph(name);
		        ydzdb.rfvip(p);
		    }
		    return p;
		}

		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="name">Element name.</param>
		public xruph(string name) : base(name) {
		}

		#endregion

		vslmv deleteParser;
		uvezu readFlagChangeParser;
		cfbog updateParser;
		/// <summary>
		/// Reads the element from the reader and fills the passed object.
		/// </summary>
        public override void wkzpt(XmlReader reader, locci message) {

            if (dhxbx(reader)) egilg(reader);
            // Both lists start as copies of what the message already holds, so a second read
            // appends after the earlier changes instead of replacing them.
            List<object> tnxsf = message.tnxsf == null ? new List<object>() : new List<object>(message.tnxsf);
			// The two lists grow in lockstep: every case adds one parsed change and one kind
			// marker, so index i of the kind array always describes index i of the change array.
			// Adding a case that touches only one list breaks that pairing.
			List<mhypo> dteqi = message.dteqi == null ? new List<mhypo>() : new List<mhypo>(message.dteqi);
            do {
                if (reader.NodeType == XmlNodeType.Element ||
                    reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) 
                    {
						case "Delete":
							this.deleteParser = vslmv.jfagp("Delete");
							tnxsf.Add(this.deleteParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "Delete");
							dteqi.Add(mhypo.mjmkt);

							break;

						case "ReadFlagChange":
							this.readFlagChangeParser = uvezu.nzuiw("ReadFlagChange");
							tnxsf.Add(this.readFlagChangeParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "ReadFlagChange");
							dteqi.Add(mhypo.imydz);

							break;

						case "Update":
							this.updateParser = cfbog.gvnnm("Update");
							tnxsf.Add(this.updateParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "Update");
							dteqi.Add(mhypo.tfwbi);

							break;

						case "Create":
							// Create reuses the Update parser type, registered under the name
							// "Create", so created and updated items share one result shape and
							// differ only in the kind marker added after them.
							this.updateParser = cfbog.gvnnm("Create");
							tnxsf.Add(this.updateParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "Create");
							dteqi.Add(mhypo.patst);

							break;
                    }
                }
                if (kbqdb) egilg(reader);
            } while (clyfc(reader));

			// The arrays are written back only after the whole element has been read, so an
			// exception part way through leaves the message's earlier arrays untouched.
			message.tnxsf = tnxsf.ToArray();
			message.dteqi = dteqi.ToArray();

        }
    }
}
