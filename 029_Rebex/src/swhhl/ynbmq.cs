/*
 * Holds mutable values that fcklb exposes as rrpeg: a flag, a gqore<vfjzj>, an mnqcw, a
 * rspyc.cshgc and an asfdp, each with a public setter.
 */
using System;

namespace swhhl
{
	internal class ynbmq : IDisposable
	{
		public bool qncri
		{
			get
			{
				return this.flagValue;
			}
			set
			{
				this.flagValue = value;
			}
		}

		public gqore<vfjzj> ebibe
		{
			get
			{
				return this.collection;
			}
			set
			{
				this.collection = value;
			}
		}

		public mnqcw vqbey
		{
			get
			{
				return this.resource;
			}
			set
			{
				this.resource = value;
			}
		}

		public rspyc.cshgc jignv
		{
			get
			{
				return this.state;
			}
			set
			{
				this.state = value;
			}
		}

		public asfdp qgztj
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}

		public void Dispose()
		{
			// Only vqbey is disposed, and the field is not cleared, so a second Dispose call
			// reaches it again.
			if (this.vqbey != null)
			{
				this.vqbey.Dispose();
			}
		}

		private bool flagValue;

		private gqore<vfjzj> collection;

		private mnqcw resource;

		private rspyc.cshgc state;

		private asfdp message;
	}
}
