/*
 * Lets a web admin API be served through F# async values from C#. SecuredApi gates each call: it
 * awaits a stored antiforgery-token result, answers with the XSRF error response if that result is
 * false, and otherwise binds a stored login check into WhenLoggedIn before the wrapped action.
 * Status and license queries resolve their services, build a model at once and lift it with
 * ToAsync. Login, logout and current-user lookups adapt task-based Authentication calls with
 * AwaitTask. CustomError equality and hashing use only its string field.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Antiforgery;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;
using Rebex.DorviFen.Shared;
using Rebex.DorviFen.WA.Shared;
using Rebex.SftpServer.Licensing;

namespace Rebex.DorviFen.WA.Server.Impl;

public static partial class Common
{
	/// <summary>API errors that the server explicitly defines, and expects clients to handle.</summary>
	public sealed partial class CustomError : IEquatable<CustomError>, IStructuralEquatable
	{
		public int GetHashCode(IEqualityComparer comp)
		{
			// A null field hashes to the seed alone, so two errors whose fields are both null are
			// equal and hash alike.
			const int hashSeed = -1640531527;
			return hashSeed + (ljvna?.GetHashCode() ?? 0);
		}

		public override int GetHashCode()
		{
			return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}

		/// <summary>
		/// The comparer is ignored: every equality overload compares only the string field with
		/// ordinal string.Equals.
		/// </summary>
		public bool Equals(CustomError other, IEqualityComparer comparer)
		{
			return other != null && string.Equals(ljvna, other.ljvna);
		}

		public bool Equals(object obj, IEqualityComparer comp)
		{
			return obj is CustomError other && Equals(other, comp);
		}

		public bool Equals(CustomError obj)
		{
			return obj != null && string.Equals(ljvna, obj.ljvna);
		}

		public override bool Equals(object obj)
		{
			return obj is CustomError other && Equals(other);
		}
	}

	[Serializable]
	public class SecuredApi
	{
		/// <summary>
		/// Every run of a Secure async awaits this one task, so it must be assigned before any of
		/// them starts; a Task gives the same result on each await.
		/// </summary>
		internal Task<bool> tokenValidation;
		/// <summary>
		/// Bound only after the token check passes, so an invalid token is answered without
		/// touching login state; as an F# async it runs again each time it is bound.
		/// </summary>
		internal FSharpAsync<bool> loggedInCheck;

		public FSharpAsync<Response<Result>> Secure<Result>(FSharpFunc<Unit, FSharpAsync<Result>> action)
		{
			var builder = ExtraTopLevelOperators.DefaultAsyncBuilder;
			// Delay defers awaiting the token until the returned async is started, so calling
			// Secure has no side effects of its own.
			return builder.Delay(FuncConvert.FromFunc<Unit, FSharpAsync<Response<Result>>>(_ =>
				builder.Bind(
					FSharpAsync.AwaitTask(tokenValidation),
					FuncConvert.FromFunc<bool, FSharpAsync<Response<Result>>>(tokenValid => WhenTokenValid(this, action, tokenValid)))));
		}

		/// <summary>
		/// The argument is captured per call, and each call yields a fresh secured async around
		/// action applied to it.
		/// </summary>
		public FSharpFunc<TArg, FSharpAsync<Response<Result>>> SecureFunc<TArg, Result>(FSharpFunc<TArg, FSharpAsync<Result>> action)
		{
			return FuncConvert.FromFunc<TArg, FSharpAsync<Response<Result>>>(arg =>
				Secure(FuncConvert.FromFunc<Unit, FSharpAsync<Result>>(_ => action.Invoke(arg))));
		}

		public FSharpFunc<Unit, FSharpAsync<Response<Result>>> SecureUnitFunc<Result>(FSharpFunc<Unit, FSharpAsync<Result>> action)
		{
			return FuncConvert.FromFunc<Unit, FSharpAsync<Response<Result>>>(_ => Secure(action));
		}
	}

	internal static FSharpAsync<T> ToAsync<T>(T value)
	{
		var builder = ExtraTopLevelOperators.DefaultAsyncBuilder;
		// The value is already computed by the caller; Delay only makes the returned async yield
		// it once started.
		return builder.Delay(FuncConvert.FromFunc<Unit, FSharpAsync<T>>(_ => builder.Return(value)));
	}

	internal static FSharpAsync<AppStatus> GetAppStatus(HttpContext context, ServiceResolver services)
	{
		var configuration = services.Resolve<ConfigurationHolder>().State;
		var antiforgery = services.Resolve<IAntiforgery>();
		var licensedFeatures = services.Resolve<LicenseService>().Features;
		var features = new AvailableFeatures(licensedFeatures.FeatureA, licensedFeatures.FeatureB);
		var uiDetails = UiDetailsMapping.FromCustomization(services.Resolve<UICustomization>());
		var configFilePath = ConfigurationStatus.ConfigFilePath(configuration);
		var configFileStatus = ConfigurationStatus.FileStatus(configuration);
		var entries = services.Resolve<StatusProvider>().GetEntries();
		// GetAndStoreTokens also writes the antiforgery cookie to the response, so building the
		// status changes the response.
		var status = new AppStatus(
			configFilePath,
			configFileStatus,
			entries.Any(IsRelevantEntry),
			false,
			ReleaseInfo.versionNumber,
			ReleaseInfo.releaseDate,
			antiforgery.GetAndStoreTokens(context).RequestToken,
			uiDetails,
			features);
		return ToAsync(status);
	}

	internal static FSharpAsync<LicenseModel> GetLicense(ServiceResolver services)
	{
		var license = services.Resolve<LicenseService>().LicenseLoadResult.License;
		// A null reference is F#'s None, so a missing license maps to None and any loaded one to
		// Some.
		var licenseData = license == null ? null : FSharpOption<LicenseData>.Some(license);
		var model = LicenseInfo.Mapping.ToLicenseModel(licenseData);
		return ToAsync(model);
	}

	internal static FSharpAsync<FSharpResult<Unit, UserLoginResultError>> Login(HttpContext context, ServiceResolver services, string username, string password)
	{
		return FSharpAsync.AwaitTask(Authentication.LoginAsync(services.Resolve<LoginService>(), context, username, password));
	}

	internal static FSharpAsync<Unit> Logout(HttpContext context)
	{
		return FSharpAsync.AwaitTask(Authentication.LogoutAsync(context));
	}

	internal static FSharpAsync<FSharpOption<LoggedInUser>> GetLoggedInUser(HttpContext context, ServiceResolver services)
	{
		return FSharpAsync.AwaitTask(Authentication.GetLoggedInUserAsync(services.Resolve<UserLookup>(), context));
	}

	internal static FSharpAsync<bool> IsLoggedIn(HttpContext context)
	{
		var builder = ExtraTopLevelOperators.DefaultAsyncBuilder;
		return builder.Delay(FuncConvert.FromFunc<Unit, FSharpAsync<bool>>(_ =>
		{
			// The lookup comes from the request's own service provider rather than a
			// ServiceResolver.
			var userLookup = (UserLookup)context.RequestServices.GetService(typeof(UserLookup));
			var user = FSharpAsync.AwaitTask(Authentication.GetLoggedInUserAsync(userLookup, context));
			// None is represented as null, so a non-null option means a user was found and yields
			// true.
			return builder.Bind(user, FuncConvert.FromFunc<FSharpOption<LoggedInUser>, FSharpAsync<bool>>(loggedInUser => builder.Return(loggedInUser != null)));
		}));
	}

	internal static FSharpAsync<Response<T>> WhenTokenValid<T>(SecuredApi api, FSharpFunc<Unit, FSharpAsync<T>> action, bool tokenValid)
	{
		var builder = ExtraTopLevelOperators.DefaultAsyncBuilder;
		// A failed token check short-circuits before the login check or the action can run.
		if (!tokenValid)
		{
			return builder.Return(Response<T>.XsrfTokenError);
		}
		// The login check's bool goes to WhenLoggedIn(action), which decides the final response.
		return builder.Bind(api.loggedInCheck, WhenLoggedIn(action));
	}
}
