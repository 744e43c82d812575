/*
 * Adds to the channel state a flag, ahtkc, whose change from false to true while sending is
 * allowed and nvone.cwbhq holds calls gdbqo on vqlok; gcmnw opens both directions only when
 * bhpyt.gdbqo succeeds.
 */
namespace idwzl;


internal sealed class bruip : rxiue
{
	private bool isSet;

	private qnulh transitionFlag;

	public bool ahtkc
	{
		get
		{
			return isSet;
		}
		set
		{
			_ = isSet;
			if (!isSet)
			{
				if (value && base.bdudu)
				{
					if (nvone.cwbhq)
					{
						vqlok.gdbqo();
					}
				}
			}
			isSet = value;
		}
	}

	public bruip()
	{
		vqlok = new qnulh();
		ahtkc = false;
	}

	public bool gcmnw()
	{
		bool result = base.bhpyt.gdbqo();
		if (result)
		{
			bdudu = (biflc = true);
		}
		return result;
	}

	public bool enfxg()
	{
		bool result = base.atxyg.gdbqo();
		return result;
	}

	public qnulh vqlok { get { return transitionFlag; } private set { transitionFlag = value; } }
}
