/*
 * Describes a node of a Rebex file-system tree that can enumerate nodes of its own type. Read-only
 * properties give its NodeType, NodeAttributes, NodeTimeInfo, a long value and another related
 * node. Most operations return a ubeit, so a caller gets back the node that an operation produced
 * and can keep working from it.
 */
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace dudog {
	internal interface ubeit : IEnumerable<ubeit> {
		hgmbl hmqpw { get; }
		string ufely { get; }
		string ugqsi { get; }
		string flmko { get; }
		xlfbw frgvw { get; }
		NodeType isshx { get; }
		ubeit vytfn { get; }
		bool isqbo { get; }
		bool rmvsv { get; }
		bool wygvi { get; }
		bool fzvej { get; }
		long rmktc { get; }
		NodeAttributes pfzpl { get; }
		NodeTimeInfo takau { get; }
		bool gijmd { get; }
		/// <summary>
		/// This is the only writable property, and it is typed as object, so it can hold any value
		/// a caller attaches.
		/// </summary>
		object jplco { get; set; }
		tpxxe nqqtr { get; }

		IEnumerable<ubeit> kktpp();
		IEnumerable<ubeit> zbkdy(NodeType node);
		NodeContent psmda(NodeContentParameters pars);
		ubeit bqvmg();
		ubeit hvmbk();
		ubeit rbxok(string name);
		ubeit okoxf(ubeit target);
		ubeit zxnmx(ubeit target);
		ubeit rttho(NodeContent content);
		ubeit fbxed(NodeAttributes attributes);
		ubeit mvzhb(NodeTimeInfo timeInfo);
		bool onyqs();
		ubeit dhcap(kyusd options);
		bool wkbdp(System.Func<ubeit, bool> predicate);
	}


	// END OF NAMESPACE.
}
