/*
 * Pairs an object with an id drawn from a static counter, which Interlocked.Increment keeps
 * distinct across concurrent constructions; the id can be overwritten through exppi, and saznx
 * holds an sxsbf state.
 */
namespace aymjo {
	using System.Net.Sockets;
	using System.Net.Security;
	using System.Threading;
	using Rebex;
	using Rebex.IO;

	internal class rwpaa {
		public int exppi { get { int result = this.id; return result; } set { this.id = value; } }
		public object gdvkz { get { var result = (object)this.item; return result; } }
		public sxsbf saznx { get { var result = (sxsbf)this.state; return result; } set { this.state = value; } }
		public rwpaa(object item) : base() {
			int num = Interlocked.Increment(ref lastId);
			this.id = num;
			this.item = item;
		}
		private sxsbf state;
		private readonly object item;
		private int id;
		private static int lastId;
	}
}
