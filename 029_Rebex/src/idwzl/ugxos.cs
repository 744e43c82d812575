/*
 * Base for items that serialize as a one-byte kind followed by derived content from mpcdp, plus a
 * thread-safe counter kept per type.
 */
using System;

namespace idwzl{

	internal abstract class ugxos: coqxb
	{
		private vrked _kind;
		protected abstract void mpcdp(hhquf writer);
		public vrked buine
		{
			get
			{
				return _kind;
			}
			set
			{
				_kind=value;
			}}

		void coqxb.ranat(hhquf writer){
			writer.yqvca((byte)(((int)(_kind))));
			mpcdp(writer);
		}
		public virtual bool lhjtn{get{return true;}}
		public ugxos(vrked kind)
		{
			_kind=kind;
		}

		public virtual ugxos tfrvz()
		{
			throw new InvalidOperationException("Derived class must override the Clone method.");
		}
	}

	internal static class vquee<T>
	{
		static int _counter=0;

		static vquee()
		{
		}

		/// <summary>
		/// Each closed type T has its own counter; Interlocked.Increment gives concurrent calls
		/// distinct values, the first being 1.
		/// </summary>
		public static int eeoml()
		{
			int res=System.Threading.Interlocked.Increment(ref _counter);
			return res;
		}
	}
}
