/*
 * Handles sign-in, sign-out and current-user queries for the admin web interface through
 * cookie-based Identity sign-in. Login validates the posted body, checks the password through the
 * authenticator with the client IP, requires the "webadmin" role, and then signs the user in.
 * Rejected logins return 400 with the error under the "username" key. CurrentUser looks up the
 * signed-in name and signs the caller out if that user no longer exists.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using FluentValidation;
using FluentValidation.AspNetCore;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.AdminWeb.Controllers
{
    /// <summary>
    /// Anonymous access is required because these actions are called before a user has signed in.
    /// </summary>
    [AllowAnonymous]
    [Route("[controller]/[action]")]
    public class AuthController : Controller
    {
        private readonly IUserStore<User> userStore;

        private readonly IAuthenticator authenticator;
        private readonly IValidator<Models.LoginData> loginDataValidator;
        private readonly SignInManager<User> signInManager;

        public AuthController(SignInManager<User> signInManager, IUserStore<User> userStore,
            IAuthenticator authenticator, IValidator<Models.LoginData> loginDataValidator)
        {
            this.authenticator = authenticator ?? throw new ArgumentNullException(nameof(authenticator));
            this.signInManager = signInManager ?? throw new ArgumentNullException(nameof(signInManager));
            this.userStore = userStore ?? throw new ArgumentNullException(nameof(userStore));
            this.loginDataValidator = loginDataValidator ?? throw new ArgumentNullException(nameof(loginDataValidator));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<object> Login([FromBody] Models.LoginData login)
        {
            // Validation runs before authentication, so a malformed body gets field errors back
            // without touching the authenticator.
            var result = await loginDataValidator.ValidateAsync(login);
            if (!result.IsValid)
            {
                result.AddToModelState(this.ModelState);
                return this.BadRequest(this.ModelState);
            }

            var ip = this.Request.HttpContext.Connection.RemoteIpAddress;
            // The callback builds the password request for whichever user the authenticator
            // resolves, and passes along the caller's remote IP.
            var authResult = authenticator.Authenticate(login.Username, user => new PasswordAuthenticationRequest(user, login.Password, ip));
            switch (authResult.Result)
            {
                case AuthenticationResult.Success:
                // A partial result is accepted here on the same terms as full success.
                case AuthenticationResult.Partial:
                    // A correct password is still rejected without this role, and no sign-in
                    // happens.
                    if (!authResult.User.Roles.Contains("webadmin"))
                    {
                        this.ModelState.AddModelError("username", "User does not have webadmin privileges. " +
                                                                  $"Use 'dorvifen.exe user update {authResult.User.Username} --webadmin true' to grant admin privileges.");
                        return this.BadRequest(this.ModelState);
                    }

                    // The second argument makes the auth cookie persistent across browser
                    // sessions.
                    await this.signInManager.SignInAsync(authResult.User, true).ConfigureAwait(false);
                    var principal = await this.signInManager.CreateUserPrincipalAsync(authResult.User).ConfigureAwait(false);
                    // The cookie only takes effect on later requests, so the principal is assigned
                    // here so that the rest of this request sees the signed-in user.
                    this.HttpContext.User = principal;
                    break;
                case AuthenticationResult.InvalidPassword:
                case AuthenticationResult.UserNotFound:
                    // Wrong passwords and unknown users get the same message, so the response does
                    // not reveal which usernames exist.
                    this.ModelState.AddModelError("username", "Invalid login or password");
                    return this.BadRequest(this.ModelState);
                case AuthenticationResult.UserUnavailable:
                    this.ModelState.AddModelError("username", "Account is locked");
                    return this.BadRequest(this.ModelState);
                case AuthenticationResult.MethodNotSupported:
                    this.ModelState.AddModelError("username", "Login is not supported");
                    return this.BadRequest(this.ModelState);
                default:
                    // Any result not listed above fails the request with an exception rather than
                    // a 400.
                    throw new NotSupportedException();
            }

            return this.Ok(new Models.UserEditModel(authResult.User, default));
        }

        [HttpPost]
        public async Task Logout()
        {
            await this.signInManager.SignOutAsync();

            this.HttpContext.User = null;
        }

        [HttpGet]
        public async Task<object> CurrentUser()
        {
            // A missing claim means an anonymous caller, which gets 200 with a null body.
            var nameIdentifier = this.User.FindFirst(ClaimTypes.NameIdentifier);
            if (nameIdentifier == null)
                return this.Ok(null);

            var user = await this.userStore.FindByNameAsync(nameIdentifier.Value, CancellationToken.None);

            if (user == null)
            {
                // If the cookie names a user the store no longer has, the cookie is cleared and
                // the caller is treated as anonymous.
                await this.signInManager.SignOutAsync();
                this.HttpContext.User = null;
                return this.Ok(null);
            }

            return this.Ok(new Models.UserEditModel(user, default));
        }
    }
}
