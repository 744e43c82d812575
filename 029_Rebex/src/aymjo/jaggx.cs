/*
 * Builds handler delegates that take an input, a msouq state and an nqngb context and return
 * msouq.tbccl with zero or one result, plus a packet predicate.
 */
namespace aymjo
{
	internal static class jaggx
	{

		public static System.Func<bthou, msouq, nqngb, gwahg<msouq, gtekp<axrrb>>> vqvqz(bool advance)
		{
			return delegate(bthou message, msouq state, nqngb context)
			{
				begnh result = new begnh(message);
				if (advance)
				{
					context.bumwo();
				}
				return puany.ygemv<gtekp<axrrb>, msouq>(msouq.tbccl, avqik.makkc<axrrb>(result));
			};
		}

		public static System.Func<jdgku, msouq, nqngb, gwahg<msouq, gtekp<axrrb>>> eieoq()
		{
			return delegate(jdgku item, msouq state, nqngb context)
			{
				drqqt current = context.pepth as drqqt;
				nprrd collector = current as nprrd;
				collector.eiadi.Add(item);
				// While gmwsv exceeds 1, the item is only collected and uezhr is called, so no
				// result comes out; otherwise the collector itself is returned.
				if (current.gmwsv > 1)
				{
					current.uezhr();
					return puany.mpmas<gtekp<axrrb>, msouq>(msouq.tbccl, System.Linq.Enumerable.Empty<gtekp<axrrb>>());
				}
				return puany.ygemv<gtekp<axrrb>, msouq>(msouq.tbccl, avqik.bjgem<axrrb>(collector));
			};
		}

		public static System.Func<yibxx, msouq, nqngb, gwahg<msouq, gtekp<axrrb>>> kxkir(bool advance)
		{
			return delegate(yibxx record, msouq state, nqngb context)
			{
				// pepth is read before bumwo, so the returned value is the one from before any
				// advance.
				axrrb current = context.pepth as jqpqm;
				if (advance)
				{
					context.bumwo();
				}
				return puany.ygemv<gtekp<axrrb>, msouq>(msouq.tbccl, avqik.bjgem<axrrb>(current));
			};
		}

		public static bool rjxnb(gtekp<yibxx> packet, nqngb context)
		{
			bool isResult = packet.dksoy;
			if (isResult)
			{
				// Result packets decide by egjnq alone.
				return packet.jhtdy.egjnq;
			}
			yibxx record = packet.cdkbs;
			if (record.otclj == ssdvo.zruzd)
			{
				return record.nzwgl == trrpt.nzser;
			}
			return false;
		}
	}
}
