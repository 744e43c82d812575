/*
 * Bundles a yxnba context, fourteen stage objects (eleven vsckm, two jfpio and one kgbsq) and one
 * ynbmq shared state into a single object so they travel together. It has no logic: the
 * constructor stores each argument once, and the private setters keep the references fixed from
 * outside. The generic arguments show how the stages line up. For example, the record stage's last
 * argument ends in psikz<urpyx<byte>>, the fragment stage takes urpyx<byte> and ends in
 * psikz<lvhqj>, and the batch stage takes psikz<lvhqj>.
 */
namespace swhhl
{
	internal class fcklb
	{
		/// <summary>
		/// Arguments are stored as given, nulls included, so each getter returns exactly what the
		/// caller passed.
		/// </summary>
		public fcklb(yxnba context, vsckm<ypcyd, rxwev.rpnbt, sdecp, zeodo<mqfmi<rxwev.rpnbt, psikz<urpyx<byte>>>>> recordStage, vsckm<urpyx<byte>, rfnsf.bsgrh, sdecp, mqfmi<rfnsf.bsgrh, psikz<lvhqj>>> fragmentStage, vsckm<psikz<lvhqj>, lvhqj, sdecp, mqfmi<lvhqj, psikz<lvhqj>>> batchStage, vsckm<lvhqj, gqore<vfjzj>, sdecp, mqfmi<gqore<vfjzj>, psikz<vfjzj>>> groupStage, jfpio<vfjzj, mnqcw, mqfmi<mnqcw, psikz<tqnle>>> resourceStage, jfpio<tqnle, rspyc.cshgc, mqfmi<rspyc.cshgc, psikz<tqnle>>> stateStage, vsckm<psikz<asfdp>, xdnbv, sdecp, zeodo<mqfmi<xdnbv, psikz<asfdp>>>> messageListStage, kgbsq<psikz<lvhqj>, psikz<hppwe>> converter, vsckm<psikz<hppwe>, xdnbv, sdecp, zeodo<mqfmi<xdnbv, psikz<hppwe>>>> packetListStage, vsckm<hppwe, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> packetStage, vsckm<tqnle, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> itemStage, vsckm<lvhqj, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> fragmentItemStage, vsckm<psikz<vfjzj>, xdnbv, sdecp, mqfmi<xdnbv, psikz<vfjzj>>> entryListStage, vsckm<psikz<tqnle>, xdnbv, sdecp, mqfmi<xdnbv, psikz<tqnle>>> itemListStage, ynbmq sharedState)
		{
			this.wzxxj = context;
			this.cnate = recordStage;
			this.tgoto = fragmentStage;
			this.oyxuf = batchStage;
			this.mrajx = groupStage;
			this.ecfgv = resourceStage;
			this.synvk = stateStage;
			this.rckid = messageListStage;
			this.hoeqj = converter;
			this.pmwgv = packetListStage;
			this.qrffj = packetStage;
			this.bfywd = itemStage;
			this.drqiv = fragmentItemStage;
			this.qysza = entryListStage;
			this.tulqr = itemListStage;
			this.rrpeg = sharedState;
		}

		public yxnba wzxxj
		{
			get
			{
				return this.context;
			}
			private set
			{
				this.context = value;
			}
		}

		/// <summary>
		/// Takes a ypcyd; the urpyx&lt;byte&gt; inside its last type argument is the input type of
		/// tgoto.
		/// </summary>
		public vsckm<ypcyd, rxwev.rpnbt, sdecp, zeodo<mqfmi<rxwev.rpnbt, psikz<urpyx<byte>>>>> cnate
		{
			get
			{
				return this.recordStage;
			}
			private set
			{
				this.recordStage = value;
			}
		}

		/// <summary>
		/// Its psikz&lt;lvhqj&gt; output type is the input type of both oyxuf and hoeqj.
		/// </summary>
		public vsckm<urpyx<byte>, rfnsf.bsgrh, sdecp, mqfmi<rfnsf.bsgrh, psikz<lvhqj>>> tgoto
		{
			get
			{
				return this.fragmentStage;
			}
			private set
			{
				this.fragmentStage = value;
			}
		}

		/// <summary>
		/// Its lvhqj output type is what mrajx and drqiv take as input.
		/// </summary>
		public vsckm<psikz<lvhqj>, lvhqj, sdecp, mqfmi<lvhqj, psikz<lvhqj>>> oyxuf
		{
			get
			{
				return this.batchStage;
			}
			private set
			{
				this.batchStage = value;
			}
		}

		/// <summary>
		/// Its second argument, gqore&lt;vfjzj&gt;, is the type of ynbmq.ebibe; its vfjzj output
		/// type is the input of ecfgv, and a psikz of it is the input of qysza.
		/// </summary>
		public vsckm<lvhqj, gqore<vfjzj>, sdecp, mqfmi<gqore<vfjzj>, psikz<vfjzj>>> mrajx
		{
			get
			{
				return this.groupStage;
			}
			private set
			{
				this.groupStage = value;
			}
		}

		/// <summary>
		/// Its mnqcw argument matches ynbmq.vqbey, and its tqnle output type is the input of synvk
		/// and bfywd, while a psikz of it is the input of tulqr.
		/// </summary>
		public jfpio<vfjzj, mnqcw, mqfmi<mnqcw, psikz<tqnle>>> ecfgv
		{
			get
			{
				return this.resourceStage;
			}
			private set
			{
				this.resourceStage = value;
			}
		}

		/// <summary>
		/// Takes and yields tqnle; its rspyc.cshgc argument matches ynbmq.jignv.
		/// </summary>
		public jfpio<tqnle, rspyc.cshgc, mqfmi<rspyc.cshgc, psikz<tqnle>>> synvk
		{
			get
			{
				return this.stateStage;
			}
			private set
			{
				this.stateStage = value;
			}
		}

		/// <summary>
		/// Works on psikz&lt;asfdp&gt;, the list type that qrffj, bfywd and drqiv end in; like most
		/// stages here, its second argument is xdnbv.
		/// </summary>
		public vsckm<psikz<asfdp>, xdnbv, sdecp, zeodo<mqfmi<xdnbv, psikz<asfdp>>>> rckid
		{
			get
			{
				return this.messageListStage;
			}
			private set
			{
				this.messageListStage = value;
			}
		}

		/// <summary>
		/// Typed from psikz&lt;lvhqj&gt; to psikz&lt;hppwe&gt;, the list type pmwgv takes, while
		/// qrffj takes single hppwe values.
		/// </summary>
		public kgbsq<psikz<lvhqj>, psikz<hppwe>> hoeqj
		{
			get
			{
				return this.converter;
			}
			private set
			{
				this.converter = value;
			}
		}

		public vsckm<psikz<hppwe>, xdnbv, sdecp, zeodo<mqfmi<xdnbv, psikz<hppwe>>>> pmwgv
		{
			get
			{
				return this.packetListStage;
			}
			private set
			{
				this.packetListStage = value;
			}
		}

		public vsckm<hppwe, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> qrffj
		{
			get
			{
				return this.packetStage;
			}
			private set
			{
				this.packetStage = value;
			}
		}

		public vsckm<tqnle, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> bfywd
		{
			get
			{
				return this.itemStage;
			}
			private set
			{
				this.itemStage = value;
			}
		}

		public vsckm<lvhqj, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> drqiv
		{
			get
			{
				return this.fragmentItemStage;
			}
			private set
			{
				this.fragmentItemStage = value;
			}
		}

		public vsckm<psikz<vfjzj>, xdnbv, sdecp, mqfmi<xdnbv, psikz<vfjzj>>> qysza
		{
			get
			{
				return this.entryListStage;
			}
			private set
			{
				this.entryListStage = value;
			}
		}

		public vsckm<psikz<tqnle>, xdnbv, sdecp, mqfmi<xdnbv, psikz<tqnle>>> tulqr
		{
			get
			{
				return this.itemListStage;
			}
			private set
			{
				this.itemListStage = value;
			}
		}

		/// <summary>
		/// Holds one value of the state types used by mrajx, ecfgv and synvk; see ynbmq.
		/// </summary>
		public ynbmq rrpeg
		{
			get
			{
				return this.sharedState;
			}
			private set
			{
				this.sharedState = value;
			}
		}

		private yxnba context;

		private vsckm<ypcyd, rxwev.rpnbt, sdecp, zeodo<mqfmi<rxwev.rpnbt, psikz<urpyx<byte>>>>> recordStage;

		private vsckm<urpyx<byte>, rfnsf.bsgrh, sdecp, mqfmi<rfnsf.bsgrh, psikz<lvhqj>>> fragmentStage;

		private vsckm<psikz<lvhqj>, lvhqj, sdecp, mqfmi<lvhqj, psikz<lvhqj>>> batchStage;

		private vsckm<lvhqj, gqore<vfjzj>, sdecp, mqfmi<gqore<vfjzj>, psikz<vfjzj>>> groupStage;

		private jfpio<vfjzj, mnqcw, mqfmi<mnqcw, psikz<tqnle>>> resourceStage;

		private jfpio<tqnle, rspyc.cshgc, mqfmi<rspyc.cshgc, psikz<tqnle>>> stateStage;

		private vsckm<psikz<asfdp>, xdnbv, sdecp, zeodo<mqfmi<xdnbv, psikz<asfdp>>>> messageListStage;

		private kgbsq<psikz<lvhqj>, psikz<hppwe>> converter;

		private vsckm<psikz<hppwe>, xdnbv, sdecp, zeodo<mqfmi<xdnbv, psikz<hppwe>>>> packetListStage;

		private vsckm<hppwe, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> packetStage;

		private vsckm<tqnle, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> itemStage;

		private vsckm<lvhqj, xdnbv, sdecp, mqfmi<xdnbv, psikz<asfdp>>> fragmentItemStage;

		private vsckm<psikz<vfjzj>, xdnbv, sdecp, mqfmi<xdnbv, psikz<vfjzj>>> entryListStage;

		private vsckm<psikz<tqnle>, xdnbv, sdecp, mqfmi<xdnbv, psikz<tqnle>>> itemListStage;

		private ynbmq sharedState;
	}
}
