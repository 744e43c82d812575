/*
 * Provides two singleton node helpers. tcdnx implements utrpb with four empty methods, so a caller
 * can notify it without a null check; wbojj falls back to tcdnx.umdgt when the directory it
 * resolves does not implement utrpb itself. wptla implements the node interfaces for a node with
 * no parent, failing every operation with tmlkq carrying the jqyhm message.
 */
using System;

namespace sjqkt
{
	/// <summary>
	/// Every notification is ignored; the shared umdgt instance holds no state, so one instance can
	/// serve every caller.
	/// </summary>
	internal class tcdnx : utrpb
	{
		private static readonly tcdnx ddpty=new tcdnx();

		public static tcdnx umdgt {
			get {return ddpty;}
		}

		public void jdiis()
		{
		}

		public void hofnw()
		{
		}

		public void yjmfe(ftkuq vkkek)
		{
		}

		public void dskos()
		{
		}
	}

	/// <summary>
	/// Every member except cfopz throws tmlkq with jqyhm, so any navigation, query or change on
	/// this node fails loudly instead of returning an empty or default result.
	/// </summary>
	internal class wptla : jmdqe, atzyw, System.Collections.Generic.IEnumerable<atzyw>, System.Collections.IEnumerable
	{
		/// <summary>
		/// The literal spans a line break followed by a run of spaces, and that whitespace is part
		/// of the message text.
		/// </summary>
		public const string jqyhm="Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent";

		/// <summary>
		/// Backs cfopz, the only member that works; since only one instance exists, a value stored
		/// here is shared by every holder of mdfza.
		/// </summary>
		private object esbhi;

		/// <summary>
		/// Private, so mdfza is the only instance.
		/// </summary>
		private wptla()
		{
		}

		private static readonly wptla evtsj=new wptla();

		public static wptla mdfza {
			get {return evtsj;}
		}

		#region Implementation of IEnumerable

		/// <summary>
		/// Throws on the call itself, so even a foreach over this node fails before yielding
		/// anything.
		/// </summary>
		public System.Collections.Generic.IEnumerator<atzyw> GetEnumerator()
		{
			throw new tmlkq(wptla.jqyhm);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			throw new tmlkq(wptla.jqyhm);
		}

		#endregion

		public ftkuq tocuc {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public string jjtvw {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public string fbgxc {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public string qhapa {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public kpyfk xximb {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public Rebex.IO.FileSystem.NodeType vzomv {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public atzyw hgpop {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public bool wbduf {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public bool tgyrx {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public bool zwdik {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public bool ijzeq {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public long cvmyi {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public Rebex.IO.FileSystem.NodeAttributes jhnsz {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public Rebex.IO.FileSystem.NodeTimeInfo pqgdb {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public bool firbq {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public object cfopz {
			get {return esbhi;}
			set {esbhi=value;}
		}

		public akaso nvipm {
			get {throw new tmlkq(wptla.jqyhm);}
		}

		public System.Collections.Generic.IEnumerable<atzyw> ddsdy()
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public System.Collections.Generic.IEnumerable<atzyw> wkvpa(Rebex.IO.FileSystem.NodeType nodeType)
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public Rebex.IO.FileSystem.NodeContent gqrja(Rebex.IO.FileSystem.NodeContentParameters parameters)
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public atzyw fcqbk()
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public atzyw hrtfm()
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public atzyw qrlik(string newName)
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public atzyw odhym(atzyw nodePrototype)
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public atzyw isvuz(atzyw nodePrototype)
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public atzyw gjkfa(Rebex.IO.FileSystem.NodeContent content)
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public atzyw sgkvq(Rebex.IO.FileSystem.NodeAttributes attribs)
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public atzyw rdhvj(Rebex.IO.FileSystem.NodeTimeInfo timeInfo)
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public bool bwqiw()
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public atzyw encht(jmdqe newParent)
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public bool dgkkq(System.Func<atzyw,bool> predicate)
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public System.Collections.Generic.IEnumerable<jmdqe> qnguw()
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public System.Collections.Generic.IEnumerable<cvtbz> nrkne()
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public atzyw qkgvo(atzyw nodePrototype)
		{
			throw new tmlkq(wptla.jqyhm);
		}

		public ftkuq whnki()
		{
			throw new tmlkq(wptla.jqyhm);
		}
	}
}
