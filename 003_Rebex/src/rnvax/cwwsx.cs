using System;
using Microsoft.AspNetCore.Antiforgery;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Filters;

namespace rnvax
{
  /// <summary>
  /// Adds the AntiForgeryToken cookie to the response.
  /// </summary>
  public class cwwsx : ResultFilterAttribute
  {
    // See https://github.com/aspnet/MusicStore/blob/dev/samples/MusicStore/Filters/GenerateAntiforgeryTokenCookieAttribute.cs
    /// <summary>
    /// Gets/sets the antiforgery.
    /// </summary>
    protected IAntiforgery llfgx { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="cwwsx"/> class.
    /// </summary>
    public cwwsx(IAntiforgery antiforgery)
    {
      // Kept for every result; the filter is registered as a singleton, so this one instance
      // serves all requests.
      llfgx = antiforgery;
    }
    
    /// <summary>
    /// Invoked before instance of an action result is executed.
    /// </summary>
    /// <param name="context">An action result context.</param>
    public override void OnResultExecuting(ResultExecutingContext context)
    {
      // GetAndStoreTokens also sets the antiforgery cookie pair on the response before the
      // readable copy is added.
      var tokens = llfgx.GetAndStoreTokens(context.HttpContext);
      ArgumentNullException.ThrowIfNull(tokens.RequestToken, nameof(tokens.RequestToken));
      // HttpOnly is false so browser script can read the request token and send it back in a
      // header.
      context.HttpContext.Response.Cookies.Append(
        "XSRF-TOKEN",
        tokens.RequestToken,
        new CookieOptions() { HttpOnly = false });
    }
  }
}
