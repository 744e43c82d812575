/*
 * Exposes the admin web's JSON API for managing server users, their password lockouts and user
 * path checks; every action needs an authenticated caller and a valid antiforgery token, and is
 * routed as Api/{action}. Add and edit requests pass FluentValidation first, then go to
 * IUserManager, and a ValidationException from the manager is turned into the same 400 ModelState
 * response as a validator failure. Lockout actions go through IPasswordLockoutService, and
 * HandleLockout compares the requested state with the stored one to skip changes that would alter
 * nothing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using FluentValidation;
using FluentValidation.AspNetCore;
using System.Threading.Tasks;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.Logging;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api
{
	[Route("Api/[action]")]
	[Authorize]
	[ValidateAntiForgeryToken]
	public class ApiUsersController : Controller
	{
		/// <summary>
		/// The config snapshot is optional and may stay null; every other dependency throws
		/// ArgumentNullException when missing. The services overview is a factory that GetUsers
		/// calls on each request.
		/// </summary>
		public ApiUsersController(IUserManager users, IValidator<UserEditModel> userEditModelValidator, IValidator<UserLockoutModel> userLockoutModelValidator, IPasswordLockoutService lockoutService, Func<IServicesOverview> fServicesOverview, garrito.IUserPathValidator userPathValidator, IMutableConfigSnapshot? configSnapshot = null)
		{
			_configSnapshot = configSnapshot;
			_fServicesOverview = fServicesOverview ?? throw new ArgumentNullException(nameof(fServicesOverview));
			_users = users ?? throw new ArgumentNullException(nameof(users));
			_userEditModelValidator = userEditModelValidator ?? throw new ArgumentNullException(nameof(userEditModelValidator));
			_lockoutService = lockoutService ?? throw new ArgumentNullException(nameof(lockoutService));
			_userPathValidator = userPathValidator ?? throw new ArgumentNullException(nameof(userPathValidator));
			_userLockoutModelValidator = userLockoutModelValidator ?? throw new ArgumentNullException(nameof(userLockoutModelValidator));
		}

		[HttpGet]
		public AuditUsersModel AuditUsersForFreeLicense()
		{
			// Only users with active Windows password authentication are reported, each with one
			// message; with none the array is empty.
			var usersWithWindowsAuth = _users.GetAllUsers().Where(u => u.PasswordAuthWindowsActive).Select(u => new AuditUserRecord(u.Username, new[] { "Windows authentication will be no longer available." })).ToArray();

			return new AuditUsersModel(usersWithWindowsAuth);
		}

		[HttpPost]
		[RuleSetForClientSideMessages("default", "name", "winauth")]
		[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Action name.")]
		public async Task<object> AddUser([FromBody] UserEditModel userModel)
		{
			// Only the rule sets named by RuleSetNames.AddUser run here, while EditUser runs the
			// validator without rule set options.
			var validationResult = await _userEditModelValidator.ValidateAsync(userModel, options => options.IncludeRuleSets(RuleSetNames.AddUser));
			if (!validationResult.IsValid)
			{
				validationResult.AddToModelState(ModelState, null);

				return BadRequest(ModelState);
			}

			// Passing the validator is not final, because AddUser on the manager can still throw
			// ValidationException, which gets the same 400 response.
			var user = userModel.ToUser(_users);

			try
			{
				_users.AddUser(user);
			}
			catch (ValidationException vex)
			{
				vex.AspNetCoreAddToModelState(ModelState, null);

				return BadRequest(ModelState);
			}

			// On success the body is JSON null.
			return Json(default);
		}

		[HttpGet]
		public UserEditModel GetUser(string username)
		{
			// The name is URL-decoded before lookup, so "a%40b" is looked up as "a@b".
			username = WebUtility.UrlDecode(username);

			var user = _users[username];

			// The shell type comes from the system SFTP root folder and falls back to the enum's
			// default when the snapshot or its root is null.
			return new(user, _configSnapshot?.SystemSftpRoot?.RootFolder.ShellType ?? default, includeKeyDetail: true);
		}

		[HttpGet]
		public GetUsersModel GetUsers()
		{
			// Users are sorted by name, and each row carries that user's current lockout.
			var userModels = _users.GetAllUsers().OrderBy(u => u.Username).Select(u => new UserGridViewModel(u, _lockoutService.GetLockout(u.Username))).ToArray();

			var serverType = _fServicesOverview().ServerType;
			string? admAccount;
			// The admin account depends on the server type: standalone reports its credential user
			// name or "SYSTEM" when that is null, service reports null, RDP uses the constructor
			// without an account, and any other type throws NotSupportedException.
			switch (serverType)
			{
				case StandaloneServicesOverview sso:
					admAccount = sso.Account.Credentials.UserName;
					if (admAccount is null)
					{
						admAccount = "SYSTEM";
					}

					break;
				case ServiceServicesOverview:
					admAccount = null;
					break;
				case RDPServsOverview:
					return new GetUsersModel(userModels);
				default:
					throw new NotSupportedException();
			}

			return new GetUsersModel(admAccount, userModels);
		}

		[HttpDelete]
		[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Action name.")]
		public object RemoveUser(string username)
		{
			// The manager's return value is discarded, and the response is 200 whatever it was.
			_ = _users.RemoveUser(username);

			return Ok();
		}

		[HttpPost]
		[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Action name.")]
		public async Task<object> EditUser([FromBody] UserEditModel user)
		{
			var validationResult = await _userEditModelValidator.ValidateAsync(user);
			if (!validationResult.IsValid)
			{
				validationResult.AddToModelState(ModelState);

				return BadRequest(ModelState);
			}

			// A user missing from the manager gives a model error on "username" instead of an
			// exception.
			if (!_users.TryGetUser(user.Username, out var existingUser))
			{
				ModelState.AddModelError("username", $"User {user.Username} does not exist.");

				return BadRequest(ModelState);
			}

			// Changes are copied onto the stored user object, and UpdateUser then persists that
			// object.
			user.ApplyToExistingUser(existingUser, _users);

			try
			{
				_users.UpdateUser(existingUser);
			}
			catch (ValidationException vex)
			{
				vex.AspNetCoreAddToModelState(ModelState, null);

				return BadRequest(ModelState);
			}

			// The lockout is cleared only when a new password was sent, and only after the update
			// succeeded.
			var shouldResetLockout = user.PasswordSet && user.Password != null;
			if (shouldResetLockout)
			{
				_lockoutService.ResetLockout(user.Username);
			}

			return Json(default);
		}

		[HttpGet]
		[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Action name.")]
		public UserLockoutModel GetUserLockout(string username)
		{
			username = WebUtility.UrlDecode(username);
			var lockoutState = _lockoutService.GetLockout(username);

			return new(username, lockoutState);
		}

		[HttpPost]
		public async Task<ActionResult> HandleLockout([FromBody] UserLockoutModel lockoutModel)
		{
			var validationResult = await _userLockoutModelValidator.ValidateAsync(lockoutModel);
			if (!validationResult.IsValid)
			{
				validationResult.AddToModelState(ModelState);

				return BadRequest(ModelState);
			}

			if (ShouldDoNothing(lockoutModel))
			{
				return Json(default(object));
			}

			if (lockoutModel.IsLocked)
			{
				_lockoutService.LockUser(lockoutModel.Username, lockoutModel.Until);
			}
			else
			{
				_lockoutService.RemoveLockout(lockoutModel.Username);
			}

			return Json(default(object));
		}

		/// <summary>
		/// Drops the millisecond part: 12:00:05.730 becomes 12:00:05.000, and null stays null.
		/// Ticks below one millisecond are kept.
		/// </summary>
		internal static DateTime? Trim(DateTime? value)
		{
			var milliseconds = value?.Millisecond ?? 0;

			return value?.AddMilliseconds(-milliseconds);
		}

		/// <summary>
		/// True when the user is unlocked and unlock was requested, or when the user is locked and
		/// lock was requested with an expiry equal after Trim (two null expiries count as equal).
		/// The "is var" patterns always match and only bind the trimmed values.
		/// </summary>
		private bool ShouldDoNothing(UserLockoutModel model)
		{
			var existingLockout = _lockoutService.GetLockout(model.Username);
			var shouldDoNothingNotLocked = existingLockout is null && !model.IsLocked;

			var shouldDoNothingLocked = existingLockout is not null && model.IsLocked &&
										Trim(model.Until) is var modelDateTrimmedMilliseconds &&
										Trim(existingLockout.ExpiresOn) is var actualDateTrimmedMilliseconds &&
										modelDateTrimmedMilliseconds == actualDateTrimmedMilliseconds;

			return shouldDoNothingNotLocked || shouldDoNothingLocked;
		}

		[HttpPost]
		[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Action name.")]
		public StatusCodeResult UnlockUser([FromBody] string username)
		{
			// An empty or whitespace name is rejected before the service is called.
			if (string.IsNullOrWhiteSpace(username))
			{
				return BadRequest();
			}

			_lockoutService.RemoveLockout(username);

			return Ok();
		}

		[HttpPost]
		[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Action name.")]
		public ValidateUserPathResult ValidateUserPath([FromBody] ValidateUserPathQuery query) =>
			_userPathValidator.ValidateUserPath(query.ImpersonationAccount, query.Path);

		/// <summary>
		/// Request body for ValidateUserPath. Path must be set by the "required" modifier, and the
		/// impersonation account may be null.
		/// </summary>
		public class ValidateUserPathQuery
		{
			public string? ImpersonationAccount { get; set; }
			public required string Path { get; set; }
		}

		private readonly IUserManager _users;
		private readonly IValidator<UserEditModel> _userEditModelValidator;
		private readonly IPasswordLockoutService _lockoutService;
		private readonly Func<IServicesOverview> _fServicesOverview;
		private readonly garrito.IUserPathValidator _userPathValidator;
		private readonly IMutableConfigSnapshot? _configSnapshot;
		private readonly IValidator<UserLockoutModel> _userLockoutModelValidator;
	}
}
