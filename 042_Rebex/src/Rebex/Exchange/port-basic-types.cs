/*
 * Fills request and header objects from XML by walking an XmlReader one node at a time. Each class
 * has a static SB that returns a shared instance for a name, and a JB override that loops over the
 * reader, matches element or attribute local names, and stores values on the target object. Nested
 * elements are passed to the matching adapter through ReadSubtree, and repeated child elements are
 * gathered into lists that then become arrays. The adapters call one another in a tree:
 * impersonation reads ConnectingSID, which reads one of four text-only leaf types, while the
 * folder, item and item-id requests read lists of ids or items.
 */
using System;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;

using Rebex;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	// Complex types
	internal class ItemIdsRequestXPath : RO<OJW>
	{
		/// <summary>
		/// Receives every element the switch does not name, so the target still gets the fields MNV
		/// handles. It is created once in the constructor with a null name.
		/// </summary>
		private MNV baseAdapter;
		/// <summary>
		/// Reassigned from TKV.SB each time an ItemId element is met, so its value is not carried
		/// from one element to the next.
		/// </summary>
		private TKV itemIdAdapter;

		public ItemIdsRequestXPath(string name) : base(name)
		{
			baseAdapter = MNV.SB(null);
		}

		/// <summary>
		/// Returns the instance FO.B finds under the name. Only when that is null does it construct
		/// one and pass it to FO.N, so later calls with the same name can get the same object back.
		/// The new modifier hides the base SB so that the return type is this class.
		/// </summary>
		public static new ItemIdsRequestXPath SB(string name)
		{
			ItemIdsRequestXPath adapter = FO.B<ItemIdsRequestXPath>(name);
			if (adapter == null)
			{
				adapter = new ItemIdsRequestXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Loops over the nodes at the current level. Element or attribute names pick a branch, and
		/// any other node is only stepped past by the calls after the switch.
		/// </summary>
		public override void JB(XmlReader xr, OJW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case "ItemIds":
							// ReadSubtree gives a reader bounded to ItemIds and its descendants,
							// so the inner loop cannot read past the ItemIds end tag.
							XmlReader subtree = xr.ReadSubtree();
							var itemIds = new List<BLT>();
							// Only ItemId children add entries and other children are skipped. An
							// ItemIds element with no ItemId children yields an empty array, not
							// null.
							while (HB(subtree))
							{
								if (xr.NodeType == XmlNodeType.Element && subtree.LocalName == "ItemId")
								{
									itemIdAdapter = TKV.SB("ItemId");
									// The ItemId is read through a further subtree, so its adapter
									// sees only that one element.
									itemIds.Add(itemIdAdapter.JB(subtree.ReadSubtree()));
									QB(xr, "ItemId");
								}

								GB(subtree);
							}
							// The new array replaces anything already in LE, so a second ItemIds
							// element would overwrite the first.
							v.LE = itemIds.ToArray();
							break;
						default:
							// Unmatched names go to the shared base adapter with the same reader
							// and target.
							baseAdapter.JB(xr, v);
							break;
					}
				}

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}

	internal class ItemsRequestXPath : RO<KYW>
	{
		private MNV baseAdapter;
		private HNV itemAdapter;

		public ItemsRequestXPath(string name) : base(name)
		{
			baseAdapter = MNV.SB(null);
		}

		public static new ItemsRequestXPath SB(string name)
		{
			ItemsRequestXPath adapter = FO.B<ItemsRequestXPath>(name);
			if (adapter == null)
			{
				adapter = new ItemsRequestXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Uses the same walk as the item-id reader, but collects the Item children of Items into
		/// OG through HNV.
		/// </summary>
		public override void JB(XmlReader xr, KYW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case "Items":
							XmlReader subtree = xr.ReadSubtree();
							var items = new List<EEW>();
							while (HB(subtree))
							{
								if (xr.NodeType == XmlNodeType.Element && subtree.LocalName == "Item")
								{
									itemAdapter = HNV.SB("Item");
									items.Add(itemAdapter.JB(subtree.ReadSubtree()));
									QB(xr, "Item");
								}

								GB(subtree);
							}
							// An Items element with no Item children still gives an empty array.
							v.OG = items.ToArray();
							break;
						default:
							baseAdapter.JB(xr, v);
							break;
					}
				}

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}

	internal class GetFolderRequestXPath : RO<VYW>
	{
		private MNV baseAdapter;
		private FNV folderShapeAdapter;
		private DEV distinguishedFolderIdAdapter;
		private TEV folderIdAdapter;

		public GetFolderRequestXPath(string name) : base(name)
		{
			baseAdapter = MNV.SB(null);
		}

		public static new GetFolderRequestXPath SB(string name)
		{
			GetFolderRequestXPath adapter = FO.B<GetFolderRequestXPath>(name);
			if (adapter == null)
			{
				adapter = new GetFolderRequestXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Reads FolderShape into LY and a mixed list of folder ids into DT. All other names go to
		/// the base adapter.
		/// </summary>
		public override void JB(XmlReader xr, VYW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case "FolderShape":
							folderShapeAdapter = FNV.SB("FolderShape");
							// FolderShape is parsed by its own adapter on a subtree, so only that
							// element's content is consumed here.
							v.LY = folderShapeAdapter.JB(xr.ReadSubtree());
							QB(xr, "FolderShape");
							break;
						case "FolderIds":
							XmlReader subtree = xr.ReadSubtree();
							// The list keeps document order. Both id kinds are cast to MCT, so
							// DistinguishedFolderId and FolderId entries end up in one array.
							var folderIds = new List<MCT>();
							while (HB(subtree))
							{
								if (xr.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "DistinguishedFolderId":
											distinguishedFolderIdAdapter = DEV.SB("DistinguishedFolderId");
											folderIds.Add((MCT)distinguishedFolderIdAdapter.JB(subtree.ReadSubtree()));
											QB(xr, "DistinguishedFolderId");
											break;
										case "FolderId":
											folderIdAdapter = TEV.SB("FolderId");
											folderIds.Add((MCT)folderIdAdapter.JB(subtree.ReadSubtree()));
											QB(xr, "FolderId");
											break;
									}
								}

								GB(subtree);
							}
							v.DT = folderIds.ToArray();
							break;
						default:
							baseAdapter.JB(xr, v);
							break;
					}
				}

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}

	internal class SmtpAddressXPath : RO<EYW>
	{

		public SmtpAddressXPath(string name) : base(name)
		{
		}

		public static new SmtpAddressXPath SB(string name)
		{
			SmtpAddressXPath adapter = FO.B<SmtpAddressXPath>(name);
			if (adapter == null)
			{
				adapter = new SmtpAddressXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Leaf reader that copies the value of each text node into D. If several text nodes
		/// appear, the last one read is kept. Element and attribute names are not matched here.
		/// </summary>
		public override void JB(XmlReader xr, EYW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Text)
					v.D = xr.Value;

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}

	internal class PrimarySmtpAddressXPath : RO<TYW>
	{

		public PrimarySmtpAddressXPath(string name) : base(name)
		{
		}

		public static new PrimarySmtpAddressXPath SB(string name)
		{
			PrimarySmtpAddressXPath adapter = FO.B<PrimarySmtpAddressXPath>(name);
			if (adapter == null)
			{
				adapter = new PrimarySmtpAddressXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Uses the same text-only read as SmtpAddressXPath, storing into TYW.D.
		/// </summary>
		public override void JB(XmlReader xr, TYW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Text)
					v.D = xr.Value;

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}

	internal class SidXPath : RO<WYW>
	{

		public SidXPath(string name) : base(name)
		{
		}

		public static new SidXPath SB(string name)
		{
			SidXPath adapter = FO.B<SidXPath>(name);
			if (adapter == null)
			{
				adapter = new SidXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Uses the same text-only read, storing into WYW.D.
		/// </summary>
		public override void JB(XmlReader xr, WYW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Text)
					v.D = xr.Value;

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}

	internal class PrincipalNameXPath : RO<DYW>
	{

		public PrincipalNameXPath(string name) : base(name)
		{
		}

		public static new PrincipalNameXPath SB(string name)
		{
			PrincipalNameXPath adapter = FO.B<PrincipalNameXPath>(name);
			if (adapter == null)
			{
				adapter = new PrincipalNameXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Uses the same text-only read, storing into DYW.D.
		/// </summary>
		public override void JB(XmlReader xr, DYW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Text)
					v.D = xr.Value;

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}

	internal class ConnectingSidXPath : RO<JYW>
	{
		/// <summary>
		/// Each field is set from the matching SB call just before it is used.
		/// </summary>
		private PrincipalNameXPath principalNameAdapter;
		private SidXPath sidAdapter;
		private PrimarySmtpAddressXPath primarySmtpAddressAdapter;
		private SmtpAddressXPath smtpAddressAdapter;

		public ConnectingSidXPath(string name) : base(name)
		{
		}

		public static new ConnectingSidXPath SB(string name)
		{
			ConnectingSidXPath adapter = FO.B<ConnectingSidXPath>(name);
			if (adapter == null)
			{
				adapter = new ConnectingSidXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Reads whichever of the four identity children is present, parsing each on a subtree.
		/// </summary>
		public override void JB(XmlReader xr, JYW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case "PrincipalName":
							principalNameAdapter = PrincipalNameXPath.SB("PrincipalName");
							v.D = principalNameAdapter.JB(xr.ReadSubtree());
							QB(xr, "PrincipalName");
							break;
						case "SID":
							sidAdapter = SidXPath.SB("SID");
							v.D = sidAdapter.JB(xr.ReadSubtree());
							QB(xr, "SID");
							break;
						case "PrimarySmtpAddress":
							primarySmtpAddressAdapter = PrimarySmtpAddressXPath.SB("PrimarySmtpAddress");
							v.D = primarySmtpAddressAdapter.JB(xr.ReadSubtree());
							QB(xr, "PrimarySmtpAddress");
							break;
						case "SmtpAddress":
							smtpAddressAdapter = SmtpAddressXPath.SB("SmtpAddress");
							v.D = smtpAddressAdapter.JB(xr.ReadSubtree());
							QB(xr, "SmtpAddress");
							break;
					}
				}

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}

	internal class ServerVersionInfoXPath : RO<YYW>
	{

		public ServerVersionInfoXPath(string name) : base(name)
		{
		}

		public static new ServerVersionInfoXPath SB(string name)
		{
			ServerVersionInfoXPath adapter = FO.B<ServerVersionInfoXPath>(name);
			if (adapter == null)
			{
				adapter = new ServerVersionInfoXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Each numeric element sets its value and then the matching flag to true, so a flag stays
		/// false when its element is absent. For example, MajorVersion 15 sets L to 15 and C to
		/// true. Version is stored as a string and has no flag.
		/// </summary>
		public override void JB(XmlReader xr, YYW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case "MajorVersion":
							v.L = xr.ReadContentAsInt();
							v.C = true;
							break;
						case "MinorVersion":
							v.Q = xr.ReadContentAsInt();
							v.M = true;
							break;
						case "MajorBuildNumber":
							v.B = xr.ReadContentAsInt();
							v.N = true;
							break;
						case "MinorBuildNumber":
							v.I = xr.ReadContentAsInt();
							v.U = true;
							break;
						case "Version":
							v.O = xr.ReadContentAsString();
							break;
					}
				}

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}

	internal class TimeZoneContextXPath : RO<LYW>
	{
		private AWV timeZoneDefinitionAdapter;

		public TimeZoneContextXPath(string name) : base(name)
		{
		}

		public static new TimeZoneContextXPath SB(string name)
		{
			TimeZoneContextXPath adapter = FO.B<TimeZoneContextXPath>(name);
			if (adapter == null)
			{
				adapter = new TimeZoneContextXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Reads only TimeZoneDefinition, parsing it through AWV on a subtree into KV. Other names
		/// are passed over, because this class has no base adapter.
		/// </summary>
		public override void JB(XmlReader xr, LYW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName == "TimeZoneDefinition")
					{
						timeZoneDefinitionAdapter = AWV.SB("TimeZoneDefinition");
						v.KV = timeZoneDefinitionAdapter.JB(xr.ReadSubtree());
						QB(xr, "TimeZoneDefinition");
					}
				}

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}

	internal class ExchangeImpersonationXPath : RO<GYW>
	{
		private ConnectingSidXPath connectingSidAdapter;

		public ExchangeImpersonationXPath(string name) : base(name)
		{
		}

		public static new ExchangeImpersonationXPath SB(string name)
		{
			ExchangeImpersonationXPath adapter = FO.B<ExchangeImpersonationXPath>(name);
			if (adapter == null)
			{
				adapter = new ExchangeImpersonationXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Reads only ConnectingSID into VV through ConnectingSidXPath, which in turn picks one of
		/// four identity children.
		/// </summary>
		public override void JB(XmlReader xr, GYW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName == "ConnectingSID")
					{
						connectingSidAdapter = ConnectingSidXPath.SB("ConnectingSID");
						v.VV = connectingSidAdapter.JB(xr.ReadSubtree());
						QB(xr, "ConnectingSID");
					}
				}

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}

	internal class RequestServerVersionXPath : RO<CYW>
	{

		public RequestServerVersionXPath(string name) : base(name)
		{
		}

		public static new RequestServerVersionXPath SB(string name)
		{
			RequestServerVersionXPath adapter = FO.B<RequestServerVersionXPath>(name);
			if (adapter == null)
			{
				adapter = new RequestServerVersionXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Reads the Version value as a string and passes it to XTE.D before storing the result in
		/// O.
		/// </summary>
		public override void JB(XmlReader xr, CYW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName == "Version")
					{
						var version = xr.ReadContentAsString();
						v.O = XTE.D(version);
					}
				}

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}

	internal class ManagementRoleXPath : RO<QYW>
	{

		public ManagementRoleXPath(string name) : base(name)
		{
		}

		public static new ManagementRoleXPath SB(string name)
		{
			ManagementRoleXPath adapter = FO.B<ManagementRoleXPath>(name);
			if (adapter == null)
			{
				adapter = new ManagementRoleXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Reads UserRoles and ApplicationRoles with the same pattern, filling EV and TV. Other
		/// names are stepped past.
		/// </summary>
		public override void JB(XmlReader xr, QYW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case "UserRoles":
							XmlReader userRolesReader = xr.ReadSubtree();
							var userRoles = new List<string>();
							while (HB(userRolesReader))
							{
								if (xr.NodeType == XmlNodeType.Element && userRolesReader.LocalName == "Role")
								{
									// Read moves from the Role start tag to its first child, and
									// that child's Value is added. For <Role>Admin</Role> the
									// child is the text node, which gives "Admin".
									userRolesReader.Read();
									userRoles.Add(userRolesReader.Value);
								}

								GB(userRolesReader);
							}
							// A UserRoles element with no Role children leaves an empty array.
							v.EV = userRoles.ToArray();
							break;
						case "ApplicationRoles":
							XmlReader applicationRolesReader = xr.ReadSubtree();
							var applicationRoles = new List<string>();
							while (HB(applicationRolesReader))
							{
								if (xr.NodeType == XmlNodeType.Element && applicationRolesReader.LocalName == "Role")
								{
									applicationRolesReader.Read();
									applicationRoles.Add(applicationRolesReader.Value);
								}

								GB(applicationRolesReader);
							}
							// Like EV, this array replaces any earlier value and is empty when
							// there are no Role children.
							v.TV = applicationRoles.ToArray();
							break;
					}
				}

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}

	internal class ApplicationRoleXPath : RO<HYW>
	{

		public ApplicationRoleXPath(string name) : base(name)
		{
		}

		public static new ApplicationRoleXPath SB(string name)
		{
			ApplicationRoleXPath adapter = FO.B<ApplicationRoleXPath>(name);
			if (adapter == null)
			{
				adapter = new ApplicationRoleXPath(name);
				FO.N(adapter);
			}
			return adapter;
		}

		/// <summary>
		/// Each text node replaces WV with a one-element array, so WV holds only the last text
		/// seen. For example, a single text value "R" gives { "R" }.
		/// </summary>
		public override void JB(XmlReader xr, HYW v)
		{
			if (LB(xr))
				GB(xr);
			do
			{
				if (xr.NodeType == XmlNodeType.Text)
					v.WV = new string[] { xr.Value };

				if (YB)
					GB(xr);
			}
			while (FB(xr));
		}
	}
}
