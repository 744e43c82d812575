/*
 * Represents an HTTP failure that records a status code (egcza) and, optionally, the response that
 * caused it. The status is stored in the exception's Data dictionary under StatusKey. All
 * constructors chain to the four-argument one, which also sets the inherited focwn to a problem
 * category derived from the status.
 */
using System;

namespace vcglw
{
    internal class HttpException : xsyjr
    {
		internal const string StatusKey = "HttpStatus";

		/// <summary>
		/// Falls back to egcza.zzhrf when the Data entry is missing or is not an egcza.
		/// </summary>
		public   egcza					Status			{ get { return (Data[StatusKey] as egcza?) ?? egcza.zzhrf; } private  set { Data[StatusKey] = value; } }
		[NonSerialized]
		private  readonly HttpResponse			response;
		public   HttpResponse			Response		{ get { return response; } }

		// -----------------------------------------------------------

		internal HttpException(string message, egcza status)              : this(message, status, null,  null ) { }
		internal HttpException(string message, egcza status, HttpResponse response) : this(message, status, response, null ) { }
		internal HttpException(string message, egcza status, Exception innerException) : this(message, status, null,  innerException) { }
		internal HttpException(string message, egcza status, HttpResponse response, Exception innerException) : base(message, innerException)
		{
			Status		= status;
			this.response	= response;
			focwn = GetProblemType(status);
		}

		private static acdbr GetProblemType(egcza status)
        {
			// Two statuses, sanco and emmrr, share the rwliy category, and any status not listed
			// maps to bjedb.
			return status switch
			{
				egcza.sanco
			 or egcza.emmrr => acdbr.rwliy,
				egcza.yzywj => acdbr.jgzdp,
				egcza.kjanw => acdbr.izpks,
				egcza.hwebe => acdbr.bjyvi,
				egcza.xylwo => acdbr.unhgu,
				egcza.ewrzn => acdbr.wwtjg,
				_ => acdbr.bjedb,	
			};
		}
	}
}
