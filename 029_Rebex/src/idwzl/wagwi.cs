/*
 * Base for watchers that collect hello records: subclasses store records in dwgcr and derive a
 * version in aifbe. dwzqw is true once that version exists and the watcher has not completed.
 * feixd runs the subclass's vpgzb, marks completion and clears the stored records. ukqit returns
 * leuen for mjawx and flbms for any other role.
 */
namespace idwzl
{
	internal abstract class wagwi
	{
		private bhxnk role;

		private kfstl<yrfrw> clientHello;

		private kfstl<yrfrw> serverHello;

		private bool completed;

		public abstract kfstl<vgdns> aifbe { get; }

		public bhxnk udyuh
		{
			get
			{
				return role;
			}
			private set
			{
				role = value;
			}
		}

		public kfstl<yrfrw> kpter
		{
			get
			{
				return clientHello;
			}
			set
			{
				clientHello = value;
			}
		}

		public kfstl<yrfrw> dokwr
		{
			get
			{
				return serverHello;
			}
			set
			{
				serverHello = value;
			}
		}

		public bool dwzqw
		{
			get
			{
				if (!bqqdf)
				{
					return aifbe.znyfr;
				}
				return false;
			}
		}

		public bool bqqdf
		{
			get
			{
				return completed;
			}
			private set
			{
				completed = value;
			}
		}

		protected wagwi(bhxnk endPointRole)
		{
			if (endPointRole == default(bhxnk))
			{
				throw new System.ArgumentException("endPointRole");
			}
			udyuh = endPointRole;
			ladeu();
		}

		public void ladeu()
		{
			kpter = kfstl<yrfrw>.oacfq;
			dokwr = kfstl<yrfrw>.oacfq;
		}

		public ohuvg feixd(vxybu session)
		{
			ohuvg result = vpgzb(session);
			// bqqdf is set after vpgzb runs and ladeu never clears it, so once a watcher has
			// completed, dwzqw stays false.
			bqqdf = true;
			ladeu();
			return result;
		}

		public abstract void dwgcr(yrfrw record);

		protected abstract ohuvg vpgzb(vxybu session);

		public static wagwi ukqit(bhxnk endPointRole)
		{
			if (endPointRole != bhxnk.mjawx)
			{
				return new flbms();
			}
			return new leuen();
		}
	}
}
