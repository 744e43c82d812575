/*
 * Fills a ctket: a UserOptions node is walked as a subtree, its VotingOptionData children are
 * parsed by the afvzw reader into an array stored on rdhwo, and VotingResponse text goes to uvyoe.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
	internal class spelb : zfvls<ctket>
	{
		afvzw votingOptionReader;
		public static spelb iwwui(string p0)
		{
			spelb instance;
			instance = ldtsy.mchvn<spelb>(p0);
			if (instance == null)
			{
				instance = new spelb(p0);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public spelb(string p0): base(p0)
		{
		}
		public override void sblzi(XmlReader Reader, ctket PropValue)
		{
			if (qlyhz(Reader))
			{
				dspjo(Reader);
			}
			do
			{
				if (Reader.NodeType == XmlNodeType.Element || Reader.NodeType == XmlNodeType.Attribute)
				{
					string QName;
					string text;
					XmlReader subtree;
					List<bqthc> options;
					QName = Reader.LocalName;
					switch(QName)
					{
						case "UserOptions":
							subtree = Reader.ReadSubtree();
							options = new List<bqthc>();
							// The inner loop steps through the subtree reader, and dspjo(subtree)
							// runs after each child whether or not that child was parsed.
							while (ugqqb(subtree))
							{
								if (Reader.NodeType == XmlNodeType.Element && subtree.LocalName == "VotingOptionData")
								{
									votingOptionReader = afvzw.uzhlf("VotingOptionData");
									options.Add(votingOptionReader.vynbh(subtree.ReadSubtree()));
									fpeku(Reader, "VotingOptionData");
								}
								dspjo(subtree);
							}
							// Options are collected in document order; when none are added, rdhwo
							// gets a zero-length array rather than null.
							PropValue.rdhwo = options.ToArray();
							break;
						case "VotingResponse":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							PropValue.uvyoe = text;
							break;
					}
				}
				if (rvymr)
				{
					dspjo(Reader);
				}
			}
			while (kqgdt(Reader));
		}
	}
}
