/*
 * Keeps a set of replaceable slots behind get/set properties, each an ixpql wrapper around one
 * component type, and offers one shared instance through kffcl. A new instance starts every slot
 * at the agsyy value of its ixpql type. Setters can then swap in other values, except for esxys,
 * which only this class can set. nxgej later walks a fixed list of the slots and disposes the
 * object inside each one whose szlgi is true. Since kffcl always returns the same object, a setter
 * call on it changes what every later reader of kffcl sees.
 */
namespace gjgit
{
	internal class bmnxy
	{
		private readonly bool isDisposed;

		private ixpql<zrqeh> service01;

		private ixpql<xlzok> service02;

		private ixpql<hhehq> service03;

		private ixpql<zofws> service04;

		private ixpql<plwmw> service05;

		private ixpql<qeptx> service06;

		/// <summary>
		/// Backs znhty; mkdof is the type that dqrzy calls for its xsdmj, zkyec and xlpqq secret
		/// steps.
		/// </summary>
		private ixpql<mkdof> keyScheduleService;

		private ixpql<mdimp> service07;

		private ixpql<biaqw> service08;

		private ixpql<kyrkr> service09;

		private ixpql<tsicp> service10;

		/// <summary>
		/// Backs nrvqt; kjmln is the serializer type that the dqrzy and pxpel constructors take.
		/// </summary>
		private ixpql<kjmln> messageSerializer;

		private ixpql<yyssv> service11;

		private ixpql<yafqr> service12;

		/// <summary>
		/// Backs xjyac; dkfgc is the type whose ijesj call dqrzy uses to build its ticket items.
		/// </summary>
		private ixpql<dkfgc> serverPskSessionTicketService;

		private ixpql<crzgm> service13;

		private ixpql<pdvqj> service14;

		public bmnxy()
		{
			// Every slot starts at the agsyy value of its own ixpql type and keeps it until a
			// setter replaces it; nxgej disposes nothing for a slot whose szlgi is false.
			this.yncgj = ixpql<zrqeh>.agsyy;
			this.jynnb = ixpql<xlzok>.agsyy;
			this.arrni = ixpql<hhehq>.agsyy;
			this.pgwtu = ixpql<zofws>.agsyy;
			this.flwhq = ixpql<plwmw>.agsyy;
			this.pavrf = ixpql<qeptx>.agsyy;
			this.znhty = ixpql<mkdof>.agsyy;
			this.esxys = ixpql<mdimp>.agsyy;
			this.raweu = ixpql<biaqw>.agsyy;
			this.noggf = ixpql<kyrkr>.agsyy;
			this.nrvqt = ixpql<kjmln>.agsyy;
			this.idvic = ixpql<yyssv>.agsyy;
			this.btpla = ixpql<pdvqj>.agsyy;
			this.mkxpd = ixpql<yafqr>.agsyy;
			this.foicq = ixpql<tsicp>.agsyy;
			this.xjyac = ixpql<dkfgc>.agsyy;
			this.formc = ixpql<crzgm>.agsyy;
			this.isDisposed = false;
		}

		public ixpql<zrqeh> yncgj
		{
			get
			{
				return this.service01;
			}
			set
			{
				this.service01 = value;
			}
		}

		public ixpql<xlzok> jynnb
		{
			get
			{
				return this.service02;
			}
			set
			{
				this.service02 = value;
			}
		}

		public ixpql<hhehq> arrni
		{
			get
			{
				return this.service03;
			}
			set
			{
				this.service03 = value;
			}
		}

		public ixpql<zofws> pgwtu
		{
			get
			{
				return this.service04;
			}
			set
			{
				this.service04 = value;
			}
		}

		public ixpql<plwmw> flwhq
		{
			get
			{
				return this.service05;
			}
			set
			{
				this.service05 = value;
			}
		}

		public ixpql<qeptx> pavrf
		{
			get
			{
				return this.service06;
			}
			set
			{
				this.service06 = value;
			}
		}

		public ixpql<mkdof> znhty
		{
			get
			{
				return this.keyScheduleService;
			}
			set
			{
				this.keyScheduleService = value;
			}
		}

		/// <summary>
		/// The setter is private, so outside code can only read this slot, and inside the class
		/// only the constructor writes it.
		/// </summary>
		public ixpql<mdimp> esxys
		{
			get
			{
				return this.service07;
			}
			private set
			{
				this.service07 = value;
			}
		}

		public ixpql<biaqw> raweu
		{
			get
			{
				return this.service08;
			}
			set
			{
				this.service08 = value;
			}
		}

		public ixpql<kyrkr> noggf
		{
			get
			{
				return this.service09;
			}
			set
			{
				this.service09 = value;
			}
		}

		public ixpql<tsicp> foicq
		{
			get
			{
				return this.service10;
			}
			set
			{
				this.service10 = value;
			}
		}

		public ixpql<kjmln> nrvqt
		{
			get
			{
				return this.messageSerializer;
			}
			set
			{
				this.messageSerializer = value;
			}
		}

		public ixpql<yyssv> idvic
		{
			get
			{
				return this.service11;
			}
			set
			{
				this.service11 = value;
			}
		}

		public ixpql<yafqr> mkxpd
		{
			get
			{
				return this.service12;
			}
			set
			{
				this.service12 = value;
			}
		}

		public ixpql<dkfgc> xjyac
		{
			get
			{
				return this.serverPskSessionTicketService;
			}
			set
			{
				this.serverPskSessionTicketService = value;
			}
		}

		public ixpql<crzgm> formc
		{
			get
			{
				return this.service13;
			}
			set
			{
				this.service13 = value;
			}
		}

		public ixpql<pdvqj> btpla
		{
			get
			{
				return this.service14;
			}
			set
			{
				this.service14 = value;
			}
		}

		/// <summary>
		/// Returns the single static defaultInstance, so all callers share one object and its slot
		/// values.
		/// </summary>
		public static bmnxy kffcl
		{
			get
			{
				return bmnxy.defaultInstance;
			}
		}

		/// <summary>
		/// Goes through a fixed list of slots in order, and for each one whose szlgi is true,
		/// disposes the object fetched with sqndw(). The slots keep their values afterwards, so a
		/// later read returns the object that was disposed.
		/// </summary>
		public void nxgej()
		{
			bool flag = this.isDisposed;
			if (flag)
			{
				return;
			}
			bool flag2 = this.yncgj.szlgi;
			if (flag2)
			{
				this.yncgj.sqndw().Dispose();
			}
			bool flag3 = this.jynnb.szlgi;
			if (flag3)
			{
				this.jynnb.sqndw().Dispose();
			}
			bool flag4 = this.arrni.szlgi;
			if (flag4)
			{
				this.arrni.sqndw().Dispose();
			}
			bool flag5 = this.flwhq.szlgi;
			if (flag5)
			{
				this.flwhq.sqndw().Dispose();
			}
			bool flag6 = this.pavrf.szlgi;
			if (flag6)
			{
				this.pavrf.sqndw().Dispose();
			}
			bool flag7 = this.znhty.szlgi;
			if (flag7)
			{
				this.znhty.sqndw().Dispose();
			}
			bool flag8 = this.esxys.szlgi;
			if (flag8)
			{
				this.esxys.sqndw().Dispose();
			}
			bool flag9 = this.raweu.szlgi;
			if (flag9)
			{
				this.raweu.sqndw().Dispose();
			}
			bool flag10 = this.noggf.szlgi;
			if (flag10)
			{
				this.noggf.sqndw().Dispose();
			}
			bool flag11 = this.mkxpd.szlgi;
			if (flag11)
			{
				this.mkxpd.sqndw().Dispose();
			}
			bool flag12 = this.xjyac.szlgi;
			if (flag12)
			{
				this.xjyac.sqndw().Dispose();
			}
			bool flag13 = this.btpla.szlgi;
			if (flag13)
			{
				this.btpla.sqndw().Dispose();
			}
			bool flag14 = this.mkxpd.szlgi;
			if (flag14)
			{
				this.mkxpd.sqndw().Dispose();
			}
			bool flag15 = this.foicq.szlgi;
			if (flag15)
			{
				this.foicq.sqndw().Dispose();
			}
			bool flag16 = this.xjyac.szlgi;
			if (flag16)
			{
				this.xjyac.sqndw().Dispose();
			}
		}

		/// <summary>
		/// Built once during type initialization of bmnxy, which runs the constructor's agsyy
		/// assignments; kffcl is its only reader.
		/// </summary>
		private static readonly bmnxy defaultInstance = new bmnxy();
	}

}
