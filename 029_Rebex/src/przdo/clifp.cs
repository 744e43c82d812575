/*
 * Abstract exception base that stores three extra values in the exception's Data dictionary, so
 * they travel with it. Only derived classes can set them. pkjra falls back to ofxoa.wyctg when its
 * entry is missing or has another type, while the two string properties return null.
 */
using System;
using static gp;

namespace przdo {
public abstract class clifp : Exception
{
	public ofxoa pkjra
	{
		get
		{
			object obj = base.Data[he(27862)];
			ofxoa result;
			if (obj == null || !(obj is ofxoa))
			{
				result = ofxoa.wyctg;
			}
			else
			{
				result = (ofxoa)obj;
			}

			return result;
		}
		protected set
		{
			base.Data[he(27862)] = value;
		}
	}

	public string qfteq
	{
		get => base.Data[he(27693)] as string;
		protected set
		{
			base.Data[he(27693)] = value;
		}
	}

	public string trpbe
	{
		get => base.Data[he(27682)] as string;
		protected set
		{
			base.Data[he(27682)] = value;
		}
	}

	public clifp(string message)
		: this(message, null)
	{
	}

	public clifp(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
}
