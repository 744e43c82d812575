using System;
using Rebex.Net;
using Rebex.Mime.Headers;

namespace swhhl
{
	internal static class nbjnn
	{
		#region Public Methods

		public static imylj vfhwk(String content, GraphMessageFields fields)
		{
			bkmyq array;
			imylj list;
			try
			{
				// there should be only one array, called value 
                array = bkmyq.xpevc(content);
            }
            catch (nakdt exception)
			{
				throw GraphException.kgfrd("Invalid Graph API response.", exception, content);
			}

			list = new imylj();

			// so let's get that and iterate throught the collection
			foreach (lyzuv item in ((lyzuv)array)["value"])
			{
				// and add the parsed mesage into the collection
				list.ikzrr.Add(luzoh.hmvkn(item, fields));
			}

			return list;
		}

		#endregion Public Methods
	}
}
