#pragma warning disable 1591

namespace Rebex.Exchange
{

	#region Element serializers

	/// <summary>
	/// Fills an `HLT`. Only `ClientIntent` is read here; every other element or attribute name
	/// goes, with the same reader and object, to the `ZO` serializer set up in the constructor.
	/// </summary>
	internal class KKV : RO<HLT>
	{
		private ZO _baseSerializer;
		private VKV _clientIntentSerializer;

		public KKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = ZO.SB(null);
		}

		/// <summary>
		/// Asks `FO.B` for a `KKV` under `nsUri`. Only when that yields null is a new `KKV` built,
		/// handed to `FO.N` and returned; otherwise the instance from `FO.B` is returned as is.
		/// </summary>
		public static KKV SB(string nsUri)
		{
			KKV sr = FO.B<KKV>(nsUri);
			if(sr == null)
			{
				sr = new KKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, HLT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				// Matching on `LocalName` for both element and attribute nodes means a name is
				// recognised in either form, and any namespace prefix is left out of the
				// comparison.
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ClientIntent":
							// The element name is what is passed as `nsUri`, so the child
							// serializer is looked up under "ClientIntent"; the field keeps only
							// the most recent instance.
							_clientIntentSerializer = VKV.SB("ClientIntent");
							// `ReadSubtree` gives a reader limited to this `ClientIntent` element
							// and its descendants, and the object built from it is stored in
							// `obj.EV`.
							obj.EV = _clientIntentSerializer.JB(reader.ReadSubtree());
							QB(reader, "ClientIntent");
							break;
						default:
							// Names not handled above reach the `ZO` serializer with the same
							// `obj`, so `HLT` must be usable where that serializer's `JB` expects
							// its argument type.
							_baseSerializer.JB(reader, obj);
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills an `FLT`. `ItemId` is handed to `TKV`; `Intent`, `ItemVersion` and `WouldRepair` are
	/// converted from text; `PredictedAction` goes through `KOV.D`. There is no default branch, so
	/// `VKV` stores nothing for other names.
	/// </summary>
	internal class VKV : RO<FLT> // "ClientIntent"
	{
		private TKV _itemIdSerializer;

		public VKV(string nsUri) : base(nsUri)
		{
		}

		public static VKV SB(string nsUri)
		{
			VKV sr = FO.B<VKV>(nsUri);
			if(sr == null)
			{
				sr = new VKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, FLT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemId":
							_itemIdSerializer = TKV.SB("ItemId");
							obj.D = _itemIdSerializer.JB(reader.ReadSubtree());
							QB(reader, "ItemId");
							break;
						case "Intent":
							// An empty element such as `<Intent/>` has no text child, so this
							// check leaves `obj.J` at its previous value instead of reading beyond
							// the element.
							if (!reader.IsEmptyElement)
							{
								// `Read` moves from the start tag to its first child, whose
								// `Value` is the text: for `<Intent>3</Intent>` that is "3",
								// giving `obj.J = 3`. `Convert.ToInt32` uses the current culture
								// and throws `FormatException` for non-integer text and
								// `OverflowException` outside the int range.
								reader.Read();
								string _value = reader.Value;
								obj.J = System.Convert.ToInt32(_value);
							}
							break;
						case "ItemVersion":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.L = System.Convert.ToInt32(_value);
							}
							break;
						case "WouldRepair":
							// `Convert.ToBoolean` accepts "true" or "false" in any letter case,
							// with surrounding white space allowed; any other text throws
							// `FormatException`.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.C = System.Convert.ToBoolean(_value);
							}
							break;
						case "PredictedAction":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								// `obj.M` is set to true only here, after `obj.Q` has been
								// assigned, so it marks that a non-empty `PredictedAction` was
								// read; an empty one leaves both fields untouched.
								obj.Q = KOV.D(_value);
								obj.M = true;
							}
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Derives from `MO` rather than `RO&lt;T&gt;`, and its `JB` overrides nothing. The loop tests
	/// no node names and writes nothing to `obj`, so names forwarded here by `TKV`, `WKV`, `DKV`,
	/// `JKV` or `YKV` are not stored by `EKV` itself.
	/// </summary>
	internal class EKV : MO
	{
		public EKV(string nsUri) : base(nsUri)
		{
		}

		public static EKV SB(string nsUri)
		{
			EKV sr = FO.B<EKV>(nsUri);
			if(sr == null)
			{
				sr = new EKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		/// <summary>
		/// Takes an `MLT`, so every object the derived serializers forward to it must be
		/// convertible to `MLT`.
		/// </summary>
		public void JB(System.Xml.XmlReader reader, MLT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills a `BLT` from `Id` and `ChangeKey`, forwarding other names to `EKV`. `GKV` uses this
	/// class as its base serializer.
	/// </summary>
	internal class TKV : RO<BLT> // "ItemId"
	{
		private EKV _baseSerializer;

		public TKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = EKV.SB(null);
		}

		public static TKV SB(string nsUri)
		{
			TKV sr = FO.B<TKV>(nsUri);
			if(sr == null)
			{
				sr = new TKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, BLT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Id":
							// On an attribute node, `ReadContentAsString` returns the attribute's
							// value, so `Id="x1"` gives `obj.D = "x1"`.
							obj.D = reader.ReadContentAsString();
							break;
						case "ChangeKey":
							obj.J = reader.ReadContentAsString();
							break;
						default:
							_baseSerializer.JB(reader, obj);
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills an `SLT`, like `TKV`, but takes `OccurrenceId` into `obj.L` where `TKV` takes `Id`
	/// into `obj.D`; `ChangeKey` goes to `obj.J` in both.
	/// </summary>
	internal class WKV : RO<SLT> // "OccurrenceItemId"
	{
		private EKV _baseSerializer;

		public WKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = EKV.SB(null);
		}

		public static WKV SB(string nsUri)
		{
			WKV sr = FO.B<WKV>(nsUri);
			if(sr == null)
			{
				sr = new WKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, SLT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "OccurrenceId":
							obj.L = reader.ReadContentAsString();
							break;
						case "ChangeKey":
							obj.J = reader.ReadContentAsString();
							break;
						default:
							_baseSerializer.JB(reader, obj);
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills an `RLT` from `RecurringMasterId`, `ChangeKey` and the integer `InstanceIndex`; other
	/// names go to `EKV`.
	/// </summary>
	internal class DKV : RO<RLT> // "RecurringMasterItemId"
	{
		private EKV _baseSerializer;

		public DKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = EKV.SB(null);
		}

		public static DKV SB(string nsUri)
		{
			DKV sr = FO.B<DKV>(nsUri);
			if(sr == null)
			{
				sr = new DKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, RLT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "RecurringMasterId":
							obj.C = reader.ReadContentAsString();
							break;
						case "ChangeKey":
							obj.J = reader.ReadContentAsString();
							break;
						case "InstanceIndex":
							// `ReadContentAsInt` parses XML Schema int text, independent of
							// culture: "7" gives 7, and text that isn't an integer throws.
							obj.Q = reader.ReadContentAsInt();
							break;
						default:
							_baseSerializer.JB(reader, obj);
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills a `PLT`: `RootItemId` into `obj.M` and `RootItemChangeKey` into `obj.B`, with other
	/// names going to `EKV`.
	/// </summary>
	internal class JKV : RO<PLT> // "RootItemIdType"
	{
		private EKV _baseSerializer;

		public JKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = EKV.SB(null);
		}

		public static JKV SB(string nsUri)
		{
			JKV sr = FO.B<JKV>(nsUri);
			if(sr == null)
			{
				sr = new JKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, PLT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "RootItemId":
							obj.M = reader.ReadContentAsString();
							break;
						case "RootItemChangeKey":
							obj.B = reader.ReadContentAsString();
							break;
						default:
							_baseSerializer.JB(reader, obj);
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills an `NLT` from `Id` into `obj.D` and forwards the rest to `EKV`. `LKV` builds on this
	/// class.
	/// </summary>
	internal class YKV : RO<NLT>
	{
		private EKV _baseSerializer;

		public YKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = EKV.SB(null);
		}

		public static YKV SB(string nsUri)
		{
			YKV sr = FO.B<YKV>(nsUri);
			if(sr == null)
			{
				sr = new YKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, NLT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Id":
							obj.D = reader.ReadContentAsString();
							break;
						default:
							_baseSerializer.JB(reader, obj);
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills an `XLT` with the same root names as `JKV`. Its base is `YKV`, so `Id` is still read
	/// there, and names that `YKV` doesn't know then pass on to `EKV`, two levels down.
	/// </summary>
	internal class LKV : RO<XLT>
	{
		private YKV _baseSerializer;

		public LKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = YKV.SB(null);
		}

		public static LKV SB(string nsUri)
		{
			LKV sr = FO.B<LKV>(nsUri);
			if(sr == null)
			{
				sr = new LKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, XLT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "RootItemId":
							obj.M = reader.ReadContentAsString();
							break;
						case "RootItemChangeKey":
							obj.B = reader.ReadContentAsString();
							break;
						default:
							_baseSerializer.JB(reader, obj);
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills an `ILT` with a `Ranges` collection. Other names go to `TKV`, so `Id` and `ChangeKey`
	/// are read as for a plain `BLT`.
	/// </summary>
	internal class GKV : RO<ILT>
	{
		private TKV _baseSerializer;
		private CKV _rangeSerializer;

		public GKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = TKV.SB(null);
		}

		public static GKV SB(string nsUri)
		{
			GKV sr = FO.B<GKV>(nsUri);
			if(sr == null)
			{
				sr = new GKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, ILT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Ranges":
						{
							// A separate reader over the `Ranges` element lets the inner loop walk
							// its children while stopping at the end of `Ranges`.
							System.Xml.XmlReader reader3 = reader.ReadSubtree();
							System.Collections.Generic.List<ULT> _list = new System.Collections.Generic.List<ULT>();
							while (HB(reader3))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (reader3.LocalName)
									{
										// Only `Range` children are parsed; a child with any other
										// name matches no case and adds nothing to the list.
										case "Range":
											_rangeSerializer = CKV.SB("Range");
											_list.Add(_rangeSerializer.JB(reader3.ReadSubtree()));
											QB(reader, "Range");
											break;
									}
								}
								GB(reader3);
							}
							// The list keeps `Range` items in document order. A `Ranges` with no
							// `Range` children gives `obj.N` a zero-length array, not null.
							obj.N = _list.ToArray();
							break;
						}
						default:
							_baseSerializer.JB(reader, obj);
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills a `ULT` with four optional values. Each value is paired with a flag that is set to
	/// true right after it is read, so a true `obj.M` shows that `Count` was present and separates
	/// an absent `Count` from a `Count` of 0.
	/// </summary>
	internal class CKV : RO<ULT> // "Range"
	{

		public CKV(string nsUri) : base(nsUri)
		{
		}

		public static CKV SB(string nsUri)
		{
			CKV sr = FO.B<CKV>(nsUri);
			if(sr == null)
			{
				sr = new CKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, ULT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Start":
							// `ReadContentAsDateTime` parses XML Schema dateTime text. If it
							// throws, the following line never runs and `obj.J` keeps its earlier
							// value.
							obj.D = reader.ReadContentAsDateTime();
							obj.J = true;
							break;
						case "End":
							obj.L = reader.ReadContentAsDateTime();
							obj.C = true;
							break;
						case "Count":
							obj.Q = reader.ReadContentAsInt();
							obj.M = true;
							break;
						case "CompareOriginalStartTime":
							obj.B = reader.ReadContentAsBoolean();
							obj.N = true;
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills a `ZLT`: `PinInfo` goes through `HKV` into `obj.TV`, and everything else goes to `ZO`.
	/// `MKV` does the same for `KGT`.
	/// </summary>
	internal class QKV : RO<ZLT>
	{
		private ZO _baseSerializer;
		private HKV _pinInfoSerializer;

		public QKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = ZO.SB(null);
		}

		public static QKV SB(string nsUri)
		{
			QKV sr = FO.B<QKV>(nsUri);
			if(sr == null)
			{
				sr = new QKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, ZLT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "PinInfo":
							_pinInfoSerializer = HKV.SB("PinInfo");
							obj.TV = _pinInfoSerializer.JB(reader.ReadSubtree());
							QB(reader, "PinInfo");
							break;
						default:
							_baseSerializer.JB(reader, obj);
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills an `ALT` from `PIN`, kept as text, and four boolean elements. Each element is read
	/// only when non-empty, so `&lt;IsValid/&gt;` leaves `obj.J` unchanged.
	/// </summary>
	internal class HKV : RO<ALT> // "PinInfoType"
	{

		public HKV(string nsUri) : base(nsUri)
		{
		}

		public static HKV SB(string nsUri)
		{
			HKV sr = FO.B<HKV>(nsUri);
			if(sr == null)
			{
				sr = new HKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, ALT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "PIN":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								// `PIN` is stored exactly as read, with no conversion, so leading
								// zeros as in "0042" are kept.
								obj.D = _value;
							}
							break;
						case "IsValid":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.J = System.Convert.ToBoolean(_value);
							}
							break;
						case "PinExpired":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.L = System.Convert.ToBoolean(_value);
							}
							break;
						case "LockedOut":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.C = System.Convert.ToBoolean(_value);
							}
							break;
						case "FirstTimeUser":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.Q = System.Convert.ToBoolean(_value);
							}
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Adds no names of its own: every element or attribute node is passed to `ZO` to fill the
	/// `OLT`.
	/// </summary>
	internal class FKV : RO<OLT>
	{
		private ZO _baseSerializer;

		public FKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = ZO.SB(null);
		}

		public static FKV SB(string nsUri)
		{
			FKV sr = FO.B<FKV>(nsUri);
			if(sr == null)
			{
				sr = new FKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, OLT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_baseSerializer.JB(reader, obj);
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Same `PinInfo` handling as `QKV`, applied to a `KGT`.
	/// </summary>
	internal class MKV : RO<KGT>
	{
		private ZO _baseSerializer;
		private HKV _pinInfoSerializer;

		public MKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = ZO.SB(null);
		}

		public static MKV SB(string nsUri)
		{
			MKV sr = FO.B<MKV>(nsUri);
			if(sr == null)
			{
				sr = new MKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, KGT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "PinInfo":
							_pinInfoSerializer = HKV.SB("PinInfo");
							obj.TV = _pinInfoSerializer.JB(reader.ReadSubtree());
							QB(reader, "PinInfo");
							break;
						default:
							_baseSerializer.JB(reader, obj);
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Like `FKV`, it forwards every element or attribute node to `ZO`, here for a `VGT`.
	/// </summary>
	internal class BKV : RO<VGT>
	{
		private ZO _baseSerializer;

		public BKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = ZO.SB(null);
		}

		public static BKV SB(string nsUri)
		{
			BKV sr = FO.B<BKV>(nsUri);
			if(sr == null)
			{
				sr = new BKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, VGT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_baseSerializer.JB(reader, obj);
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Like `FKV`, it forwards every element or attribute node to `ZO`, here for an `EGT`.
	/// </summary>
	internal class SKV : RO<EGT>
	{
		private ZO _baseSerializer;

		public SKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = ZO.SB(null);
		}

		public static SKV SB(string nsUri)
		{
			SKV sr = FO.B<SKV>(nsUri);
			if(sr == null)
			{
				sr = new SKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, EGT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_baseSerializer.JB(reader, obj);
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills a `TGT`. `UMReportRawCountersCollection` becomes `obj.WV`, an array with one `WGT` per
	/// `UMReportRawCounters` child parsed by `PKV`; other names go to `ZO`.
	/// </summary>
	internal class RKV : RO<TGT> // "GetUMCallSummaryResultType"
	{
		private ZO _baseSerializer;
		private PKV _countersSerializer;

		public RKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = ZO.SB(null);
		}

		public static RKV SB(string nsUri)
		{
			RKV sr = FO.B<RKV>(nsUri);
			if(sr == null)
			{
				sr = new RKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, TGT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "UMReportRawCountersCollection":
						{
							System.Xml.XmlReader reader3 = reader.ReadSubtree();
							System.Collections.Generic.List<WGT> _list = new System.Collections.Generic.List<WGT>();
							while (HB(reader3))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (reader3.LocalName)
									{
										case "UMReportRawCounters":
											_countersSerializer = PKV.SB("UMReportRawCounters");
											_list.Add(_countersSerializer.JB(reader3.ReadSubtree()));
											QB(reader, "UMReportRawCounters");
											break;
									}
								}
								GB(reader3);
							}
							// A collection with no `UMReportRawCounters` children yields a
							// zero-length array rather than null.
							obj.WV = _list.ToArray();
							break;
						}
						default:
							_baseSerializer.JB(reader, obj);
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills a `WGT` with nine 64-bit counters, a `Date`, and `AudioMetricsAverages`, which `NKV`
	/// parses into `obj.O`. Each one sits one level below `RKV`.
	/// </summary>
	internal class PKV : RO<WGT> // "umReportRawCounters"
	{
		private NKV _averagesSerializer;

		public PKV(string nsUri) : base(nsUri)
		{
		}

		public static PKV SB(string nsUri)
		{
			PKV sr = FO.B<PKV>(nsUri);
			if(sr == null)
			{
				sr = new PKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, WGT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "AutoAttendantCalls":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								// `Convert.ToInt64` with the current culture: "12" gives 12L; text
								// outside the long range throws `OverflowException`, and
								// non-numeric text throws `FormatException`.
								obj.D = System.Convert.ToInt64(_value);
							}
							break;
						case "FailedCalls":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.J = System.Convert.ToInt64(_value);
							}
							break;
						case "FaxCalls":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.L = System.Convert.ToInt64(_value);
							}
							break;
						case "MissedCalls":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.C = System.Convert.ToInt64(_value);
							}
							break;
						case "OtherCalls":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.Q = System.Convert.ToInt64(_value);
							}
							break;
						case "OutboundCalls":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.M = System.Convert.ToInt64(_value);
							}
							break;
						case "SubscriberAccessCalls":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.B = System.Convert.ToInt64(_value);
							}
							break;
						case "VoiceMailCalls":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.N = System.Convert.ToInt64(_value);
							}
							break;
						case "TotalCalls":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.I = System.Convert.ToInt64(_value);
							}
							break;
						case "Date":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								// XmlConvert reads the XML date format and keeps the time zone kind
								// as sent, so results do not depend on locale.
								obj.U = System.Xml.XmlConvert.ToDateTime(
									_value, System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							}
							break;
						case "AudioMetricsAverages":
							_averagesSerializer = NKV.SB("AudioMetricsAverages");
							obj.O = _averagesSerializer.JB(reader.ReadSubtree());
							QB(reader, "AudioMetricsAverages");
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills a `DGT`: six metric elements each go through `XKV` into `D`, `J`, `L`, `C`, `Q` and
	/// `M`, and the sampled call count goes into `obj.B` as a long.
	/// </summary>
	internal class NKV : RO<DGT> // "umReportAverageReportsCollection"
	{
		private XKV _averageSerializer;

		public NKV(string nsUri) : base(nsUri)
		{
		}

		public static NKV SB(string nsUri)
		{
			NKV sr = FO.B<NKV>(nsUri);
			if(sr == null)
			{
				sr = new NKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, DGT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "NMOS":
							// One field serves all six metrics; `SB` is called with each element's
							// name, and the field keeps whichever instance ran last.
							_averageSerializer = XKV.SB("NMOS");
							obj.D = _averageSerializer.JB(reader.ReadSubtree());
							QB(reader, "NMOS");
							break;
						case "NMOSDegradation":
							_averageSerializer = XKV.SB("NMOSDegradation");
							obj.J = _averageSerializer.JB(reader.ReadSubtree());
							QB(reader, "NMOSDegradation");
							break;
						case "Jitter":
							_averageSerializer = XKV.SB("Jitter");
							obj.L = _averageSerializer.JB(reader.ReadSubtree());
							QB(reader, "Jitter");
							break;
						case "PercentPacketLoss":
							_averageSerializer = XKV.SB("PercentPacketLoss");
							obj.C = _averageSerializer.JB(reader.ReadSubtree());
							QB(reader, "PercentPacketLoss");
							break;
						case "RoundTrip":
							_averageSerializer = XKV.SB("RoundTrip");
							obj.Q = _averageSerializer.JB(reader.ReadSubtree());
							QB(reader, "RoundTrip");
							break;
						case "BurstLossDuration":
							_averageSerializer = XKV.SB("BurstLossDuration");
							obj.M = _averageSerializer.JB(reader.ReadSubtree());
							QB(reader, "BurstLossDuration");
							break;
						case "TotalAudioQualityCallsSampled":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.B = System.Convert.ToInt64(_value);
							}
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills a `JGT` with two doubles, `TotalValue` and `TotalCount`, read from element text.
	/// </summary>
	internal class XKV : RO<JGT> // "umReportAverages"
	{

		public XKV(string nsUri) : base(nsUri)
		{
		}

		public static XKV SB(string nsUri)
		{
			XKV sr = FO.B<XKV>(nsUri);
			if(sr == null)
			{
				sr = new XKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, JGT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "TotalValue":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								// The invariant culture makes "2.5" parse as 2.5 whatever the
								// thread culture is; under a culture that groups thousands with
								// '.', the same text could otherwise read as 25.
								obj.D = System.Convert.ToDouble(
									_value, System.Globalization.CultureInfo.InvariantCulture);
							}
							break;
						case "TotalCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string _value = reader.Value;
								obj.J = System.Convert.ToDouble(
									_value, System.Globalization.CultureInfo.InvariantCulture);
							}
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	
	/// <summary>
	/// Fills a `YGT`. `CallDataRecords` becomes `obj.DV`, an array with one `LGT` per `CDRData`
	/// child built by `UKV`; other names go to `ZO`.
	/// </summary>
	internal class IKV : RO<YGT> // "GetUMCallDataRecordsResultType"
	{
		private ZO _baseSerializer;
		private UKV _recordSerializer;

		public IKV(string nsUri) : base(nsUri)
		{
			_baseSerializer = ZO.SB(null);
		}

		public static IKV SB(string nsUri)
		{
			IKV sr = FO.B<IKV>(nsUri);
			if(sr == null)
			{
				sr = new IKV(nsUri);
				FO.N(sr);
			}
			return sr;
		}

		public override void JB(System.Xml.XmlReader reader, YGT obj)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "CallDataRecords":
						{
							System.Xml.XmlReader reader3 = reader.ReadSubtree();
							System.Collections.Generic.List<LGT> _list = new System.Collections.Generic.List<LGT>();
							while (HB(reader3))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (reader3.LocalName)
									{
										// Only children named `CDRData` are added; other children
										// leave the list unchanged.
										case "CDRData":
											_recordSerializer = UKV.SB("CDRData");
											_list.Add(_recordSerializer.JB(reader3.ReadSubtree()));
											QB(reader, "CDRData");
											break;
									}
								}
								GB(reader3);
							}
							// Records stay in document order, and an empty `CallDataRecords`
							// leaves `obj.DV` as a zero-length array.
							obj.DV = _list.ToArray();
							break;
						}
						default:
							_baseSerializer.JB(reader, obj);
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}
	}
	#endregion
}
