/*
 * Holds four collaborators: a stream, a channel, a context and a handler. The constructor rejects
 * null for each one. Every setter is private, so the values cannot change after construction, and
 * callers read them through hdokd, hwkye, yhvke and kqvsj.
 */
namespace przdo
{
	internal class qwruw
	{
		private eqafg stream;

		private lhgvg channel;

		private tbikc context;

		private mvbkx handler;

		public eqafg hdokd
		{
			get
			{
				return stream;
			}
			private set
			{
				stream = value;
			}
		}

		public lhgvg hwkye
		{
			get
			{
				return channel;
			}
			private set
			{
				channel = value;
			}
		}

		public tbikc yhvke
		{
			get
			{
				return context;
			}
			private set
			{
				context = value;
			}
		}

		public mvbkx kqvsj
		{
			get
			{
				return handler;
			}
			private set
			{
				handler = value;
			}
		}

		public qwruw(eqafg p0, lhgvg p1, tbikc p2, mvbkx p3)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException(gp.he(51517));
			}
			if (p1 == null)
			{
				throw new System.ArgumentNullException(gp.he(27698));
			}
			if (p2 == null)
			{
				throw new System.ArgumentNullException(gp.he(90041));
			}
			if (p3 == null)
			{
				throw new System.ArgumentNullException(gp.he(89998));
			}
			hdokd = p0;
			hwkye = p1;
			yhvke = p2;
			kqvsj = p3;
		}
	}
}
