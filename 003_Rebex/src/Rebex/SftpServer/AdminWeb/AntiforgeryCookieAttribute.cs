/*
 * Result filter that, before each result executes, has the antiforgery service create and store
 * the request's token pair, then copies the request token into an XSRF-TOKEN cookie.
 */
using Microsoft.AspNetCore.Antiforgery;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Rebex.SftpServer.AdminWeb
{
	public class AntiforgeryCookieAttribute : ResultFilterAttribute
	{
		private IAntiforgery antiforgery;

		protected IAntiforgery Antiforgery { get => antiforgery; set => antiforgery = value; }

		public AntiforgeryCookieAttribute(IAntiforgery antiforgery)
		{
			Antiforgery = antiforgery;
		}

		public override void OnResultExecuting(ResultExecutingContext context)
		{
			var tokenSet = Antiforgery.GetAndStoreTokens(context.HttpContext);
			// HttpOnly is off so page script can read the token.
			context.HttpContext.Response.Cookies.Append("XSRF-TOKEN",
				tokenSet.RequestToken, new Microsoft.AspNetCore.Http.CookieOptions { HttpOnly = false });
		}
	}
}
