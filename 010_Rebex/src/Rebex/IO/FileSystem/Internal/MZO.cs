/*
 * Represents a link node whose target is found lazily. TO reads the link's own content as a path
 * string and resolves it through the provider. XO then follows further link hops to a final node.
 * DO and NO turn failed resolution into a FileSystemException. The first resolved target is kept
 * in targetNode, so later calls reuse it instead of reading the content again.
 */
using Rebex.IO.FileSystem.Utils;
using System.Collections.Generic;
using System.IO;
using System;
using System.Diagnostics.CodeAnalysis;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	internal class MZO : MGO, OT, NT, IEnumerable<NT>, 
		System.Collections.IEnumerable
	{
		public const string QN = "Invalid link. TargetNode is unavailable";
		public const string IN = "Link {0} Maximum {1} redirects exceeded.";
		private NT targetNode;
		public static readonly ZN SN = ZN.O("Invalid link. TargetNode is unavailable");
		/// <summary>
		/// Created once per process, so every link instance shares the same key.
		/// </summary>
		private static readonly Guid ContentCacheKey = Guid.NewGuid();

		/// <summary>
		/// Runs the full chain check in XO but returns only the direct target, not the final node;
		/// NO returns the final node.
		/// </summary>
		public NT DO { get { ZN result = XO(); if (!result.T) { throw new FileSystemException(result.ErrorMessage); } return this.targetNode; } }
		public NT NO() 
		{ 
			ZN result = XO(); 
			if (!result.T) { throw new FileSystemException(result.ErrorMessage); } 
			return result.TargetNode; 
		}
		public ZN TO() 
		{ 
			if (targetNode != null) 
			{ 
				return Rebex.IO.FileSystem.Internal.ZN.J(targetNode); 
			}
			Func<NodeContent> readContent = ReadLinkContent;
			// The content reader is passed with ContentCacheKey to OXW.O, and the delegate it
			// returns is the one that is called.
			readContent = OXW.O<NodeContent>(readContent, ContentCacheKey);
			NodeContent content = readContent();
			string targetPath = null;
			if (content != null) 
			{
				using (Stream stream = content.GetStream())
				{
					targetPath = stream != null ? Rebex.IO.FileSystem.Internal.YT.SN(stream) : null;
				}
			}
			// Null content, a null stream or an empty path all end here with the shared SN
			// failure.
			if (string.IsNullOrEmpty(targetPath)) 
			{
				return SN; 
			}
			targetNode = ((Rebex.IO.FileSystem.Internal.SN)FileSystemProvider).BH(NJ.NT(targetPath));
			if (targetNode != null)
			{
				return Rebex.IO.FileSystem.Internal.ZN.J(targetNode);
			}
			return SN;
		}
		public ZN XO()
		{
			ZN result = TO();
			if (!result.T)
			{
				return result;
			}
			NT node = result.TargetNode;
			// Counts the hop TO already made; if the node reached on the twentieth hop is still a
			// link, resolution stops with the IN message naming this link.
			int redirects = 1;
			while (node.LX)
			{
				MZO link = node as MZO;
				if (link != null)
				{
					ZN hop = link.TO();
					if (!hop.T)
					{
						return hop;
					}
					node = hop.TargetNode;
				}
				else
				{
					node = ((OT)node).DO;
				}
				redirects++;
				if (node.LX && redirects == 20)
				{
					return Rebex.IO.FileSystem.Internal.ZN.O(string.Format(IN, NX, 20));
				}
			}
			if (!node.FX())
			{
				return SN;
			}
			return Rebex.IO.FileSystem.Internal.ZN.J(node);
		}
		public MZO(string name, NT target, NT parent = null, DT provider = null, NodeAttributes attributes = null, NodeTimeInfo timeInfo = null, object context = null):
			base(name, NodeType.Link, parent, provider, attributes, false, timeInfo, context)
		{
			this.targetNode = target;
		}
		protected override void WO()
		{
			NT updatedNode = GX(NodeContent.CreateReadOnlyContent(YT.IN(DO.XX)));
			base.WO();
		}
		protected override bool YO(NT node)
		{
			bool result = base.YO(node); 
			ZN linkResult = TO();
			return result;
		}

		protected override NT ZO(TT newParent)
		{
			return new MZO(NX, DO, newParent, FileSystemProvider, Attributes, AX, Context);
		}
		
		private NodeContent ReadLinkContent() { return KX(FileSystem.NodeContentParameters.ReadAccess); }
	}
}
