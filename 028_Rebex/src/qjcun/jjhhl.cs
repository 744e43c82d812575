/*
 * Declares part of an FTP server session class, holding its fixed reply lines, port and size
 * constants, and per-session state fields. Two properties read the SSL mode (bkfaq) together with
 * lvbad to decide between behaviour for implicit TLS and every other mode.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;

namespace qjcun
{
	internal partial class jjhhl : vmrdb, IDisposable, vjesc, ujltf
	{
		/// <summary>
		/// Each reply begins with a three-digit FTP status code, followed by text for the client.
		/// </summary>
		private const string uyfdr = "220 Rebex FTP Server ready.";

		private const string cuuga = "425 Cannot open data connection.";

		private const string wdzaa = "500 Command too long.";

		private const string vjkig = "501 Invalid argument.";

		private const string cmtub = "501 Command not allowed in the current state. Send 'EPSV' instead.";

		private const string dghds = "530 Not logged in.";

		private const string ndfng = "550 Internal server error.";

		private const string lofkr = "550 Operation timed out.";

		private const string dakgl = "503 'RNTO' command expected.";

		private const string ueuez = "503 Must be preceded with successful 'RNFR' first.";

		private const string fupfh = "503 Send 'AUTH' first.";

		/// <summary>
		/// Format string in which {0} appears twice, so one command name fills both places.
		/// </summary>
		private const string ttjdx = "503 Cannot process '{0}' command after 'REST'. Canceling 'REST' settings. Send '{0}' again now.";

		internal const string ouinl = "FTP";

		/// <summary>
		/// 21 is the standard FTP control port.
		/// </summary>
		private const int oqcre = 21;

		/// <summary>
		/// 990 is the standard port for FTP over implicit TLS.
		/// </summary>
		private const int gynmg = 990;

		private const int onkmg = 4096;

		private const int ubzpv = 65536;

		private yovvr vgbkf;

		private readonly vanzs egvwk;

		private readonly ldmxi wkqtc;

		private readonly int njtsv;

		private readonly lzopz zcchi;

		private readonly eccpj xaxyh;

		private readonly zlqnz sbeyw;

		private readonly SslMode bkfaq;

		private readonly jttfa lvbad;

		private readonly bwfjt[] thrcg;

		private readonly rypnr uajck;

		private readonly DateTime zhwlh;

		private readonly omoyi ragcz;

		private readonly CancellationTokenSource kvnez;

		private CancellationTokenSource mefmd;

		private Task jbfhb;

		private phbes tzyds;

		private xbaiy xfzdf;

		private string ctgol;

		private Exception xqllp;

		private heept mdjjs;

		private IPEndPoint rwyft;

		private Socket whzww;

		private lzopz fojvx;

		private Task<gpnff> qtvwg;

		private ArraySegment<byte> lxnwm;

		private string hgvzn;

		private cmqyz gllqn;

		private ycbio lbhci;

		private pgyvz duiot;

		private zzrun hmayp;

		private string nyibg;

		private bool cosll;

		private mhcdr zcctj;

		private ussca dxwug;

		private long zxkmc;

		private bool lzmrc;

		private vrvcr[] wzbwg;

		private object hyppn;

		private string xskuz;

		private EventHandler<gbgqt<Exception>> kebtr;

		/// <summary>
		/// True once gllqn has been assigned, and false while it is still null.
		/// </summary>
		public bool wyboi => gllqn != null;

		public bool ojkiq => zcchi.swhvj;

		/// <summary>
		/// True only when the SSL mode is Implicit and lvbad is bhlta. Every other SSL mode gives
		/// false.
		/// </summary>
		private bool socwg
		{
			get
			{
				if (bkfaq == SslMode.Implicit)
				{
					return lvbad == jttfa.bhlta;
				}
				return false;
			}
		}

		/// <summary>
		/// True for every mode other than Implicit. Under Implicit it is true only when lvbad is
		/// dpptz, so Implicit with bhlta makes socwg true and this false.
		/// </summary>
		private bool mddgl
		{
			get
			{
				if (bkfaq != SslMode.Implicit)
				{
					return true;
				}
				return lvbad == jttfa.dpptz;
			}
		}
	}
}
