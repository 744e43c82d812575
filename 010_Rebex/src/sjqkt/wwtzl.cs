using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	/// <summary>
	/// Provider interface raising events around each node operation. Events carrying vwgpy run
	/// before an operation; the paired dkkfz events, which add the resulting node or value, follow
	/// it, usually in pairs for two outcomes. Covers children, paths, creation, deletion, renaming,
	/// moves, copies, content, attributes, properties, time info, length and content parameters.
	/// Handlers should keep to the tuple shapes shown, as callers build them positionally.
	/// </summary>
	internal interface wwtzl : ftkuq, gbwxv, ylroc, IDisposable, yopcn
	{
		event EventHandler<vwgpy<object>> tlqof;

		event EventHandler<dkkfz<jmdqe>> rkyck;

		event EventHandler<dkkfz<jmdqe>> jdecz;

		event EventHandler<vwgpy<IEnumerable<kpyfk>>> atnbc;

		event EventHandler<dkkfz<Tuple<IEnumerable<kpyfk>, IEnumerable<atzyw>>>> glnmj;

		event EventHandler<dkkfz<Tuple<IEnumerable<kpyfk>, IEnumerable<atzyw>>>> vqenk;

		event EventHandler<vwgpy<kpyfk>> cjsfe;

		event EventHandler<dkkfz<Tuple<kpyfk, atzyw>>> aouiu;

		event EventHandler<dkkfz<Tuple<kpyfk, atzyw>>> qprzh;

		event EventHandler<vwgpy<atzyw>> ahtwx;

		event EventHandler<dkkfz<Tuple<atzyw, bool>>> pbowb;

		event EventHandler<dkkfz<Tuple<atzyw, bool>>> shgns;

		event EventHandler<vwgpy<atzyw>> gtlyt;

		event EventHandler<dkkfz<atzyw>> fcnfl;

		event EventHandler<dkkfz<atzyw>> beqiv;

		event EventHandler<vwgpy<Tuple<string, atzyw>>> oibhk;

		event EventHandler<dkkfz<Tuple<string, atzyw>>> fkdlm;

		event EventHandler<dkkfz<Tuple<atzyw, atzyw>>> lgzol;

		event EventHandler<vwgpy<atzyw>> ghhpy;

		event EventHandler<dkkfz<Tuple<atzyw, kpyfk>>> smgss;

		event EventHandler<dkkfz<Tuple<atzyw, kpyfk>>> rdtql;

		event EventHandler<vwgpy<Tuple<atzyw, atzyw>>> ruifb;

		event EventHandler<dkkfz<Tuple<kpyfk, atzyw, atzyw>>> jtzxy;

		event EventHandler<dkkfz<Tuple<atzyw, atzyw>>> jattz;

		event EventHandler<vwgpy<Tuple<atzyw, atzyw>>> zdzoa;

		event EventHandler<dkkfz<Tuple<atzyw, atzyw>>> cvxrh;

		event EventHandler<dkkfz<Tuple<atzyw, atzyw>>> vkygn;

		event EventHandler<vwgpy<atzyw>> gpzzm;

		event EventHandler<dkkfz<atzyw>> juxzk;

		event EventHandler<dkkfz<atzyw>> lckym;

		event EventHandler<vwgpy<Tuple<atzyw, NodeContent>>> ozvro;

		event EventHandler<dkkfz<Tuple<atzyw, NodeContent>>> dvvzg;

		event EventHandler<dkkfz<atzyw>> jartx;

		event EventHandler<vwgpy<Tuple<atzyw, NodeAttributes>>> gapbw;

		event EventHandler<dkkfz<Tuple<atzyw, NodeAttributes>>> mtkgl;

		event EventHandler<dkkfz<atzyw>> ymcve;

		event EventHandler<vwgpy<Tuple<atzyw, string>>> svsfc;

		event EventHandler<dkkfz<Tuple<atzyw, string, object>>> dskmv;

		event EventHandler<dkkfz<Tuple<atzyw, string, object>>> cmgbh;

		event EventHandler<vwgpy<Tuple<atzyw, string, object>>> rrzzn;

		event EventHandler<dkkfz<Tuple<atzyw, string, object>>> mouyy;

		event EventHandler<dkkfz<Tuple<atzyw, string>>> qyarl;

		event EventHandler<vwgpy<Tuple<atzyw, NodeTimeInfo>>> wlutt;

		event EventHandler<dkkfz<Tuple<atzyw, NodeTimeInfo>>> jvsep;

		event EventHandler<dkkfz<atzyw>> xqfun;

		event EventHandler<vwgpy<atzyw>> uform;

		event EventHandler<dkkfz<Tuple<atzyw, long>>> vjfnx;

		event EventHandler<dkkfz<Tuple<atzyw, long>>> aslrb;

		event EventHandler<vwgpy<atzyw>> zmnbl;

		event EventHandler<dkkfz<Tuple<atzyw, NodeAttributes>>> rnpam;

		event EventHandler<dkkfz<Tuple<atzyw, NodeAttributes>>> yczem;

		event EventHandler<vwgpy<atzyw>> gezdc;

		event EventHandler<dkkfz<Tuple<atzyw, NodeTimeInfo>>> biwio;

		event EventHandler<dkkfz<Tuple<atzyw, NodeTimeInfo>>> nejqk;

		event EventHandler<vwgpy<atzyw>> wtpub;

		event EventHandler<dkkfz<Tuple<atzyw, NodeType, IEnumerable<atzyw>>>> ddqda;

		event EventHandler<dkkfz<Tuple<atzyw, NodeType, IEnumerable<atzyw>>>> bhble;

		event EventHandler<vwgpy<Tuple<atzyw, NodeContentParameters>>> hwghf;

		event EventHandler<dkkfz<Tuple<atzyw, NodeContentParameters, NodeContent>>> yplgm;

		event EventHandler<dkkfz<Tuple<atzyw, NodeContentParameters, NodeContent>>> zadqm;
	}
}
