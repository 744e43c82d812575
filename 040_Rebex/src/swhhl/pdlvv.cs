/*
 * Parses a response body and returns null unless it has an error member. An error object yields
 * code, message, innererror and details in a roqzm. Any other error value keeps only its raw text,
 * sliced from content between fjcuu and sbbfa.
 */
using System;
using System.Collections.Generic;

using Rebex.Net;

namespace swhhl
{
	internal static class pdlvv
	{
        public static roqzm frrpi(String content)
		{
			lyzuv errorObject = ((lyzuv)bkmyq.xpevc(content))["error"];
			if ((Object)errorObject == null) return null;

            roqzm result = new roqzm();
			if (errorObject.kdhpu == umwyo.Dictionary)
			{
				// JSON error format
				// code, message, innererror(recursive), details[{code,message}]
				result.odosh = (String)errorObject["code"];
				result.yilaq = (String)errorObject["message"];
				result.bfmeq = (Object)errorObject["innererror"] as bkmyq;
				result.ttskz = (Object)errorObject["details"] as afxgh;
			}
			else
			{
				result.yilaq = nlnej.qhsmh(content, errorObject.fjcuu, errorObject.sbbfa - errorObject.fjcuu);
			}

			return result;
		}
	}
}
