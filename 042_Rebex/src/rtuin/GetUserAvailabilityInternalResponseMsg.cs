/*
 * Turns XML into object graphs, with one reader class per element kind: a settings block
 * (MailTipsEnabled, size limits, InternalDomains), a policy block (Rules, InternalDomains,
 * RefreshInterval), and below each rule a condition, an action with arguments, and lists of Value
 * strings. Each reader's pnnag walks sibling elements in a do/while loop driven by the base
 * helpers lbfyj, kauyc, tmjpg and xjgse, switches on LocalName, and stores text or child objects
 * on the target it was passed. A nested element goes to another reader taken from a static factory
 * that reuses an instance cached in tjugs under the element name. That reader is fed a ReadSubtree
 * of the node through wfwje, and bhzob is then called on the parent reader with the same name.
 * Repeated children gather in lists that are written to the target as arrays once their loop ends.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace rtuin
{
	internal class lvuuk: dlzjm<fvdmi>
	{
		/// <summary>
		/// Gets every element name lvuuk has no case for, together with the same target object, so
		/// unknown elements still reach a reader; built once per instance from esweu.itlnq(null).
		/// </summary>
		private esweu fallbackReader;
		/// <summary>
		/// Reassigned from the cache before each Domain element, so it only holds the most recently
		/// used child reader.
		/// </summary>
		private ayvmd domainReader;
		/// <summary>
		/// Returns the instance tjugs has cached for the element name, creating and registering one
		/// on the first call; later calls with the same name share that object, so per-parse data
		/// lives in locals and in the target, not in fields.
		/// </summary>
		public static lvuuk yldfk(string p0) {
			lvuuk instance = tjugs.dcvcu<lvuuk>(p0);
			if (instance == null) {
				instance = new lvuuk(p0);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		public lvuuk(string elementName): base(elementName) {
			this.fallbackReader = esweu.itlnq(null);
		}
		/// <summary>
		/// If lbfyj returns true, kauyc is called once before the loop; each pass handles the
		/// current node when it is an element or attribute, calls kauyc again when tmjpg is set,
		/// and the loop goes on while xjgse returns true.
		/// </summary>
		public override void pnnag(XmlReader p0, fvdmi p1) {
			{
				bool started = this.lbfyj(p0);
				if (started) {
					this.kauyc(p0);
				}
				do {
					if (((p0.NodeType == XmlNodeType.Element) || (p0.NodeType == XmlNodeType.Attribute))) {
						string showExternalText;
						string mailTipsText;
						string maxRecipientsText;
						string maxMessageSizeText;
						string thresholdText;
						XmlReader domainsReader;
						System.Collections.Generic.List<jcyer> domains;
						string policyTipsText;
						string capText;
						switch (p0.LocalName) {
						case "MailTipsEnabled":
							// An empty element is skipped, so the target field keeps whatever
							// value it had before.
							if ((p0.IsEmptyElement == false)) {
								{
									p0.Read();
									mailTipsText = p0.Value;
									// Convert.ToBoolean accepts only "True" or "False" in any
									// letter case, with surrounding white space allowed; text such
									// as "1" throws FormatException.
									p1.qvpxi = global::System.Convert.ToBoolean(mailTipsText);
								}
							}
							break;
						case "MaxRecipientsPerGetMailTipsRequest":
							if ((p0.IsEmptyElement == false)) {
								{
									p0.Read();
									maxRecipientsText = p0.Value;
									// Convert.ToInt32 throws FormatException on non-numeric text
									// and OverflowException beyond the Int32 range, for example
									// "3000000000".
									p1.efnsr = global::System.Convert.ToInt32(maxRecipientsText);
								}
							}
							break;
						case "MaxMessageSize":
							if ((p0.IsEmptyElement == false)) {
								{
									p0.Read();
									maxMessageSizeText = p0.Value;
									p1.gcmjx = global::System.Convert.ToInt32(maxMessageSizeText);
								}
							}
							break;
						case "LargeAudienceThreshold":
							if ((p0.IsEmptyElement == false)) {
								{
									p0.Read();
									thresholdText = p0.Value;
									p1.afjqf = global::System.Convert.ToInt32(thresholdText);
								}
							}
							break;
						case "ShowExternalRecipientCount":
							if ((p0.IsEmptyElement == false)) {
								{
									p0.Read();
									showExternalText = p0.Value;
									p1.umaqt = global::System.Convert.ToBoolean(showExternalText);
								}
							}
							break;
						case "InternalDomains":
							// The subtree reader limits the inner loop to this element's children;
							// each Domain child is parsed into a jcyer and added in document
							// order.
							domainsReader = p0.ReadSubtree();
							domains = new System.Collections.Generic.List<jcyer>();
							while (this.rzhry(domainsReader)) {
								if ((p0.NodeType == XmlNodeType.Element)) {
									switch (domainsReader.LocalName) {
									case "Domain":
										{
											this.domainReader = ayvmd.ugusg("Domain");
											domains.Add(this.domainReader.wfwje(domainsReader.ReadSubtree()));
											this.bhzob(p0, "Domain");
										}
										break;
									}
								}
								this.kauyc(domainsReader);
							}
							// With no Domain children this stores an empty array, not null, and it
							// replaces any array already on the target.
							p1.wcsgn = domains.ToArray();
							break;
						case "PolicyTipsEnabled":
							if ((p0.IsEmptyElement == false)) {
								{
									p0.Read();
									policyTipsText = p0.Value;
									p1.qeqnc = global::System.Convert.ToBoolean(policyTipsText);
								}
							}
							break;
						case "LargeAudienceCap":
							if ((p0.IsEmptyElement == false)) {
								{
									p0.Read();
									capText = p0.Value;
									p1.qsfxs = global::System.Convert.ToInt32(capText);
								}
							}
							break;
						default:
							// Any other name, including ones this reader knows only under a
							// different spelling, is passed on to the fallback reader with the
							// same target.
							this.fallbackReader.pnnag(p0, p1);
							break;
						}
					}
					// The extra kauyc call happens only when the base flag tmjpg is set; otherwise
					// the reader is left where the case put it.
					if (this.tmjpg) {
						this.kauyc(p0);
					}
				} while (this.xjgse(p0));
			}
		}
	}

	/// <summary>
	/// Fills one jcyer from a Domain element: its Name text and its IncludeSubdomains flag.
	/// </summary>
	internal class ayvmd: dlzjm<jcyer>
	{
		public static ayvmd ugusg(string p0) {
			ayvmd instance = tjugs.dcvcu<ayvmd>(p0);
			if (instance == null) {
				instance = new ayvmd(p0);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		public ayvmd(string elementName): base(elementName)
		{}
		public override void pnnag(XmlReader p0, jcyer p1) {
			{
				bool started = this.lbfyj(p0);
				if (started) {
					this.kauyc(p0);
				}
				do {
					if (((p0.NodeType == XmlNodeType.Element) || (p0.NodeType == XmlNodeType.Attribute))) {
						switch (p0.LocalName) {
						case "Name":
							p1.sthnl = p0.ReadContentAsString();
							break;
						case "IncludeSubdomains":
							// ReadContentAsBoolean follows XML Schema boolean rules, so "1" and
							// "0" are accepted as well as "true" and "false", unlike the
							// Convert.ToBoolean calls in lvuuk.
							p1.zbpvm = p0.ReadContentAsBoolean();
							// Set only when IncludeSubdomains is present, so a parsed false can be
							// told apart from a missing element, which leaves czbwc at its earlier
							// value.
							p1.czbwc = true;
							break;
						}
					}
					if (this.tmjpg) {
						this.kauyc(p0);
					}
				} while (this.xjgse(p0));
			}
		}
	}

	/// <summary>
	/// Fills an rdeyg: a Rules list of vrhhm, an InternalDomains list of jcyer and a
	/// RefreshInterval number, with any other element going to the esweu fallback.
	/// </summary>
	internal class voqld: dlzjm<rdeyg>
	{
		private esweu fallbackReader;
		private crfnl ruleReader;
		private ayvmd domainReader;
		public static voqld tvdgu(string p0) {
			voqld instance = tjugs.dcvcu<voqld>(p0);
			if (instance == null) {
				instance = new voqld(p0);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		public voqld(string elementName): base(elementName) {
			this.fallbackReader = esweu.itlnq(null);
		}
		public override void pnnag(XmlReader p0, rdeyg p1) {
			{
				bool started = this.lbfyj(p0);
				if (started) {
					this.kauyc(p0);
				}
				do {
					if (((p0.NodeType == XmlNodeType.Element) || (p0.NodeType == XmlNodeType.Attribute))) {
						System.Xml.XmlReader rulesReader;
						System.Collections.Generic.List<vrhhm> rules;
						System.Xml.XmlReader domainsReader;
						System.Collections.Generic.List<jcyer> domains;
						switch (p0.LocalName) {
						case "Rules":
							// Each Rule child is parsed by the cached crfnl reader; the resulting
							// array keeps document order and is empty, not null, when no Rule is
							// present.
							rulesReader = p0.ReadSubtree();
							rules = new System.Collections.Generic.List<vrhhm>();
							while (this.rzhry(rulesReader)) {
								if ((p0.NodeType == XmlNodeType.Element)) {
									switch (rulesReader.LocalName) {
									case "Rule":
										{
											this.ruleReader = crfnl.pmmxr("Rule");
											rules.Add(this.ruleReader.wfwje(rulesReader.ReadSubtree()));
											this.bhzob(p0, "Rule");
										}
										break;
									}
								}
								this.kauyc(rulesReader);
							}
							p1.huhqy = rules.ToArray();
							break;
						case "InternalDomains":
							domainsReader = p0.ReadSubtree();
							domains = new System.Collections.Generic.List<jcyer>();
							while (this.rzhry(domainsReader)) {
								if ((p0.NodeType == XmlNodeType.Element)) {
									switch (domainsReader.LocalName) {
									case "Domain":
										{
											this.domainReader = ayvmd.ugusg("Domain");
											domains.Add(this.domainReader.wfwje(domainsReader.ReadSubtree()));
											this.bhzob(p0, "Domain");
										}
										break;
									}
								}
								this.kauyc(domainsReader);
							}
							p1.yocww = domains.ToArray();
							break;
						case "RefreshInterval":
							// ReadContentAsInt applies XML Schema integer rules and throws on text
							// that is not a whole number within the Int32 range.
							p1.yklpn = p0.ReadContentAsInt();
							break;
						default:
							this.fallbackReader.pnnag(p0, p1);
							break;
						}
					}
					if (this.tmjpg) {
						this.kauyc(p0);
					}
				} while (this.xjgse(p0));
			}
		}
	}

	/// <summary>
	/// Fills one vrhhm from a Rule element, handing Condition to moyyi and Action to amdbf and
	/// reading Name, UserOverridable and Priority directly.
	/// </summary>
	internal class crfnl: dlzjm<vrhhm>
	{
		private moyyi conditionReader;
		private amdbf actionReader;
		public static crfnl pmmxr(string p0) {
			crfnl instance = tjugs.dcvcu<crfnl>(p0);
			if (instance == null) {
				instance = new crfnl(p0);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		public crfnl(string elementName): base(elementName)
		{}
		public override void pnnag(XmlReader p0, vrhhm p1) {
			{
				bool started = this.lbfyj(p0);
				if (started) {
					this.kauyc(p0);
				}
				do {
					if (((p0.NodeType == XmlNodeType.Element) || (p0.NodeType == XmlNodeType.Attribute))) {
						switch (p0.LocalName) {
						case "Condition":
							this.conditionReader = moyyi.shwoj("Condition");
							p1.aqjxn = this.conditionReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "Condition");
							break;
						case "Action":
							this.actionReader = amdbf.bgavq("Action");
							p1.wbzkw = this.actionReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "Action");
							break;
						case "Name":
							p1.dhfmc = p0.ReadContentAsString();
							break;
						case "UserOverridable":
							p1.nnksg = p0.ReadContentAsBoolean();
							break;
						case "Priority":
							p1.aguet = p0.ReadContentAsInt();
							break;
						}
					}
					if (this.tmjpg) {
						this.kauyc(p0);
					}
				} while (this.xjgse(p0));
			}
		}
	}

	/// <summary>
	/// Stores one condition as a value in fvylh plus a kwpuv tag in awoom naming which element it
	/// came from; every case sets both, so when several condition elements appear, the last one
	/// wins.
	/// </summary>
	internal class moyyi: dlzjm<acjfz>
	{
		private bjtht recipientIsReader;
		private kqhgb senderDepartmentsReader;
		private gcnqt andReader;
		public static moyyi shwoj(string p0) {
			moyyi instance = tjugs.dcvcu<moyyi>(p0);
			if (instance == null) {
				instance = new moyyi(p0);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		public moyyi(string elementName): base(elementName)
		{}
		public override void pnnag(XmlReader p0, acjfz p1) {
			{
				bool started = this.lbfyj(p0);
				if (started) {
					this.kauyc(p0);
				}
				do {
					if (((p0.NodeType == XmlNodeType.Element) || (p0.NodeType == XmlNodeType.Attribute))) {
						string trueValue;
						string allInternalValue;
						switch (p0.LocalName) {
						case "RecipientIs":
							this.recipientIsReader = bjtht.ozikj("RecipientIs");
							p1.fvylh = this.recipientIsReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "RecipientIs");
							// The tag is set after the child is parsed, so fvylh and awoom always
							// describe the same element, for example a RecipientIs child yields an
							// nzkbb with awoom = cjksm.
							p1.awoom = kwpuv.cjksm;
							break;
						case "SenderDepartments":
							this.senderDepartmentsReader = kqhgb.rluik("SenderDepartments");
							p1.fvylh = this.senderDepartmentsReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "SenderDepartments");
							p1.awoom = kwpuv.cgxvi;
							break;
						case "True":
							// An empty True or AllInternal is skipped here and leaves fvylh and
							// awoom unchanged, whereas gcnqt adds an operand for it.
							if ((p0.IsEmptyElement == false)) {
								{
									p0.Read();
									trueValue = p0.Value;
									p1.fvylh = trueValue;
									p1.awoom = kwpuv.gxzaw;
								}
							}
							break;
						case "AllInternal":
							if ((p0.IsEmptyElement == false)) {
								{
									p0.Read();
									allInternalValue = p0.Value;
									p1.fvylh = allInternalValue;
									p1.awoom = kwpuv.vrpep;
								}
							}
							break;
						case "And":
							this.andReader = gcnqt.yeeuw("And");
							p1.fvylh = this.andReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "And");
							p1.awoom = kwpuv.gqxkp;
							break;
						}
					}
					if (this.tmjpg) {
						this.kauyc(p0);
					}
				} while (this.xjgse(p0));
			}
		}
	}

	/// <summary>
	/// Fills a dlcfm from an And element: rtyty holds the operand objects and zodxi the matching
	/// jbedr kinds, index for index.
	/// </summary>
	internal class gcnqt: dlzjm<dlcfm>
	{
		private gcnqt andReader;
		private kqhgb senderDepartmentsReader;
		private bjtht recipientIsReader;
		public static gcnqt yeeuw(string p0) {
			gcnqt instance = tjugs.dcvcu<gcnqt>(p0);
			if (instance == null) {
				instance = new gcnqt(p0);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		public gcnqt(string elementName): base(elementName)
		{}
		public override void pnnag(XmlReader p0, dlcfm p1) {
			{
				bool started = this.lbfyj(p0);
				if (started) {
					this.kauyc(p0);
				}
				// The lists start from any arrays already on the target, so new operands are
				// appended after the existing ones instead of replacing them.
				System.Collections.Generic.List<System.Object> operands;
				if ((p1.rtyty == null)) {
					operands = new System.Collections.Generic.List<System.Object>();
				}
				else {
					operands = new System.Collections.Generic.List<System.Object>(p1.rtyty);
				}
				System.Collections.Generic.List<jbedr> operandKinds;
				if ((p1.zodxi == null)) {
					operandKinds = new System.Collections.Generic.List<jbedr>();
				}
				else {
					operandKinds = new System.Collections.Generic.List<jbedr>(p1.zodxi);
				}
				do {
					if (((p0.NodeType == XmlNodeType.Element) || (p0.NodeType == XmlNodeType.Attribute))) {
						string trueValue;
						string allInternalValue;
						switch (p0.LocalName) {
						// A nested And is parsed by the cached And reader, which may be this same
						// instance; the operand lists are locals, so each call builds its own.
						case "And":
							this.andReader = gcnqt.yeeuw("And");
							operands.Add(this.andReader.wfwje(p0.ReadSubtree()));
							this.bhzob(p0, "And");
							operandKinds.Add(jbedr.zwube);
							break;
						case "SenderDepartments":
							this.senderDepartmentsReader = kqhgb.rluik("SenderDepartments");
							operands.Add(this.senderDepartmentsReader.wfwje(p0.ReadSubtree()));
							this.bhzob(p0, "SenderDepartments");
							operandKinds.Add(jbedr.oagmw);
							break;
						// Inside And, an empty True or AllInternal adds an empty string without
						// moving the reader.
						case "True":
							trueValue = string.Empty;
							if ((p0.IsEmptyElement == false)) {
								p0.Read();
								trueValue = p0.Value;
							}
							// Every case adds exactly one operand and one kind, which keeps both
							// lists the same length; for
							// <True>x</True><RecipientIs>…</RecipientIs> the result is rtyty =
							// ["x", nzkbb] and zodxi = [dkpnx, jzvid].
							operands.Add(trueValue);
							operandKinds.Add(jbedr.dkpnx);
							break;
						case "RecipientIs":
							this.recipientIsReader = bjtht.ozikj("RecipientIs");
							operands.Add(this.recipientIsReader.wfwje(p0.ReadSubtree()));
							this.bhzob(p0, "RecipientIs");
							operandKinds.Add(jbedr.jzvid);
							break;
						case "AllInternal":
							allInternalValue = string.Empty;
							if ((p0.IsEmptyElement == false)) {
								p0.Read();
								allInternalValue = p0.Value;
							}
							operands.Add(allInternalValue);
							operandKinds.Add(jbedr.oastu);
							break;
						}
					}
					if (this.tmjpg) {
						this.kauyc(p0);
					}
				} while (this.xjgse(p0));
				// Written back only after the loop, replacing the earlier arrays with the merged
				// lists.
				p1.rtyty = operands.ToArray();
				p1.zodxi = operandKinds.ToArray();
			}
		}
	}

	/// <summary>
	/// Collects the text of each Value child into fpxqd, appending to any strings already there.
	/// </summary>
	internal class bjtht: dlzjm<nzkbb>
	{
		public static bjtht ozikj(string p0) {
			bjtht instance = tjugs.dcvcu<bjtht>(p0);
			if (instance == null) {
				instance = new bjtht(p0);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		public bjtht(string elementName): base(elementName)
		{}
		public override void pnnag(XmlReader p0, nzkbb p1) {
			{
				bool started = this.lbfyj(p0);
				if (started) {
					this.kauyc(p0);
				}
				System.Collections.Generic.List<string> values;
				if ((p1.fpxqd == null)) {
					values = new System.Collections.Generic.List<string>();
				}
				else {
					values = new System.Collections.Generic.List<string>(p1.fpxqd);
				}
				do {
					if (((p0.NodeType == XmlNodeType.Element) || (p0.NodeType == XmlNodeType.Attribute))) {
						string value;
						switch (p0.LocalName) {
						case "Value":
							// Read steps onto the node after the Value start tag, and its Value is
							// the string that is added.
							p0.Read();
							value = p0.Value;
							values.Add(value);
							break;
						}
					}
					if (this.tmjpg) {
						this.kauyc(p0);
					}
				} while (this.xjgse(p0));
				p1.fpxqd = values.ToArray();
			}
		}
	}

	/// <summary>
	/// Same shape as bjtht, but the Value strings go to widqw on a jwggy.
	/// </summary>
	internal class kqhgb: dlzjm<jwggy>
	{
		public static kqhgb rluik(string p0) {
			kqhgb instance = tjugs.dcvcu<kqhgb>(p0);
			if (instance == null) {
				instance = new kqhgb(p0);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		public kqhgb(string elementName): base(elementName)
		{}
		public override void pnnag(XmlReader p0, jwggy p1) {
			{
				bool started = this.lbfyj(p0);
				if (started) {
					this.kauyc(p0);
				}
				System.Collections.Generic.List<string> values;
				if ((p1.widqw == null)) {
					values = new System.Collections.Generic.List<string>();
				}
				else {
					values = new System.Collections.Generic.List<string>(p1.widqw);
				}
				do {
					if (((p0.NodeType == XmlNodeType.Element) || (p0.NodeType == XmlNodeType.Attribute))) {
						string value;
						switch (p0.LocalName) {
						case "Value":
							p0.Read();
							value = p0.Value;
							values.Add(value);
							break;
						}
					}
					if (this.tmjpg) {
						this.kauyc(p0);
					}
				} while (this.xjgse(p0));
				p1.widqw = values.ToArray();
			}
		}
	}

	/// <summary>
	/// Fills a jhwyx from an Action element: each Argument becomes an rpoxl appended to wpgwx, and
	/// Name is converted through oqxre.heskp.
	/// </summary>
	internal class amdbf: dlzjm<jhwyx>
	{
		private upvrm argumentReader;
		public static amdbf bgavq(string p0) {
			amdbf instance = tjugs.dcvcu<amdbf>(p0);
			if (instance == null) {
				instance = new amdbf(p0);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		public amdbf(string elementName): base(elementName)
		{}
		public override void pnnag(XmlReader p0, jhwyx p1) {
			{
				bool started = this.lbfyj(p0);
				if (started) {
					this.kauyc(p0);
				}
				System.Collections.Generic.List<rpoxl> arguments;
				if ((p1.wpgwx == null)) {
					arguments = new System.Collections.Generic.List<rpoxl>();
				}
				else {
					arguments = new System.Collections.Generic.List<rpoxl>(p1.wpgwx);
				}
				do {
					if (((p0.NodeType == XmlNodeType.Element) || (p0.NodeType == XmlNodeType.Attribute))) {
						string name;
						switch (p0.LocalName) {
						case "Argument":
							this.argumentReader = upvrm.gjrmj("Argument");
							arguments.Add(this.argumentReader.wfwje(p0.ReadSubtree()));
							this.bhzob(p0, "Argument");
							break;
						case "Name":
							name = p0.ReadContentAsString();
							// The text is mapped through oqxre.heskp before it is stored, so npvgi
							// holds that method's result, not the raw string.
							p1.npvgi = oqxre.heskp(name);
							break;
						}
					}
					if (this.tmjpg) {
						this.kauyc(p0);
					}
				} while (this.xjgse(p0));
				p1.wpgwx = arguments.ToArray();
			}
		}
	}

	/// <summary>
	/// Fills one rpoxl from an Argument element; only a Value child is read, into pmvwr, and a
	/// later Value overwrites an earlier one.
	/// </summary>
	internal class upvrm: dlzjm<rpoxl>
	{
		public static upvrm gjrmj(string p0) {
			upvrm instance = tjugs.dcvcu<upvrm>(p0);
			if (instance == null) {
				instance = new upvrm(p0);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		public upvrm(string elementName): base(elementName)
		{}
		public override void pnnag(XmlReader p0, rpoxl p1) {
			{
				bool started = this.lbfyj(p0);
				if (started) {
					this.kauyc(p0);
				}
				do {
					if (((p0.NodeType == XmlNodeType.Element) || (p0.NodeType == XmlNodeType.Attribute))) {
						switch (p0.LocalName) {
						case "Value":
							p1.pmvwr = p0.ReadContentAsString();
							break;
						}
					}
					if (this.tmjpg) {
						this.kauyc(p0);
					}
				} while (this.xjgse(p0));
			}
		}
	}

}
