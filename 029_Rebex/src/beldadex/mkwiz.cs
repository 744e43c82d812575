/*
 * Abstract base that numbers every instance from a shared counter and gives each one its own apshg
 * log writer. That writer is built from the instance's runtime type, its number and whatever
 * static default logger mrsbn holds at construction. The number doubles as the hash code and tags
 * log output, and the logging helpers forward to that writer. jabxm captures state from a context,
 * which wepgk later hands to wlkvz.yytmz along with the current logger, type and number; without
 * jabxm, the default lafoc is passed.
 */
using System;
using System.Threading;

namespace beldadex
{
	public abstract class mkwiz : efizf, ttpmf
	{
		private string primaryText;

		private string secondaryText;

		private int numberValue;

		private lafoc capturedState;

		private static int instanceCounter;

		private readonly int instanceId;

		private readonly apshg logWriter;

		private static xrkec defaultLogger;

		private const string LogSensitiveDataKey = "LogSensitiveData";

		public abstract bool tidky
		{
			get;
		}

		public abstract bool menma
		{
			get;
		}

		internal apshg uyjpd
		{
			get
			{
				return this.logWriter;
			}
		}

		public static xrkec mrsbn
		{
			get
			{
				return mkwiz.defaultLogger;
			}
			set
			{
				mkwiz.defaultLogger = value;
			}
		}

		public virtual string fbwee
		{
			get
			{
				return this.primaryText;
			}
			protected set
			{
				this.primaryText = value;
			}
		}

		public virtual string rqhgn
		{
			get
			{
				return this.secondaryText;
			}
			protected set
			{
				this.secondaryText = value;
			}
		}

		public virtual int aytjq
		{
			get
			{
				return this.numberValue;
			}
			protected set
			{
				this.numberValue = value;
			}
		}

		public virtual xrkec tijnr
		{
			get
			{
				return this.logWriter.qqwnl;
			}
			set
			{
				this.logWriter.qqwnl = value;
			}
		}

		protected internal int icxjg
		{
			get
			{
				return this.instanceId;
			}
		}

		public override int GetHashCode()
		{
			return this.instanceId;
		}

		internal void jabxm(kpwel context)
		{
			this.capturedState = ooatn.pbtjn(context);
		}

		internal void wepgk(kpwel context)
		{
			wlkvz.yytmz(this.tijnr, context, new lafoc?(this.capturedState), base.GetType(), this.icxjg);
		}

		protected mkwiz()
		{
			// Interlocked keeps numbers unique when instances are built on several threads; the
			// first instance gets 1.
			this.instanceId = Interlocked.Increment(ref mkwiz.instanceCounter);
			this.logWriter = new apshg(base.GetType(), new int?(this.instanceId), mkwiz.mrsbn);
		}

		internal void gpaun(fjmnq level, string area, string message)
		{
			this.uyjpd.evmdt(level, area, message);
		}

		internal void navab(fjmnq level, string area, string format, params object[] args)
		{
			xjhlg.etzro((zwqqg)this.uyjpd, level, area, format, args);
		}

		internal void nevwk(fjmnq level, string area, string message, byte[] data, int offset, int count)
		{
			this.uyjpd.xwova(level, area, message, data, offset, count);
		}

		object ttpmf.kksqq(string name)
		{
			// Only the single option name from fb.fq(910) is supported and maps to the writer's
			// xpthr flag; any other name throws.
			if (name == fb.fq(910))
			{
				return this.uyjpd.xpthr;
			}
			throw new InvalidOperationException(fb.fq(633));
		}

		void ttpmf.qkheq(string name, object value)
		{
			if (name == fb.fq(910))
			{
				// Unboxing requires a bool, so any other value, or null, throws.
				this.uyjpd.xpthr = (bool)value;
				return;
			}
			throw new InvalidOperationException(fb.fq(633));
		}
	}
}
