/*
 * Adapts a table of functions to the gjwos provider base: each node operation the base calls is
 * forwarded to the delegate for the same role in the FunctionMapping given at construction. The
 * shorter constructors chain to the full one, passing null settings, an empty root array, or both.
 * Delegates are read from the mapping on every call, so later changes to the mapping take effect.
 * Apart from Move and CustomDispose, each delegate must be set before its operation is first used.
 * Disposal runs the mapping's cleanup action before the base disposal.
 */
using System;
using System.Collections.Generic;

namespace briletia
{
	internal class VfsDelegateProvider: briletia.gjwos
	{
		#region Constructors/destructors

		public VfsDelegateProvider(string protocolName, pryni settings, FunctionMapping functionMapping, params eylkk[] rootNodes) :
			base(protocolName, settings, rootNodes)
		{
			// A null mapping fails here rather than on the first forwarded operation.
			this.functionMapping = functionMapping ?? throw new ArgumentNullException(nameof(functionMapping));
			// Fills in a no-op cleanup action so cusjc can invoke CustomDispose without a null
			// check; this writes into the caller's own mapping object, which the provider shares.
			this.functionMapping.CustomDispose = this.functionMapping.CustomDispose ?? (() => { });
		}

		private const string ProviderName = "VfsDelegateProvider";

		/// <summary>
		/// Same as the full constructor, with null settings.
		/// </summary>
		public VfsDelegateProvider(string protocolName, FunctionMapping functionMapping, params eylkk[] rootNodes) : 
			this(protocolName, null, functionMapping, rootNodes)
		{
		}

		/// <summary>
		/// No settings and no root nodes: passes null and an empty eylkk array.
		/// </summary>
		public VfsDelegateProvider(string protocolName, FunctionMapping functionMapping) : 
			this(protocolName, null, functionMapping, new eylkk[0])
		{
		}

		/// <summary>
		/// Keeps the settings but passes an empty root array.
		/// </summary>
		public VfsDelegateProvider(string protocolName, pryni settings, FunctionMapping functionMapping) : 
			this(protocolName, settings, functionMapping, new eylkk[0])
		{
		}
		#endregion

		#region Convenience methods

		public override string ToString() => "fhuej";
		#endregion

		#region Specialization
		/// <summary>
		/// Set once in the constructor and never null afterwards; each override below reads one
		/// delegate from it per call.
		/// </summary>
		private readonly FunctionMapping functionMapping;

		protected override dgklh huroy(eylkk p0) => 
			this.functionMapping.GetAttributes(p0);

		protected override twjaa pzqvu(eylkk p0) => 
			this.functionMapping.GetTimeInfo(p0);

		protected override eylkk yeupe(cgxrb p0, cgxrb p1) => 
			this.functionMapping.AddDirectory(p0, p1);

		protected override eylkk emahc(cgxrb p0, lkrfi p1) => 
			this.functionMapping.AddFile(p0, p1);

		protected override eylkk crfmf(cgxrb p0, ampne p1) => 
			this.functionMapping.AddLink(p0, p1);

		protected override eylkk mgfiv(string p0, cgxrb p1) => 
			this.functionMapping.GetChildByName(p0, p1);

		protected override System.Collections.Generic.IEnumerable<eylkk> cmahi(cgxrb p0, yfuhu p1) => 
			this.functionMapping.GetChildren(p0, p1);

		protected override eylkk akdqb(eylkk p0) => 
			this.functionMapping.Delete(p0);

		protected override bool zfxor(eylkk p0) => 
			this.functionMapping.Exists(p0);

		protected override long mojil(eylkk p0) => 
			this.functionMapping.GetLength(p0);

		protected override rkuth bqtet(eylkk p0, tvxss p1) => 
			this.functionMapping.GetContent(p0, p1);

		protected override cgxrb ksczw() => 
			this.functionMapping.GetRootDirectory();

		protected override eylkk pepoa(eylkk p0, string p1) =>
			this.functionMapping.Rename(p0, p1);

		protected override eylkk iafgt(eylkk p0, rkuth p1) =>
			this.functionMapping.SaveContent(p0, p1);

		protected override eylkk glyqn(eylkk p0, dgklh p1) => 
			this.functionMapping.SetAttributes(p0, p1);

		protected override eylkk nbfml(eylkk p0, twjaa p1) => 
			this.functionMapping.SetTimeInfo(p0, p1);

		protected override cgxrb pgiob(string p0, cgxrb p1, ipcph p2) =>
			this.functionMapping.CreateDirectoryNode(p0, p1, p2);

		protected override lkrfi gqyev(
			string p0,
			cgxrb p1,
			ipcph p2) =>
			this.functionMapping.CreateFileNode(p0, p1, p2);

		protected override ampne yiqmj(string p0, cgxrb p1, ipcph p2) =>
			this.functionMapping.CreateLinkNode(p0, p1, p2);

		/// <summary>
		/// Move is optional: when it is unset, the move goes to the base implementation instead of
		/// calling a null delegate.
		/// </summary>
		protected override eylkk jwkyr(eylkk p0, eylkk p1) =>
			this.functionMapping.Move != null ? this.functionMapping.Move(p0, p1) : base.jwkyr(p0, p1);

		#endregion

		/// <summary>
		/// CustomDispose runs only when p0 is true, and before the base disposal, which runs for
		/// either value.
		/// </summary>
		protected override void cusjc(bool p0)
		{
			if (p0)
				this.functionMapping.CustomDispose();
			base.cusjc(p0);
		}

		/// <summary>
		/// A mutable set of delegates, one per provider operation; the provider keeps a reference
		/// to this object, not copies of the delegates.
		/// </summary>
		public class FunctionMapping
		{
			public System.Func<eylkk, dgklh> GetAttributes { get; set; }
			public System.Func<eylkk, twjaa> GetTimeInfo { get; set; }
			public System.Func<cgxrb, eylkk, eylkk> AddDirectory { get; set; }
			public System.Func<cgxrb, eylkk, eylkk> AddFile { get; set; }
			public System.Func<cgxrb, eylkk, eylkk> AddLink { get; set; }
			public System.Func<string, cgxrb, eylkk> GetChildByName { get; set; }
			public System.Func<cgxrb, yfuhu, System.Collections.Generic.IEnumerable<eylkk>> GetChildren { get; set; }
			public System.Func<eylkk, eylkk> Delete { get; set; }
			public System.Func<eylkk, bool> Exists { get; set; }
			public System.Func<eylkk, long> GetLength { get; set; }
			public System.Func<eylkk, tvxss, rkuth> GetContent { get; set; }
			public System.Func<cgxrb> GetRootDirectory { get; set; }
			public System.Func<eylkk, string, eylkk> Rename { get; set; }
			public System.Func<eylkk, rkuth, eylkk> SaveContent { get; set; }
			public System.Func<eylkk, dgklh, eylkk> SetAttributes { get; set; }
			public System.Func<eylkk, twjaa, eylkk> SetTimeInfo { get; set; }
			public System.Func<string, cgxrb, ipcph, lkrfi> CreateFileNode { get; set; }
			public System.Func<string, cgxrb, ipcph, cgxrb> CreateDirectoryNode { get; set; }
			public System.Func<string, cgxrb, ipcph, ampne> CreateLinkNode { get; set; }
			/// <summary>
			/// Leaving this null selects the base move logic in jwkyr.
			/// </summary>
			public System.Func<eylkk, eylkk, eylkk> Move { get; set; }
			/// <summary>
			/// The provider constructor replaces a null value with a no-op.
			/// </summary>
			public System.Action CustomDispose { get; set; }
		}
	}
}
