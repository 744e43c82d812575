/*
 * Fills plain data objects from XML, one class per object type: each ReadInto walks the child
 * elements and attributes of the current element and matches each local name against that class's
 * own properties. Text values are stored as strings or converted to booleans, integers, dates,
 * byte arrays or enum-like values through converter classes. Nested elements are handed to other
 * bindings through ReadSubtree, and any name a class does not handle goes to a ResponseBaseBinding
 * fetched once in its constructor. Callers get instances through the static GetInstance, which
 * reuses an object from XmlBindingCache when Find returns one, so one instance and its fields
 * serve every read made under that name.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Ews
{
	/// <summary>
	/// Fills GetUMPinData. A PinInfo element is read by PinInfoBinding, UserUMMailboxPolicyGuid is
	/// kept as raw text, and every other name goes to the shared base binding.
	/// </summary>
	internal class GetUMPinBinding : XmlElementBinding<GetUMPinData>
	{
		/// <summary>
		/// Find is tried first; only when it returns null is a new instance built and passed to
		/// XmlBindingCache.Add. A later call that finds the registered object gets that same object
		/// back, so any field a previous ReadInto set on it is still there.
		/// </summary>
		public static GetUMPinBinding GetInstance(string name)
		{
			GetUMPinBinding instance = XmlBindingCache.Find<GetUMPinBinding>(name);
			if (instance == null)
			{
				instance = new GetUMPinBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Obtained with a null name in the constructor and used for every local name the switch
		/// below does not match.
		/// </summary>
		private ResponseBaseBinding baseBinding;
		/// <summary>
		/// Stays null until the first PinInfo element is read, because it is assigned inside the
		/// PinInfo case and not in the constructor; after that it holds the binding fetched most
		/// recently.
		/// </summary>
		private PinInfoBinding pinInfoBinding;

		public GetUMPinBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		/// <summary>
		/// The target is filled in place and nothing is returned; properties whose names never
		/// appear keep whatever value the target already had. An exception from a conversion leaves
		/// the properties set before it in place.
		/// </summary>
		public override void ReadInto(XmlReader reader, GetUMPinData target)
		{
			// When IsWrapperElement reports the current node as the wrapper, one MoveNext is made
			// before the loop, so the first dispatch does not run on the wrapper's own name.
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				// Only Element and Attribute nodes are dispatched; text, whitespace and end-tag
				// nodes skip the switch and go straight to the advance step below.
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					// Matching uses LocalName, so a namespace prefix makes no difference; the
					// comparison is case-sensitive, so "pininfo" would fall to the default branch.
					string elementName = reader.LocalName;
					switch(elementName)
					{
						case "PinInfo": { pinInfoBinding = PinInfoBinding.GetInstance("PinInfo");
								// ReadSubtree gives PinInfoBinding a reader bounded by PinInfo and
								// its descendants, so the nested read cannot run past the
								// element's end; SkipElement is then called on the outer reader
								// with the same name. A second PinInfo replaces the first.
								target.PinInfo = pinInfoBinding.Read(reader.ReadSubtree()); SkipElement(reader, "PinInfo"); break;}
						// An empty element such as <UserUMMailboxPolicyGuid/> leaves the property
						// unchanged. Otherwise one Read moves to the first child node and its
						// Value is stored unparsed, so text that is not a valid GUID is kept as it
						// is, and a child element in place of text yields an empty string.
						case "UserUMMailboxPolicyGuid": { if (!reader.IsEmptyElement)
							{ reader.Read(); string policyGuid = reader.Value;
								target.UserUMMailboxPolicyGuid = policyGuid;
							} break;}
						default: baseBinding.ReadProperty(reader, target); break;
					}
				}
				// Checked on every pass, including passes over non-element nodes; when
				// AdvanceRequired is true, one extra MoveNext runs before MoveToNextElement
				// decides whether the loop continues.
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Same shape and the same two handled properties as GetUMPinBinding, but filling
	/// ValidateUMPinData; the two switches are separate, so a change to one does not reach the
	/// other.
	/// </summary>
	internal class ValidateUMPinBinding : XmlElementBinding<ValidateUMPinData>
	{
		public static ValidateUMPinBinding GetInstance(string name)
		{
			ValidateUMPinBinding instance = XmlBindingCache.Find<ValidateUMPinBinding>(name);
			if (instance == null)
			{
				instance = new ValidateUMPinBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Fetched with a null name, so every binding in this file that does the same gets whatever
		/// object that GetInstance call returns.
		/// </summary>
		private ResponseBaseBinding baseBinding;
		private PinInfoBinding pinInfoBinding;

		public ValidateUMPinBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, ValidateUMPinData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					string elementName = reader.LocalName;
					switch(elementName)
					{
						// PinInfoBinding.GetInstance is called again at each matching element, so
						// the cache lookup happens once per PinInfo element read.
						case "PinInfo": { pinInfoBinding = PinInfoBinding.GetInstance("PinInfo");
								target.PinInfo = pinInfoBinding.Read(reader.ReadSubtree()); SkipElement(reader, "PinInfo"); break;}
						// Raw text as in GetUMPinBinding: no trimming, no format check, and an
						// empty element leaves the property untouched.
						case "UserUMMailboxPolicyGuid": { if (!reader.IsEmptyElement)
							{ reader.Read(); string policyGuid = reader.Value;
								target.UserUMMailboxPolicyGuid = policyGuid;
							} break;}
						default: baseBinding.ReadProperty(reader, target); break;
					}
				}
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills ResetUMMailboxData; KeepProperties is the only property parsed here, and every other
	/// element or attribute is delegated.
	/// </summary>
	internal class ResetUMMailboxBinding : XmlElementBinding<ResetUMMailboxData>
	{
		public static ResetUMMailboxBinding GetInstance(string name)
		{
			ResetUMMailboxBinding instance = XmlBindingCache.Find<ResetUMMailboxBinding>(name);
			if (instance == null)
			{
				instance = new ResetUMMailboxBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;

		public ResetUMMailboxBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, ResetUMMailboxData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					// Worked cases after Trim: " 1 " becomes "1" and gives true without calling
					// Convert; "0" gives false; " TRUE " becomes "TRUE" and Convert.ToBoolean
					// gives true; "2" or "yes" make Convert.ToBoolean throw a FormatException,
					// which leaves ReadInto with the target partly filled. An empty element leaves
					// KeepProperties unchanged.
					if (reader.LocalName == "KeepProperties") { if (!reader.IsEmptyElement) { reader.Read(); string keepProperties = reader.Value;
								// "1" and "0" are read first; Convert.ToBoolean accepts only "true"
								// or "false" in any letter case, with surrounding whitespace.
								keepProperties = keepProperties.Trim();
								target.KeepProperties = keepProperties == "1"
									|| (keepProperties != "0" && Convert.ToBoolean(keepProperties));
								} }
					else { baseBinding.ReadProperty(reader, target); }
				}
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills InitUMMailboxData with no properties of its own: every element or attribute goes to
	/// ResponseBaseBinding.ReadProperty, so what ends up in the target depends entirely on that
	/// method.
	/// </summary>
	internal class InitUMMailboxBinding : XmlElementBinding<InitUMMailboxData>
	{
		public static InitUMMailboxBinding GetInstance(string name)
		{
			InitUMMailboxBinding instance = XmlBindingCache.Find<InitUMMailboxBinding>(name);
			if (instance == null)
			{
				instance = new InitUMMailboxBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;

		public InitUMMailboxBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, InitUMMailboxData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{ baseBinding.ReadProperty(reader, target); }
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills GetUMCallSummaryData with two GUID strings kept as raw text and a grouping value
	/// parsed by a converter; other names are delegated.
	/// </summary>
	internal class GetUMCallSummaryBinding : XmlElementBinding<GetUMCallSummaryData>
	{
		public static GetUMCallSummaryBinding GetInstance(string name)
		{
			GetUMCallSummaryBinding instance = XmlBindingCache.Find<GetUMCallSummaryBinding>(name);
			if (instance == null)
			{
				instance = new GetUMCallSummaryBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;

		public GetUMCallSummaryBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, GetUMCallSummaryData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					string elementName = reader.LocalName;
					switch(elementName)
					{
						case "DailPlanGuid": { if (!reader.IsEmptyElement)
							{ reader.Read(); string dialPlanGuid = reader.Value;
								target.DialPlanGuid = dialPlanGuid;
							} break;}
						// GatewayGuid text is stored as it is; no GUID parsing happens here, so a
						// malformed value surfaces only where the string is later used.
						case "GatewayGuid": { if (!reader.IsEmptyElement)
							{ reader.Read(); string gatewayGuid = reader.Value;
								target.GatewayGuid = gatewayGuid;
							} break;}
						case "GroupRecordsBy": { if (!reader.IsEmptyElement)
							{ reader.Read(); string groupRecordsBy = reader.Value;
								// The raw text goes to UMCallSummaryGroupingConverter.Parse
								// unchanged; how unknown or differently cased text is handled
								// depends on that converter.
								target.GroupRecordsBy = UMCallSummaryGroupingConverter.Parse(groupRecordsBy);
							} break;}
						default: baseBinding.ReadProperty(reader, target); break;
					}
				}
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills GetUMCallDataRecordsData. Date and integer values are each paired with a Specified
	/// flag that is set only after their conversion succeeds, so a reader can tell "absent" from a
	/// default value.
	/// </summary>
	internal class GetUMCallDataRecordsBinding : XmlElementBinding<GetUMCallDataRecordsData>
	{
		public static GetUMCallDataRecordsBinding GetInstance(string name)
		{
			GetUMCallDataRecordsBinding instance = XmlBindingCache.Find<GetUMCallDataRecordsBinding>(name);
			if (instance == null)
			{
				instance = new GetUMCallDataRecordsBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;

		public GetUMCallDataRecordsBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, GetUMCallDataRecordsData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					string elementName = reader.LocalName;
					switch(elementName)
					{
						case "StartDateTime": { if (!reader.IsEmptyElement)
							{ reader.Read(); string startDateTime = reader.Value;
								// The Specified flag is set only after conversion succeeds. If
								// ToDateTime throws, the flag stays false and the exception
								// propagates. XmlConvert.ToDateTime ignores the culture.
								target.StartDateTime = XmlConvert.ToDateTime(startDateTime,
									XmlDateTimeSerializationMode.RoundtripKind);
								target.StartDateTimeSpecified = true; } break;}
						// Parsed the same way as StartDateTime, and EndDateTimeSpecified likewise
						// becomes true only after the conversion returns.
						case "EndDateTime": { if (!reader.IsEmptyElement)
							{ reader.Read(); string endDateTime = reader.Value;
								// With RoundtripKind, text ending in "Z" gives a DateTime of kind
								// Utc, text with an explicit offset is converted to local time
								// with kind Local, and text with no zone gives kind Unspecified.
								target.EndDateTime = XmlConvert.ToDateTime(endDateTime,
									XmlDateTimeSerializationMode.RoundtripKind);
								target.EndDateTimeSpecified = true; } break;}
						case "Offset": { if (!reader.IsEmptyElement)
							{ reader.Read(); string offset = reader.Value;
								// Convert.ToInt32 parses with the current culture: "25" gives 25
								// and "-5" gives -5 with no range check here; "3000000000" throws
								// OverflowException and "abc" or "" throws FormatException, in
								// both cases before OffsetSpecified is set.
								target.Offset = Convert.ToInt32(offset); target.OffsetSpecified = true; } break;}
						case "NumberOfRecords": { if (!reader.IsEmptyElement)
							{ reader.Read(); string numberOfRecords = reader.Value;
								// A value of "0" still sets NumberOfRecordsSpecified to true, so
								// an explicit zero differs from an absent element; a non-numeric
								// value throws before the flag is touched.
								target.NumberOfRecords = Convert.ToInt32(numberOfRecords); target.NumberOfRecordsSpecified = true; } break;}
						case "UserLegacyExchangeDN": { if (!reader.IsEmptyElement)
							{ reader.Read(); string legacyDn = reader.Value;
								// Stored exactly as read; the distinguished-name text is not
								// parsed or validated.
								target.UserLegacyExchangeDN = legacyDn;
							} break;}
						case "FilterBy": { if (!reader.IsEmptyElement)
							{ reader.Read(); string filterBy = reader.Value;
								// The raw FilterBy text goes to
								// UMCallDataRecordsFilterConverter.Parse, and any rejection of
								// unknown values happens there.
								target.FilterBy = UMCallDataRecordsFilterConverter.Parse(filterBy);
							} break;}
						default: baseBinding.ReadProperty(reader, target); break;
					}
				}
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills GetUMCallDataRecordsResult with one nested CDRData object; all other names are
	/// delegated to the base binding.
	/// </summary>
	internal class GetUMCallDataRecordsResultBinding : XmlElementBinding<GetUMCallDataRecordsResult>
	{
		public static GetUMCallDataRecordsResultBinding GetInstance(string name)
		{
			GetUMCallDataRecordsResultBinding instance = XmlBindingCache.Find<GetUMCallDataRecordsResultBinding>(name);
			if (instance == null)
			{
				instance = new GetUMCallDataRecordsResultBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;
		/// <summary>
		/// Assigned only when a CDRData element is met, using the instance cached under the name
		/// "CDRData".
		/// </summary>
		private CDRDataBinding cdrDataBinding;

		public GetUMCallDataRecordsResultBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, GetUMCallDataRecordsResult target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{ if (reader.LocalName == "CDRData") { cdrDataBinding = CDRDataBinding.GetInstance("CDRData");
						// Each CDRData element replaces target.CDRData, so when the element
						// repeats only the last one is kept; the nested reader from ReadSubtree
						// keeps CDRDataBinding within this element.
						target.CDRData = cdrDataBinding.Read(reader.ReadSubtree()); SkipElement(reader, "CDRData"); } else { baseBinding.ReadProperty(reader, target); } }
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills CompleteSpeechRecognitionData with a nested RecognitionId object and binary audio
	/// decoded from Base64 text.
	/// </summary>
	internal class CompleteSpeechRecognitionBinding : XmlElementBinding<CompleteSpeechRecognitionData>
	{
		public static CompleteSpeechRecognitionBinding GetInstance(string name)
		{
			CompleteSpeechRecognitionBinding instance = XmlBindingCache.Find<CompleteSpeechRecognitionBinding>(name);
			if (instance == null)
			{
				instance = new CompleteSpeechRecognitionBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;
		private RecognitionIdBinding recognitionIdBinding;

		public CompleteSpeechRecognitionBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, CompleteSpeechRecognitionData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					string elementName = reader.LocalName;
					switch(elementName)
					{
						// RecognitionId is read through its own binding over a subtree reader, the
						// same nested pattern PinInfo uses above; a repeated element overwrites
						// the earlier result.
						case "RecognitionId": { recognitionIdBinding = RecognitionIdBinding.GetInstance("RecognitionId");
								target.RecognitionId = recognitionIdBinding.Read(reader.ReadSubtree()); SkipElement(reader, "RecognitionId"); break;}
						case "AudioData": { if (!reader.IsEmptyElement)
							{ reader.Read(); string audioData = reader.Value;
								// Convert.FromBase64String turns "AQID" into the three bytes 1, 2,
								// 3 and ignores whitespace inside the text; text whose length is
								// not a multiple of four after whitespace removal, or that has
								// characters outside the Base64 alphabet, throws FormatException.
								// An empty element leaves AudioData unchanged.
								target.AudioData = Convert.FromBase64String(audioData);
							} break;}
						default: baseBinding.ReadProperty(reader, target); break;
					}
				}
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills StartSpeechRecognitionData with four string properties; culture, time zone and both
	/// GUIDs are stored as raw text, so nothing here checks that they name a real culture, zone or
	/// object.
	/// </summary>
	internal class StartSpeechRecognitionBinding : XmlElementBinding<StartSpeechRecognitionData>
	{
		public static StartSpeechRecognitionBinding GetInstance(string name)
		{
			StartSpeechRecognitionBinding instance = XmlBindingCache.Find<StartSpeechRecognitionBinding>(name);
			if (instance == null)
			{
				instance = new StartSpeechRecognitionBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;

		public StartSpeechRecognitionBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, StartSpeechRecognitionData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					string elementName = reader.LocalName;
					switch(elementName)
					{
						case "Culture": { if (!reader.IsEmptyElement)
							{ reader.Read(); string culture = reader.Value;
								target.Culture = culture;
							} break;}
						case "TimeZone": { if (!reader.IsEmptyElement)
							{ reader.Read(); string timeZone = reader.Value;
								target.TimeZone = timeZone;
							} break;}
						case "UserObjectGuid": { if (!reader.IsEmptyElement)
							{ reader.Read(); string userObjectGuid = reader.Value;
								target.UserObjectGuid = userObjectGuid;
							} break;}
						case "TenantGuid": { if (!reader.IsEmptyElement)
							{ reader.Read(); string tenantGuid = reader.Value;
								target.TenantGuid = tenantGuid;
							} break;}
						default: baseBinding.ReadProperty(reader, target); break;
					}
				}
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills GetUserPhotoData: Email is copied as text, and SizeRequested is parsed by
	/// UserPhotoSizeConverter, which decides how unknown size names are treated.
	/// </summary>
	internal class GetUserPhotoBinding : XmlElementBinding<GetUserPhotoData>
	{
		public static GetUserPhotoBinding GetInstance(string name)
		{
			GetUserPhotoBinding instance = XmlBindingCache.Find<GetUserPhotoBinding>(name);
			if (instance == null)
			{
				instance = new GetUserPhotoBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;

		public GetUserPhotoBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, GetUserPhotoData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					string elementName = reader.LocalName;
					switch(elementName)
					{
						case "Email": { if (!reader.IsEmptyElement)
							{ reader.Read(); string email = reader.Value;
								// No address syntax check happens here; whatever text the element
								// holds becomes Email.
								target.Email = email;
							} break;}
						case "SizeRequested": { if (!reader.IsEmptyElement)
							{ reader.Read(); string sizeRequested = reader.Value;
								target.SizeRequested = UserPhotoSizeConverter.Parse(sizeRequested);
							} break;}
						default: baseBinding.ReadProperty(reader, target); break;
					}
				}
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills ImListData with no properties of its own; every element or attribute is passed to the
	/// base binding, the same as InitUMMailboxBinding.
	/// </summary>
	internal class ImListBinding : XmlElementBinding<ImListData>
	{
		public static ImListBinding GetInstance(string name)
		{
			ImListBinding instance = XmlBindingCache.Find<ImListBinding>(name);
			if (instance == null)
			{
				instance = new ImListBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;

		public ImListBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, ImListData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{ baseBinding.ReadProperty(reader, target); }
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills ImListMigrationData; ImListMigrationCompleted is the only property parsed here.
	/// </summary>
	internal class ImListMigrationBinding : XmlElementBinding<ImListMigrationData>
	{
		public static ImListMigrationBinding GetInstance(string name)
		{
			ImListMigrationBinding instance = XmlBindingCache.Find<ImListMigrationBinding>(name);
			if (instance == null)
			{
				instance = new ImListMigrationBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;

		public ImListMigrationBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, ImListMigrationData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					if (reader.LocalName == "ImListMigrationCompleted") { if (!reader.IsEmptyElement) { reader.Read();
								string migrationCompleted = reader.Value;
							// Unlike KeepProperties, this goes straight to Convert.ToBoolean:
							// "true" or " False " are accepted in any letter case, while "1" or
							// "0" throw FormatException. An empty element leaves the property
							// unchanged.
							target.ImListMigrationCompleted = Convert.ToBoolean(migrationCompleted); } }
					else { baseBinding.ReadProperty(reader, target); }
				}
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills SetImGroupData with a nested GroupId read by ItemIdBinding and a new display name kept
	/// as raw text.
	/// </summary>
	internal class SetImGroupBinding : XmlElementBinding<SetImGroupData>
	{
		public static SetImGroupBinding GetInstance(string name)
		{
			SetImGroupBinding instance = XmlBindingCache.Find<SetImGroupBinding>(name);
			if (instance == null)
			{
				instance = new SetImGroupBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;
		/// <summary>
		/// Holds an ItemIdBinding fetched under the name "GroupId"; it stays null until a GroupId
		/// element is read.
		/// </summary>
		private ItemIdBinding groupIdBinding;

		public SetImGroupBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, SetImGroupData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					string elementName = reader.LocalName;
					switch(elementName)
					{
						case "GroupId": { groupIdBinding = ItemIdBinding.GetInstance("GroupId");
								// The subtree reader limits ItemIdBinding to the GroupId element;
								// if GroupId appears more than once, the last one wins.
								target.GroupId = groupIdBinding.Read(reader.ReadSubtree()); SkipElement(reader, "GroupId"); break;}
						case "NewDisplayName": { if (!reader.IsEmptyElement)
							{ reader.Read(); string newDisplayName = reader.Value;
								// An empty NewDisplayName element leaves the property unchanged
								// rather than setting it to an empty string.
								target.NewDisplayName = newDisplayName;
							} break;}
						default: baseBinding.ReadProperty(reader, target); break;
					}
				}
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills RemoveImGroupData; only GroupId is handled here, read through ItemIdBinding, and all
	/// other names are delegated.
	/// </summary>
	internal class RemoveImGroupBinding : XmlElementBinding<RemoveImGroupData>
	{
		public static RemoveImGroupBinding GetInstance(string name)
		{
			RemoveImGroupBinding instance = XmlBindingCache.Find<RemoveImGroupBinding>(name);
			if (instance == null)
			{
				instance = new RemoveImGroupBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;
		private ItemIdBinding groupIdBinding;

		public RemoveImGroupBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, RemoveImGroupData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{ if (reader.LocalName == "GroupId") { groupIdBinding = ItemIdBinding.GetInstance("GroupId");
						// Same GroupId handling as in SetImGroupBinding, written as an if/else
						// because there is only one handled name.
						target.GroupId = groupIdBinding.Read(reader.ReadSubtree()); SkipElement(reader, "GroupId"); } else { baseBinding.ReadProperty(reader, target); } }
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills ImGroupData. Its own code handles only GroupId, and the remaining names it may carry
	/// are left to the base binding.
	/// </summary>
	internal class ImGroupBinding : XmlElementBinding<ImGroupData>
	{
		public static ImGroupBinding GetInstance(string name)
		{
			ImGroupBinding instance = XmlBindingCache.Find<ImGroupBinding>(name);
			if (instance == null)
			{
				instance = new ImGroupBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;
		private ItemIdBinding groupIdBinding;

		public ImGroupBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, ImGroupData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{ if (reader.LocalName == "GroupId") { groupIdBinding = ItemIdBinding.GetInstance("GroupId");
						target.GroupId = groupIdBinding.Read(reader.ReadSubtree()); SkipElement(reader, "GroupId"); } else { baseBinding.ReadProperty(reader, target); } }
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills RemoveContactFromImListData, where the single handled element ContactId is read
	/// through an ItemIdBinding fetched under the name "ContactId".
	/// </summary>
	internal class RemoveContactFromImListBinding : XmlElementBinding<RemoveContactFromImListData>
	{
		public static RemoveContactFromImListBinding GetInstance(string name)
		{
			RemoveContactFromImListBinding instance = XmlBindingCache.Find<RemoveContactFromImListBinding>(name);
			if (instance == null)
			{
				instance = new RemoveContactFromImListBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;
		private ItemIdBinding contactIdBinding;

		public RemoveContactFromImListBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, RemoveContactFromImListData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{ if (reader.LocalName == "ContactId") { contactIdBinding = ItemIdBinding.GetInstance("ContactId");
						// A repeated ContactId overwrites the earlier one; any other name,
						// including an unrelated id element, goes to the base binding.
						target.ContactId = contactIdBinding.Read(reader.ReadSubtree()); SkipElement(reader, "ContactId"); } else { baseBinding.ReadProperty(reader, target); } }
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills GetImItemsData with three arrays: contact ids and group ids, each built from up to
	/// four kinds of id element, and extended properties.
	/// </summary>
	internal class GetImItemsBinding : XmlElementBinding<GetImItemsData>
	{
		public static GetImItemsBinding GetInstance(string name)
		{
			GetImItemsBinding instance = XmlBindingCache.Find<GetImItemsBinding>(name);
			if (instance == null)
			{
				instance = new GetImItemsBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// The id bindings below are each assigned only when a child of their name is met inside
		/// ContactIds or GroupIds, so each one can stay null for the whole read.
		/// </summary>
		private ResponseBaseBinding baseBinding;
		private RecurringMasterItemIdBinding recurringMasterItemIdBinding;
		private RecurringMasterItemIdRangesBinding recurringMasterItemIdRangesBinding;
		private ItemIdBinding itemIdBinding;
		private OccurrenceItemIdBinding occurrenceItemIdBinding;
		private ExtendedPropertyBinding extendedPropertyBinding;

		public GetImItemsBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, GetImItemsData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					string elementName = reader.LocalName;
					switch(elementName)
					{
						// A subtree reader bounds the scan to the ContactIds element;
						// ReadChildElement drives the loop, and each recognized child is read by
						// its own binding and added in document order. For the children ItemId,
						// Foo, OccurrenceItemId the result holds two ids, because a name without a
						// case adds nothing.
						case "ContactIds": { XmlReader contactsReader = reader.ReadSubtree();
								List<BaseItemId> contactIds = new List<BaseItemId>();
								while (ReadChildElement(contactsReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch(contactsReader.LocalName)
										{
											case "RecurringMasterItemId": { recurringMasterItemIdBinding = RecurringMasterItemIdBinding.GetInstance("RecurringMasterItemId");
													// Each nested binding's result is cast to BaseItemId
													// so the four id kinds can share one list.
													contactIds.Add((BaseItemId) recurringMasterItemIdBinding.Read(contactsReader.ReadSubtree()));
													SkipElement(reader, "RecurringMasterItemId"); break;}
											case "RecurringMasterItemIdRanges": { recurringMasterItemIdRangesBinding = RecurringMasterItemIdRangesBinding.GetInstance("RecurringMasterItemIdRanges");
													contactIds.Add((BaseItemId) recurringMasterItemIdRangesBinding.Read(contactsReader.ReadSubtree()));
													SkipElement(reader, "RecurringMasterItemIdRanges"); break;}
											case "ItemId": { itemIdBinding = ItemIdBinding.GetInstance("ItemId");
													contactIds.Add((BaseItemId) itemIdBinding.Read(contactsReader.ReadSubtree()));
													SkipElement(reader, "ItemId"); break;}
											case "OccurrenceItemId": { occurrenceItemIdBinding = OccurrenceItemIdBinding.GetInstance("OccurrenceItemId");
													contactIds.Add((BaseItemId) occurrenceItemIdBinding.Read(contactsReader.ReadSubtree()));
													SkipElement(reader, "OccurrenceItemId"); break;}
										}
									}
									// MoveNext on the subtree reader runs on every pass, whether
									// or not the child was recognized, before ReadChildElement is
									// asked for the next child.
									MoveNext(contactsReader);
								}
								// The array is assigned only after the loop ends, so an exception
								// while reading a child leaves ContactIds as it was. A container
								// with no recognized children gives an empty array, not null.
								target.ContactIds = contactIds.ToArray(); break;}
						// Accepts the same four child names as ContactIds in a different order;
						// the order of the cases does not change the result, which follows
						// document order.
						case "GroupIds": { XmlReader groupsReader = reader.ReadSubtree();
								List<BaseItemId> groupIds = new List<BaseItemId>();
								while (ReadChildElement(groupsReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch(groupsReader.LocalName)
										{
											case "RecurringMasterItemIdRanges": { recurringMasterItemIdRangesBinding = RecurringMasterItemIdRangesBinding.GetInstance("RecurringMasterItemIdRanges");
													groupIds.Add((BaseItemId) recurringMasterItemIdRangesBinding.Read(groupsReader.ReadSubtree()));
													SkipElement(reader, "RecurringMasterItemIdRanges"); break;}
											case "OccurrenceItemId": { occurrenceItemIdBinding = OccurrenceItemIdBinding.GetInstance("OccurrenceItemId");
													groupIds.Add((BaseItemId) occurrenceItemIdBinding.Read(groupsReader.ReadSubtree()));
													SkipElement(reader, "OccurrenceItemId"); break;}
											case "RecurringMasterItemId": { recurringMasterItemIdBinding = RecurringMasterItemIdBinding.GetInstance("RecurringMasterItemId");
													groupIds.Add((BaseItemId) recurringMasterItemIdBinding.Read(groupsReader.ReadSubtree()));
													SkipElement(reader, "RecurringMasterItemId"); break;}
											case "ItemId": { itemIdBinding = ItemIdBinding.GetInstance("ItemId");
													groupIds.Add((BaseItemId) itemIdBinding.Read(groupsReader.ReadSubtree()));
													SkipElement(reader, "ItemId"); break;}
										}
									}
									MoveNext(groupsReader);
								}
								// As with ContactIds, GroupIds is replaced as a whole, only after
								// every child has been read.
								target.GroupIds = groupIds.ToArray(); break;}
						// Only children named ExtendedProperty are collected, each read through
						// ExtendedPropertyBinding over its own subtree; children with other names
						// are passed over.
						case "ExtendedProperties": { XmlReader propertiesReader = reader.ReadSubtree();
								List<ExtendedProperty> properties = new List<ExtendedProperty>();
								while (ReadChildElement(propertiesReader))
								{
									if (((reader.NodeType == XmlNodeType.Element) && propertiesReader.LocalName == "ExtendedProperty"))
									{ extendedPropertyBinding = ExtendedPropertyBinding.GetInstance("ExtendedProperty");
										properties.Add(extendedPropertyBinding.Read(propertiesReader.ReadSubtree())); SkipElement(reader, "ExtendedProperty"); }
									MoveNext(propertiesReader);
								}
								// An ExtendedProperties element with no ExtendedProperty children
								// still sets an empty array.
								target.ExtendedProperties = properties.ToArray(); break;}
						default: baseBinding.ReadProperty(reader, target); break;
					}
				}
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills GetImItemListData; ExtendedProperties is its only handled element, read into an array
	/// the same way as in GetImItemsBinding.
	/// </summary>
	internal class GetImItemListBinding : XmlElementBinding<GetImItemListData>
	{
		public static GetImItemListBinding GetInstance(string name)
		{
			GetImItemListBinding instance = XmlBindingCache.Find<GetImItemListBinding>(name);
			if (instance == null)
			{
				instance = new GetImItemListBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;
		/// <summary>
		/// Stays null until the first ExtendedProperty child is read, then holds the instance
		/// cached under "ExtendedProperty".
		/// </summary>
		private ExtendedPropertyBinding extendedPropertyBinding;

		public GetImItemListBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, GetImItemListData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					if (reader.LocalName == "ExtendedProperties") { XmlReader propertiesReader = reader.ReadSubtree();
						List<ExtendedProperty> properties = new List<ExtendedProperty>();
						while (ReadChildElement(propertiesReader))
						{
							if (((reader.NodeType == XmlNodeType.Element) && propertiesReader.LocalName == "ExtendedProperty"))
							{ extendedPropertyBinding = ExtendedPropertyBinding.GetInstance("ExtendedProperty");
								properties.Add(extendedPropertyBinding.Read(propertiesReader.ReadSubtree())); SkipElement(reader, "ExtendedProperty"); }
							MoveNext(propertiesReader);
						}
						// The collected list becomes the array only after the whole container has
						// been read; other names are delegated to the base binding.
						target.ExtendedProperties = properties.ToArray(); } else { baseBinding.ReadProperty(reader, target); }
				}
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills AddNewImContactToGroupData with two strings; the SMTP address and display name are
	/// stored as raw text with no format check.
	/// </summary>
	internal class AddNewImContactToGroupBinding : XmlElementBinding<AddNewImContactToGroupData>
	{
		public static AddNewImContactToGroupBinding GetInstance(string name)
		{
			AddNewImContactToGroupBinding instance = XmlBindingCache.Find<AddNewImContactToGroupBinding>(name);
			if (instance == null)
			{
				instance = new AddNewImContactToGroupBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;

		public AddNewImContactToGroupBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, AddNewImContactToGroupData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					string elementName = reader.LocalName;
					switch(elementName)
					{
						// An empty SmtpAddress element leaves the property unchanged; text is
						// taken from the first child node only.
						case "SmtpAddress": { if (!reader.IsEmptyElement)
							{ reader.Read(); string smtpAddress = reader.Value;
								target.SmtpAddress = smtpAddress;
							} break;}
						case "DisplayName": { if (!reader.IsEmptyElement)
							{ reader.Read(); string displayName = reader.Value;
								target.DisplayName = displayName;
							} break;}
						default: baseBinding.ReadProperty(reader, target); break;
					}
				}
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// Fills AddImGroupData, where DisplayName is the only handled element and every other element
	/// or attribute goes to the base binding.
	/// </summary>
	internal class AddImGroupBinding : XmlElementBinding<AddImGroupData>
	{
		public static AddImGroupBinding GetInstance(string name)
		{
			AddImGroupBinding instance = XmlBindingCache.Find<AddImGroupBinding>(name);
			if (instance == null)
			{
				instance = new AddImGroupBinding(name);
				XmlBindingCache.Add(instance);
			}
			return instance;
		}

		private ResponseBaseBinding baseBinding;

		public AddImGroupBinding(string name) : base(name)
		{
			baseBinding = ResponseBaseBinding.GetInstance(null);
		}

		public override void ReadInto(XmlReader reader, AddImGroupData target)
		{
			if (IsWrapperElement(reader)) { MoveNext(reader); }
			do
			{
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					if (reader.LocalName == "DisplayName") { if (!reader.IsEmptyElement) { reader.Read();
								string displayName = reader.Value;
							// Value comes from the node after the start tag, so entity references
							// in plain text arrive already expanded ("a &amp; b" is stored as "a &
							// b"), while a child element in place of text stores an empty string.
							target.DisplayName = displayName; } }
					else { baseBinding.ReadProperty(reader, target); }
				}
				if (AdvanceRequired) { MoveNext(reader); }
			}
			while (MoveToNextElement(reader));
		}
	}
}
