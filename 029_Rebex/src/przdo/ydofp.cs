namespace przdo
{
	internal static class ydofp
	{
		public static bool keykj(this pkoeo p0, srecq p1)
		{
			// True when any bit of p1 is set in aihnm, even if only part of a combined flag is
			// enabled.
			return (p0.aihnm() & p1) != 0;
		}

		public static vtjyj<yyybm> poixl(this pkoeo p0)
		{
			// Builds the ordered yyybm list from the enabled srecq flags. Flags from cjjrh come
			// first, in their given order; then any flags still enabled follow in the fixed order
			// almrx, qhxom, brdlu, urlqo. For example, with almrx and brdlu enabled and cjjrh =
			// [brdlu], the result is ocblc followed by jlqjb.
			srecq remaining = p0.aihnm();
			twroe<yyybm, vkxah<yyybm>> list = default(twroe<yyybm, vkxah<yyybm>>);
			yyybm first = 0;
			srecq[] preferred = p0.cjjrh;
			if (preferred != null && preferred.Length != 0)
			{
				foreach (srecq flag in preferred)
				{
					// A preferred flag counts only if all of its bits are still enabled. Clearing
					// it from remaining stops it from being added again in the fallback stage.
					if (flag != srecq.tnvsb && (remaining & flag) == flag)
					{
						remaining &= ~flag;
						kmyld(ref first, ref list, flag);
					}
				}
			}
			if (remaining != 0)
			{
				if ((remaining & srecq.almrx) != 0)
				{
					kmyld(ref first, ref list, srecq.almrx);
				}
				if ((remaining & srecq.qhxom) != 0)
				{
					kmyld(ref first, ref list, srecq.qhxom);
				}
				if ((remaining & srecq.brdlu) != 0)
				{
					kmyld(ref first, ref list, srecq.brdlu);
				}
				if ((remaining & srecq.urlqo) != 0)
				{
					kmyld(ref first, ref list, srecq.urlqo);
				}
				// Nothing was collected, so the result is empty.
				if (list.qnuul && first == 0)
				{
					return itbpu.tkvce<yyybm>();
				}
			}
			vtjyj<yyybm> result = ajzkp(ref list, first);
			if (ovcec.nyrfv && !list.qnuul)
			{
				list.qbyas();
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static vtjyj<yyybm> ajzkp(ref twroe<yyybm, vkxah<yyybm>> p0, yyybm p1)
		{
			// Without a list, the result is either the single stored value or, if there is none,
			// empty.
			if (p0.qnuul)
			{
				if (p1 == 0)
				{
					return itbpu.tkvce<yyybm>();
				}
				return (vtjyj<yyybm>)p1;
			}
			return (vtjyj<yyybm>)p0.sufcd();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static void kmyld(ref yyybm p0, ref twroe<yyybm, vkxah<yyybm>> p1, srecq p2)
		{
			// The first value goes into the scalar. The list is created, with capacity 8, only
			// when a second value arrives, and the stored first value is copied into it at that
			// point.
			if (p0 == 0)
			{
				p0 = jifel.wkslt(p2);
				return;
			}
			if (p1.qnuul)
			{
				p1 = iqqoe.pjaue<yyybm>(8);
				p1.tokew(p0);
			}
			p1.tokew(jifel.wkslt(p2));
		}
	}
}
