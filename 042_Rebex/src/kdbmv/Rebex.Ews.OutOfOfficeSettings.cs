/*
 * Turns XML elements into objects, with one serializer class per element shape, each obtained from
 * a static factory that asks kyvmi for an existing instance and otherwise passes a new one to
 * kyvmi.dzxae. Each acrsd override runs the same loop over the reader and checks element and
 * attribute nodes by local name. It converts simple text children into fields of the object it was
 * given and hands complex children, as ReadSubtree readers, to another serializer's weocm. Array
 * elements are read by iterating a subtree, collecting each recognised item into a List and
 * storing it as an array. The classes nest: xzgyh uses dsvmd, which uses rdxsl, which uses four
 * conflict parsers that share a vtuun fallback; nybge uses wfnzy and ecjcu.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace kdbmv
{
    /// <summary>
    /// Fills a tshqd from its element: the two text children go through xqnku.zdwfw and
    /// dlypb.xhkno, and the three complex children are each parsed from their own subtree by a
    /// separate serializer.
    /// </summary>
    internal class ppang : wmkpm<tshqd>
    {
		kstgj kcmwy;

		iuqmk jrgcd;

        /// <summary>
        /// Looks up an instance for elementName through kyvmi.pzgoh; only when that gives null is a
        /// new one built and handed to kyvmi.dzxae before being returned. Every other class here
        /// has a factory of the same shape.
        /// </summary>
        public static ppang ovgjw(string elementName)
        {
			ppang serializer = kyvmi.pzgoh<ppang>(elementName);
			if ( serializer == null )
			{
				serializer = new ppang(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}
        
        public ppang(string elementName) : base(elementName)  {
		}

		public override void acrsd(XmlReader reader, tshqd settings) 
		{
			if ( jxunj(reader) )
			{
				yvdwq(reader);
			}
			do
			{
				// Matching uses LocalName with ordinal, case-sensitive string equality, so a
				// namespace prefix does not matter but "oofstate" would not match; unrecognised
				// names fall through and change nothing.
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					string localName = reader.LocalName;
					if ( localName == "OofState" )
					{
						// An empty element such as <OofState/> has no text node, so the field
						// keeps whatever value it already had; otherwise Read moves onto the text
						// child and Value holds its content.
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							settings.nuqxh = xqnku.zdwfw(value);
						}
					}
					else if ( localName == "ExternalAudience" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							settings.otdke = dlypb.xhkno(value);
						}
					}
					else if ( localName == "Duration" )
					{
						// The serializer is fetched again for each Duration element and kept in
						// kcmwy. ReadSubtree gives it a reader bounded to this element, and under
						// XmlReader rules the outer reader must not be moved until that subtree
						// reader is done; afterwards fwmup is given the outer reader and the
						// element name.
						this.kcmwy = kstgj.slbpq("Duration");
						settings.ozndj = this.kcmwy.weocm(reader.ReadSubtree());
						fwmup(reader, "Duration");
					}
					else if ( localName == "InternalReply" )
					{
						// jrgcd is shared by InternalReply and ExternalReply: each branch
						// overwrites it with the serializer for its own element name, so after
						// parsing it holds whichever reply element came last.
						this.jrgcd = iuqmk.fifqy("InternalReply");
						settings.mpyid = this.jrgcd.weocm(reader.ReadSubtree());
						fwmup(reader, "InternalReply");
					}
					else if ( localName == "ExternalReply" )
					{
						this.jrgcd = iuqmk.fifqy("ExternalReply");
						settings.fqzzt = this.jrgcd.weocm(reader.ReadSubtree());
						fwmup(reader, "ExternalReply");
					}
				}
				if ( yqwke )
				{
					yvdwq(reader);
				}
			}
			while ( mnarx(reader) );
		}
    }
    
    /// <summary>
    /// Accepts a scnzh but writes nothing to it; kklzv only drives the reader through the same loop
    /// steps as the other parsers, so elements handed to it are passed over.
    /// </summary>
    internal class vtuun : vfxam
    {
        public static vtuun gtraa(string elementName)
        {
			vtuun serializer = kyvmi.pzgoh<vtuun>(elementName);
			if ( serializer == null )
			{
				serializer = new vtuun(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}
        
        public vtuun(string elementName) : base(elementName)  {
		}

		public void kklzv(XmlReader reader, scnzh data) 
		{
			if ( jxunj(reader) )
			{
				yvdwq(reader);
			}
			do
			{
				if ( yqwke )
				{
					yvdwq(reader);
				}
			}
			while ( mnarx(reader) );
		}
    }

    /// <summary>
    /// Reads four integer counts into a uwwwi; any other child element goes to the vtuun created in
    /// the constructor.
    /// </summary>
    internal class bgosx : wmkpm<uwwwi>
    {
		vtuun aouwo;

        public static bgosx trnlj(string elementName)
        {
			bgosx serializer = kyvmi.pzgoh<bgosx>(elementName);
			if ( serializer == null )
			{
				serializer = new bgosx(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}
        
        public bgosx(string elementName) : base(elementName)  {
			// vtuun.gtraa is called with a null name, so this helper is looked up and registered
			// under null rather than under an element name.
			this.aouwo = vtuun.gtraa(null);
		}

		public override void acrsd(XmlReader reader, uwwwi data) 
		{
			if ( jxunj(reader) )
			{
				yvdwq(reader);
			}
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					string localName = reader.LocalName;
					if ( localName == "NumberOfMembers" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							// Convert.ToInt32 parses with the current culture: "12" gives 12, text
							// that is not an integer throws FormatException, and a value outside
							// the Int32 range throws OverflowException, ending the whole parse.
							data.vchus = Convert.ToInt32(value);
						}
					}
					else if ( localName == "NumberOfMembersAvailable" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							data.curkb = Convert.ToInt32(value);
						}
					}
					else if ( localName == "NumberOfMembersWithConflict" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							data.xtpaa = Convert.ToInt32(value);
						}
					}
					else if ( localName == "NumberOfMembersWithNoData" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							data.hsbmh = Convert.ToInt32(value);
						}
					}
					else
					{
						// Passing data where scnzh is expected relies on uwwwi converting to
						// scnzh; unknown children therefore go through vtuun and leave data
						// unchanged.
						this.aouwo.kklzv(reader, data);
					}
				}
				if ( yqwke )
				{
					yvdwq(reader);
				}
			}
			while ( mnarx(reader) );
		}
    }

    /// <summary>
    /// Reads the BusyType text into a ghfhq through ogbzf.rjhro and sends any other child element
    /// to its vtuun.
    /// </summary>
    internal class vifsi : wmkpm<ghfhq>
    {
		vtuun kyrov;

        public static vifsi swjdh(string elementName)
        {
			vifsi serializer = kyvmi.pzgoh<vifsi>(elementName);
			if ( serializer == null )
			{
				serializer = new vifsi(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}
        
        public vifsi(string elementName) : base(elementName)  {
			this.kyrov = vtuun.gtraa(null);
		}

		public override void acrsd(XmlReader reader, ghfhq data) 
		{
			if ( jxunj(reader) )
			{
				yvdwq(reader);
			}
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					if ( reader.LocalName == "BusyType" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							data.qopec = ogbzf.rjhro(value);
						}
					}
					else
					{
						this.kyrov.kklzv(reader, data);
					}
				}
				if ( yqwke )
				{
					yvdwq(reader);
				}
			}
			while ( mnarx(reader) );
		}
    }

    /// <summary>
    /// Has no children of its own to match: every element or attribute node reached is handed to
    /// vtuun, so acrsd itself stores nothing on the xyfqb.
    /// </summary>
    internal class bczkt : wmkpm<xyfqb>
    {
		vtuun jsvsq;

        public static bczkt ezsta(string elementName)
        {
			bczkt serializer = kyvmi.pzgoh<bczkt>(elementName);
			if ( serializer == null )
			{
				serializer = new bczkt(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}
        
        public bczkt(string elementName) : base(elementName)  {
			this.jsvsq = vtuun.gtraa(null);
		}

		public override void acrsd(XmlReader reader, xyfqb data) 
		{
			if ( jxunj(reader) )
			{
				yvdwq(reader);
			}
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					this.jsvsq.kklzv(reader, data);
				}
				if ( yqwke )
				{
					yvdwq(reader);
				}
			}
			while ( mnarx(reader) );
		}
    }

    /// <summary>
    /// Same shape as bczkt but for hoiay: every element or attribute node goes to vtuun, and
    /// nothing is stored on data here.
    /// </summary>
    internal class fkyki : wmkpm<hoiay>
    {
		vtuun umzny;

        public static fkyki onzsf(string elementName)
        {
			fkyki serializer = kyvmi.pzgoh<fkyki>(elementName);
			if ( serializer == null )
			{
				serializer = new fkyki(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}
        
        public fkyki(string elementName) : base(elementName)  {
			this.umzny = vtuun.gtraa(null);
		}

		public override void acrsd(XmlReader reader, hoiay data) 
		{
			if ( jxunj(reader) )
			{
				yvdwq(reader);
			}
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					this.umzny.kklzv(reader, data);
				}
				if ( yqwke )
				{
					yvdwq(reader);
				}
			}
			while ( mnarx(reader) );
		}
    }

    /// <summary>
    /// Builds a vdpgx from one suggestion element: the meeting time, work-time flag and quality as
    /// scalars, plus an array of conflict records whose item type is chosen by element name.
    /// </summary>
    internal class rdxsl : wmkpm<vdpgx>
    {
        bgosx jynie;

        bczkt rqptt;

        fkyki luird;

        vifsi ysshy;

        public static rdxsl unclb(string elementName)
        {
			rdxsl serializer = kyvmi.pzgoh<rdxsl>(elementName);
			if ( serializer == null )
			{
				serializer = new rdxsl(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}
        
        public rdxsl(string elementName) : base(elementName)  {
		}

		public override void acrsd(XmlReader reader, vdpgx suggestion) 
		{
			if ( jxunj(reader) )
			{
				yvdwq(reader);
			}
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					string localName = reader.LocalName;
					if ( localName == "MeetingTime" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							// Convert.ToDateTime parses with the current culture; text carrying a
							// UTC designator or offset comes back converted to local time, and
							// unparsable text throws FormatException.
							suggestion.wevpu = Convert.ToDateTime(value);
						}
					}
					else if ( localName == "IsWorkTime" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							// Convert.ToBoolean accepts "true" or "false" in any letter case with
							// surrounding white space, so "True" gives true, but "1" throws
							// FormatException.
							suggestion.diwgo = Convert.ToBoolean(value);
						}
					}
					else if ( localName == "SuggestionQuality" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							suggestion.fzqec = skonn.xproa(value);
						}
					}
					else if ( localName == "AttendeeConflictDataArray" )
					{
						// The array is read through its own subtree reader; biwiw drives the loop
						// item by item, and yvdwq is applied to the subtree after each pass.
						XmlReader subtree = reader.ReadSubtree();
						List<scnzh> list = new List<scnzh>();
						while ( biwiw(subtree) )
						{
							if ( reader.NodeType == XmlNodeType.Element )
							{
								string itemName = subtree.LocalName;
								// Four item names are recognised, each parsed by its own
								// serializer and cast to scnzh so that one array can hold all four
								// kinds; a consumer must test each entry's runtime type. Names not
								// listed add nothing to the list.
								if ( itemName == "GroupAttendeeConflictData" )
								{
									this.jynie = bgosx.trnlj("GroupAttendeeConflictData");
									list.Add((scnzh)this.jynie.weocm(subtree.ReadSubtree()));
									fwmup(reader, "GroupAttendeeConflictData");
								}
								else if ( itemName == "TooBigGroupAttendeeConflictData" )
								{
									this.rqptt = bczkt.ezsta("TooBigGroupAttendeeConflictData");
									list.Add((scnzh)this.rqptt.weocm(subtree.ReadSubtree()));
									fwmup(reader, "TooBigGroupAttendeeConflictData");
								}
								else if ( itemName == "UnknownAttendeeConflictData" )
								{
									this.luird = fkyki.onzsf("UnknownAttendeeConflictData");
									list.Add((scnzh)this.luird.weocm(subtree.ReadSubtree()));
									fwmup(reader, "UnknownAttendeeConflictData");
								}
								else if ( itemName == "IndividualAttendeeConflictData" )
								{
									this.ysshy = vifsi.swjdh("IndividualAttendeeConflictData");
									list.Add((scnzh)this.ysshy.weocm(subtree.ReadSubtree()));
									fwmup(reader, "IndividualAttendeeConflictData");
								}
							}
							yvdwq(subtree);
						}
						// The field is replaced by a new array for every AttendeeConflictDataArray
						// element; an array with no recognised items yields a zero-length array,
						// not null.
						suggestion.yywiu = list.ToArray();
					}
				}
				if ( yqwke )
				{
					yvdwq(reader);
				}
			}
			while ( mnarx(reader) );
		}
    }
    
    /// <summary>
    /// Fills a phnlj for one day: the date, its quality through skonn.xproa (the same converter
    /// used for suggestion quality), and the suggestions, each parsed by rdxsl.
    /// </summary>
    internal class dsvmd : wmkpm<phnlj>
    {
        rdxsl zrcsy;

        public static dsvmd ccyhw(string elementName)
        {
			dsvmd serializer = kyvmi.pzgoh<dsvmd>(elementName);
			if ( serializer == null )
			{
				serializer = new dsvmd(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}
        
        public dsvmd(string elementName) : base(elementName)  {
		}

		public override void acrsd(XmlReader reader, phnlj dayResult) 
		{
			if ( jxunj(reader) )
			{
				yvdwq(reader);
			}
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					string localName = reader.LocalName;
					if ( localName == "Date" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							dayResult.qebpm = Convert.ToDateTime(value);
						}
					}
					else if ( localName == "DayQuality" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							dayResult.lnxfr = skonn.xproa(value);
						}
					}
					else if ( localName == "SuggestionArray" )
					{
						XmlReader subtree = reader.ReadSubtree();
						List<vdpgx> list = new List<vdpgx>();
						while ( biwiw(subtree) )
						{
							if ( reader.NodeType == XmlNodeType.Element )
							{
								if ( subtree.LocalName == "Suggestion" )
								{
									this.zrcsy = rdxsl.unclb("Suggestion");
									list.Add(this.zrcsy.weocm(subtree.ReadSubtree()));
									fwmup(reader, "Suggestion");
								}
							}
							yvdwq(subtree);
						}
						// A SuggestionArray with no Suggestion children leaves dqcek as a
						// zero-length array.
						dayResult.dqcek = list.ToArray();
					}
				}
				if ( yqwke )
				{
					yvdwq(reader);
				}
			}
			while ( mnarx(reader) );
		}
    }

    /// <summary>
    /// Top of the suggestion chain: the lqgkj gets its ResponseMessage from zhxsz and its day
    /// results from dsvmd, which in turn uses rdxsl and the four conflict parsers.
    /// </summary>
    internal class xzgyh : wmkpm<lqgkj>
    {
        zhxsz rsoku;

        dsvmd yyzae;

        public static xzgyh oxssk(string elementName)
        {
			xzgyh serializer = kyvmi.pzgoh<xzgyh>(elementName);
			if ( serializer == null )
			{
				serializer = new xzgyh(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}
        
        public xzgyh(string elementName) : base(elementName) 
        {
		}

		public override void acrsd(XmlReader reader, lqgkj response) 
		{
			if ( jxunj(reader) )
			{
				yvdwq(reader);
			}
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					string localName = reader.LocalName;
					if ( localName == "ResponseMessage" )
					{
						this.rsoku = zhxsz.jhuyf("ResponseMessage");
						response.snqrh = this.rsoku.weocm(reader.ReadSubtree());
						fwmup(reader, "ResponseMessage");
					}
					else if ( localName == "SuggestionDayResultArray" )
					{
						XmlReader subtree = reader.ReadSubtree();
						List<phnlj> list = new List<phnlj>();
						while ( biwiw(subtree) )
						{
							if ( reader.NodeType == XmlNodeType.Element )
							{
								if ( subtree.LocalName == "SuggestionDayResult" )
								{
									this.yyzae = dsvmd.ccyhw("SuggestionDayResult");
									list.Add(this.yyzae.weocm(subtree.ReadSubtree()));
									fwmup(reader, "SuggestionDayResult");
								}
							}
							yvdwq(subtree);
						}
						response.ouoha = list.ToArray();
					}
				}
				if ( yqwke )
				{
					yvdwq(reader);
				}
			}
			while ( mnarx(reader) );
		}
    }

    /// <summary>
    /// Reads one pfmfc: the DayOfWeek text is kept as a raw string, and the start and end values
    /// are whole minutes parsed with Convert.ToInt32, so "480" becomes 480.
    /// </summary>
    internal class ecjcu : wmkpm<pfmfc>
    {
        public static ecjcu tyzmm(string elementName)
        {
			ecjcu serializer = kyvmi.pzgoh<ecjcu>(elementName);
			if ( serializer == null )
			{
				serializer = new ecjcu(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}
        
        public ecjcu(string elementName) : base(elementName) {

		}

		public override void acrsd(XmlReader reader, pfmfc period) 
		{
			if ( jxunj(reader) )
			{
				yvdwq(reader);
			}
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					string localName = reader.LocalName;
					if ( localName == "DayOfWeek" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							// Stored unchanged; no check against day names is made here.
							period.fvrya = value;
						}
					}
					else if ( localName == "StartTimeInMinutes" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							period.qbpnv = Convert.ToInt32(value);
						}
					}
					else if ( localName == "EndTimeInMinutes" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							period.bjdbz = Convert.ToInt32(value);
						}
					}
				}
				if ( yqwke )
				{
					yvdwq(reader);
				}
			}
			while ( mnarx(reader) );
		}
    }

    /// <summary>
    /// Builds an mxhij from a TimeZone child, parsed by wfnzy, and from a WorkingPeriodArray whose
    /// WorkingPeriod items are each parsed by ecjcu into a pfmfc array.
    /// </summary>
    internal class nybge : wmkpm<mxhij>
    {

        wfnzy lcmne;

        ecjcu jllkm;

        public static nybge fqgbc(string elementName)
        {
			nybge serializer = kyvmi.pzgoh<nybge>(elementName);
			if ( serializer == null )
			{
				serializer = new nybge(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}
        
        public nybge(string elementName) : base(elementName) 
        {
		}

		public override void acrsd(XmlReader reader, mxhij workingHours) 
		{
			if ( jxunj(reader) )
			{
				yvdwq(reader);
			}
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					string localName = reader.LocalName;
					if ( localName == "TimeZone" )
					{
						this.lcmne = wfnzy.woyca("TimeZone");
						workingHours.axnbm = this.lcmne.weocm(reader.ReadSubtree());
						fwmup(reader, "TimeZone");
					}
					else if ( localName == "WorkingPeriodArray" )
					{
						XmlReader subtree = reader.ReadSubtree();
						List<pfmfc> list = new List<pfmfc>();
						while ( biwiw(subtree) )
						{
							if ( reader.NodeType == XmlNodeType.Element )
							{
								if ( subtree.LocalName == "WorkingPeriod" )
								{
									this.jllkm = ecjcu.tyzmm("WorkingPeriod");
									list.Add(this.jllkm.weocm(subtree.ReadSubtree()));
									fwmup(reader, "WorkingPeriod");
								}
							}
							yvdwq(subtree);
						}
						workingHours.ibiqh = list.ToArray();
					}
				}
				if ( yqwke )
				{
					yvdwq(reader);
				}
			}
			while ( mnarx(reader) );
		}
    }
    
    /// <summary>
    /// Fills a cenkr: Bias is a signed integer, so "-60" gives -60, and the two transition children
    /// are parsed by piuqe into separate fields.
    /// </summary>
    internal class wfnzy : wmkpm<cenkr>
    {
        piuqe uhaji;

        public static wfnzy woyca(string elementName)
        {
			wfnzy serializer = kyvmi.pzgoh<wfnzy>(elementName);
			if ( serializer == null )
			{
				serializer = new wfnzy(elementName);
				kyvmi.dzxae(serializer);
			}
			return serializer;
		}
        
        public wfnzy(string elementName) : base(elementName) 
        {
		}

		public override void acrsd(XmlReader reader, cenkr timeZone) 
		{
			if ( jxunj(reader) )
			{
				yvdwq(reader);
			}
			do
			{
				if ( reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute )
				{
					string localName = reader.LocalName;
					if ( localName == "Bias" )
					{
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string value = reader.Value;
							timeZone.yuqrc = Convert.ToInt32(value);
						}
					}
					else if ( localName == "StandardTime" )
					{
						// uhaji is overwritten for each element with the piuqe for StandardTime or
						// DaylightTime, matching the element being read.
						this.uhaji = piuqe.aikmy("StandardTime");
						timeZone.wsugu = this.uhaji.weocm(reader.ReadSubtree());
						fwmup(reader, "StandardTime");
					}
					else if ( localName == "DaylightTime" )
					{
						this.uhaji = piuqe.aikmy("DaylightTime");
						timeZone.rogla = this.uhaji.weocm(reader.ReadSubtree());
						fwmup(reader, "DaylightTime");
					}
				}
				if ( yqwke )
				{
					yvdwq(reader);
				}
			}
			while ( mnarx(reader) );
		}
    }
}
