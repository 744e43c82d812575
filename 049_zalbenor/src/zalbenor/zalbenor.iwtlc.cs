/*
 * Builds F# async computations by hand out of FSharpFunc subclasses: each Delayed class wraps a
 * finished value, and its Return partner completes the async with that value straight away.
 * UpdateUser validates an edited UserEditModel. If validation fails it returns Error; otherwise it
 * writes the edit into the matching user source, saves it, and returns Ok. CheckVersion waits
 * until its async runs before it reads the license. It then turns the license into a label and an
 * optional end-of-support date, loads JSON from the resulting address, and binds
 * ParseVersionResult to map that JSON into a CheckVersionResult. GetAppStatusDetails passes four
 * values obtained through slnjp to xxafi.pwdok.
 */
namespace zalbenor;

using System;
using FSharp.Data;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Shared;
using Rebex.SftpServer.Licensing;
using Rebex.SftpServer.WebConfig;
using UserEditResult = Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.UserEditModel, Rebex.DorviFen.WA.Shared.UserEditModel>;

public static partial class iwtlc
{
    internal sealed partial class muopw : FSharpFunc<AsyncActivation<UserEditResult>, AsyncReturn>
    {
        /// <summary>
        /// Captures an already computed result so that Invoke can complete the async with it and do
        /// no further work.
        /// </summary>
        internal muopw(UserEditResult result)
        {
            xkdjc = result;
        }

        public override AsyncReturn Invoke(AsyncActivation<UserEditResult> ctxt)
        {
            // Completes the waiting continuation at once with the stored result; nothing here
            // waits or runs in the background.
            return AsyncActivation<UserEditResult>.Success(ctxt, xkdjc);
        }
    }

    /// <summary>
    /// Serves as the body passed to a Delay call. Each invocation builds a new async around muopw,
    /// so every run of the async delivers the same captured result.
    /// </summary>
    internal sealed class DelayedUserResult : FSharpFunc<Unit, FSharpAsync<UserEditResult>>
    {
        public UserEditResult result;

        internal DelayedUserResult(UserEditResult result)
        {
            this.result = result;
        }

        public override FSharpAsync<UserEditResult> Invoke(Unit unitVar)
        {
            return AsyncPrimitives.MakeAsync<UserEditResult>(new muopw(result));
        }
    }

    internal sealed partial class GetAuditUsers : FSharpFunc<Unit, FSharpAsync<AuditUsers>>
    {
        public jmess resolver;

        internal GetAuditUsers(jmess resolver)
        {
            this.resolver = resolver;
        }
    }

    /// <summary>
    /// Stateless predicate that returns the ursql flag of an lrbsp. The shared Instance avoids
    /// allocating a new function object for each use.
    /// </summary>
    internal sealed class UserFlagFilter : FSharpFunc<lrbsp, bool>
    {
        internal UserFlagFilter()
        {
        }

        public override bool Invoke(lrbsp userSource)
        {
            return userSource.ursql;
        }

        internal static readonly UserFlagFilter Instance = new UserFlagFilter();
    }

    internal sealed class AuditUsersReturn : FSharpFunc<AsyncActivation<AuditUsers>, AsyncReturn>
    {
        public AuditUsers value;

        internal AuditUsersReturn(AuditUsers value)
        {
            this.value = value;
        }

        public override AsyncReturn Invoke(AsyncActivation<AuditUsers> ctxt)
        {
            return AsyncActivation<AuditUsers>.Success(ctxt, value);
        }
    }

    /// <summary>
    /// Delays an already known AuditUsers value: each time the async runs, AuditUsersReturn
    /// succeeds immediately with that value.
    /// </summary>
    internal sealed class DelayedAuditUsers : FSharpFunc<Unit, FSharpAsync<AuditUsers>>
    {
        public AuditUsers value;

        internal DelayedAuditUsers(AuditUsers value)
        {
            this.value = value;
        }

        public override FSharpAsync<AuditUsers> Invoke(Unit unitVar)
        {
            return AsyncPrimitives.MakeAsync<AuditUsers>(new AuditUsersReturn(value));
        }
    }

    internal sealed class UpdateUser : FSharpFunc<UserEditModel, FSharpAsync<UserEditResult>>
    {
        public jmess resolver;

        internal UpdateUser(jmess resolver)
        {
            this.resolver = resolver;
        }

        /// <summary>
        /// All validation and writing happen synchronously when Invoke is called, before the
        /// returned async is started; the async only delivers the result. As a result, the
        /// username-not-found exception reaches the caller of Invoke directly, and the calls to
        /// wjsdu, wbflu and rnwxn have already taken place even if the async is never run.
        /// </summary>
        public override FSharpAsync<UserEditResult> Invoke(UserEditModel user)
        {
            var rules = resolver.slnjp<xnaci>();
            var usernames = resolver.slnjp<tbqjz>();
            // The tbqjz service is wrapped as an F# string predicate so that jzvxg can call it.
            // jzvxg returns a UserEditModel, which isOk inspects, and that returned model, not the
            // input, is what both result branches carry.
            var validated = sygdu.ywgva.jzvxg(rules, new UsernameCheck(usernames), false, user);
            UserEditResult result;
            if (!global::Rebex.DorviFen.WA.Shared.Validation.isOk(validated))
            {
                // On failure no lookup or write takes place, and the caller receives Error holding
                // the validated model.
                result = UserEditResult.NewError(validated);
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<UserEditResult>(new DelayedErrorResult(result));
            }

            var users = resolver.slnjp<jablq>();
            lrbsp userSource;
            // The lookup reports a miss through its bool return instead of throwing, so a missing
            // user is turned into a plain Exception here.
            if (!users.fpngr(user.username, out userSource))
            {
                throw new global::System.Exception("Username was not found");
            }

            // wjsdu receives the store, the found source and the edited model, and wbflu is then
            // handed that same source object.
            sygdu.ywgva.wjsdu(users, userSource, user);
            users.wbflu(userSource);

            // Only a PasswordChanged value with a non-null Item counts. Any other PasswordValue
            // case, or a PasswordChanged that holds null, skips the rnwxn call.
            var passwordChanged = user.password is global::Rebex.DorviFen.WA.Shared.PasswordValue.PasswordChanged { Item: not null };
            if (passwordChanged)
            {
                resolver.slnjp<qnncw>().rnwxn(user.username);
            }

            result = UserEditResult.NewOk(validated);
            return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<UserEditResult>(new DelayedOkResult(result));
        }
    }

    /// <summary>
    /// Adapts tbqjz.nbdau to FSharpFunc&lt;string, bool&gt; so that the F# validation code can call
    /// it as a plain function.
    /// </summary>
    internal sealed class UsernameCheck : FSharpFunc<string, bool>
    {
        public tbqjz checker;

        internal UsernameCheck(tbqjz checker)
        {
            this.checker = checker;
        }

        public override bool Invoke(string username)
        {
            return checker.nbdau(username);
        }
    }

    internal sealed class ErrorResultReturn : FSharpFunc<AsyncActivation<UserEditResult>, AsyncReturn>
    {
        public UserEditResult result;

        internal ErrorResultReturn(UserEditResult result)
        {
            this.result = result;
        }

        public override AsyncReturn Invoke(AsyncActivation<UserEditResult> ctxt)
        {
            return AsyncActivation<UserEditResult>.Success(ctxt, result);
        }
    }

    /// <summary>
    /// Has the same shape as DelayedUserResult; UpdateUser uses it for the failed-validation
    /// branch.
    /// </summary>
    internal sealed class DelayedErrorResult : FSharpFunc<Unit, FSharpAsync<UserEditResult>>
    {
        public UserEditResult result;

        internal DelayedErrorResult(UserEditResult result)
        {
            this.result = result;
        }

        public override FSharpAsync<UserEditResult> Invoke(Unit unitVar)
        {
            return AsyncPrimitives.MakeAsync<UserEditResult>(new ErrorResultReturn(result));
        }
    }

    internal sealed class OkResultReturn : FSharpFunc<AsyncActivation<UserEditResult>, AsyncReturn>
    {
        public UserEditResult result;

        internal OkResultReturn(UserEditResult result)
        {
            this.result = result;
        }

        public override AsyncReturn Invoke(AsyncActivation<UserEditResult> ctxt)
        {
            return AsyncActivation<UserEditResult>.Success(ctxt, result);
        }
    }

    /// <summary>
    /// Has the same shape as DelayedErrorResult; UpdateUser uses it once the update has been
    /// written.
    /// </summary>
    internal sealed class DelayedOkResult : FSharpFunc<Unit, FSharpAsync<UserEditResult>>
    {
        public UserEditResult result;

        internal DelayedOkResult(UserEditResult result)
        {
            this.result = result;
        }

        public override FSharpAsync<UserEditResult> Invoke(Unit unitVar)
        {
            return AsyncPrimitives.MakeAsync<UserEditResult>(new OkResultReturn(result));
        }
    }

    internal sealed class GetAppStatusDetails : FSharpFunc<Unit, FSharpAsync<AppStatusDetails>>
    {
        public jmess resolver;

        internal GetAppStatusDetails(jmess resolver)
        {
            this.resolver = resolver;
        }

        /// <summary>
        /// Resolves the four dependencies again on every call and returns whatever async
        /// xxafi.pwdok builds; nothing is cached here.
        /// </summary>
        public override FSharpAsync<AppStatusDetails> Invoke(Unit unitVar0)
        {
            return xxafi.pwdok(resolver.slnjp<zuqoy>(), resolver.slnjp<Func<qhrwp>>(), resolver.slnjp<WebConfiguration>(), resolver.slnjp<gcjlw>());
        }
    }

    internal sealed class CheckVersion : FSharpFunc<Unit, FSharpAsync<CheckVersionResult>>
    {
        public jmess resolver;

        internal CheckVersion(jmess resolver)
        {
            this.resolver = resolver;
        }

        /// <summary>
        /// Only the jeadd instance is resolved now. The license is read inside CheckVersionBody,
        /// which Delay invokes when the returned async starts, so each run sees the license as it
        /// stands at that moment.
        /// </summary>
        public override FSharpAsync<CheckVersionResult> Invoke(Unit unitVar0)
        {
            var licenseProvider = resolver.slnjp<jeadd>();
            return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<CheckVersionResult>(new CheckVersionBody(licenseProvider));
        }
    }

    internal sealed class CheckVersionBody : FSharpFunc<Unit, FSharpAsync<CheckVersionResult>>
    {
        public jeadd licenseProvider;

        internal CheckVersionBody(jeadd licenseProvider)
        {
            this.licenseProvider = licenseProvider;
        }

        /// <summary>
        /// Maps the loaded license to the label sent with the request. For example, a ProLicense
        /// gives "Pro" with Some EndOfSupport. FreeLicense, TrialLicense, a null license and any
        /// other subclass all give no date and are labelled "Free", "Trial", "None" and "Unknown".
        /// </summary>
        public override FSharpAsync<CheckVersionResult> Invoke(Unit unitVar)
        {
            string licenseType;
            FSharpOption<DateTime> endOfSupport;
            var loadResult = licenseProvider.LicenseLoadResult;
            LicenseData license = loadResult.ameut;
            if (license is FreeLicense)
            {
                licenseType = "Free";
                endOfSupport = null;
            }
            else if (license is ProLicense pro)
            {
                licenseType = "Pro";
                endOfSupport = FSharpOption<DateTime>.Some(pro.EndOfSupport);
            }
            else if (license is TrialLicense)
            {
                licenseType = "Trial";
                endOfSupport = null;
            }
            else if (license == null)
            {
                licenseType = "None";
                endOfSupport = null;
            }
            else
            {
                licenseType = "Unknown";
                endOfSupport = null;
            }

            // The address combines the optional end-of-support date, the running version string
            // and the license label. AsyncLoad only describes the fetch; the download starts when
            // BindVersionJson runs.
            string url = global::Rebex.DorviFen.Shared.ExternalLinks.WA.GetProductVersions(endOfSupport, global::Rebex.DorviFen.Shared.ReleaseInfo.versionString, licenseType);
            FSharpAsync<JsonValue> json = JsonValue.AsyncLoad(url, null);
            FSharpFunc<JsonValue, FSharpAsync<CheckVersionResult>> parse = ParseVersionResult.Instance;
            return AsyncPrimitives.MakeAsync<CheckVersionResult>(new BindVersionJson(json, parse));
        }
    }

    internal sealed class ParseVersionResult : FSharpFunc<JsonValue, FSharpAsync<CheckVersionResult>>
    {
        internal ParseVersionResult()
        {
        }

        /// <summary>
        /// Each optional field uses its own test for absence. applicableVersion is None when its
        /// string is null or empty. The applicable link is None only when it is null, so an empty
        /// string becomes Some "". The applicable date is None only for a JSON null. latestVersion
        /// and latestVersionDate are always converted.
        /// </summary>
        public override FSharpAsync<CheckVersionResult> Invoke(JsonValue resultJson)
        {
            string applicableText = JsonExtensions.AsString(JsonExtensionsModule.op_Dynamic(resultJson, "applicableVersion"), null);
            FSharpOption<global::Rebex.DorviFen.Shared.VersionExt> applicableVersion;
            if (string.IsNullOrEmpty(applicableText))
            {
                applicableVersion = null;
            }
            else
            {
                applicableVersion = FSharpOption<global::Rebex.DorviFen.Shared.VersionExt>.Some(global::Rebex.DorviFen.Shared.VersionExt.parse(applicableText));
            }

            string productCode = JsonExtensions.AsString(JsonExtensionsModule.op_Dynamic(resultJson, "productCode"), null);
            var latestVersion = global::Rebex.DorviFen.Shared.VersionExt.parse(JsonExtensions.AsString(JsonExtensionsModule.op_Dynamic(resultJson, "latestVersion"), null));

            string applicableLink = JsonExtensions.AsString(JsonExtensionsModule.op_Dynamic(resultJson, "applicableVersionDownloadPageLink"), null);
            FSharpOption<string> applicableVersionLink;
            if (applicableLink == null)
            {
                applicableVersionLink = null;
            }
            else
            {
                applicableVersionLink = FSharpOption<string>.Some(applicableLink);
            }

            string latestVersionLink = JsonExtensions.AsString(JsonExtensionsModule.op_Dynamic(resultJson, "latestVersionDownloadPageLink"), null);

            JsonValue applicableDate = JsonExtensionsModule.op_Dynamic(resultJson, "applicableVersionDate");
            FSharpOption<DateTime> applicableVersionDate;
            // F# structural equality against JsonValue.Null means that only an explicit JSON null
            // gives None; any other value goes to AsDateTime.
            if (applicableDate.Equals(JsonValue.Null, LanguagePrimitives.GenericEqualityComparer))
            {
                applicableVersionDate = null;
            }
            else
            {
                applicableVersionDate = FSharpOption<DateTime>.Some(JsonExtensions.AsDateTime(JsonExtensionsModule.op_Dynamic(resultJson, "applicableVersionDate"), null));
            }

            var checkResult = new CheckVersionResult(productCode, applicableVersion, latestVersion, applicableVersionLink, latestVersionLink, applicableVersionDate, JsonExtensions.AsDateTime(JsonExtensionsModule.op_Dynamic(resultJson, "latestVersionDate"), null));
            return AsyncPrimitives.MakeAsync<CheckVersionResult>(new ieske(checkResult));
        }

        /// <summary>
        /// Shared instance; the parser keeps no state, so every CheckVersionBody can reuse it.
        /// </summary>
        internal static readonly ParseVersionResult Instance = new ParseVersionResult();
    }

    /// <summary>
    /// Runs the JSON load inside the caller's async context, then passes the loaded value to the
    /// continuation, whose async completes ctxt. This is the single point where the fetch and the
    /// parse are chained together.
    /// </summary>
    internal sealed class BindVersionJson : FSharpFunc<AsyncActivation<CheckVersionResult>, AsyncReturn>
    {
        public FSharpAsync<JsonValue> json;

        public FSharpFunc<JsonValue, FSharpAsync<CheckVersionResult>> continuation;

        internal BindVersionJson(FSharpAsync<JsonValue> json, FSharpFunc<JsonValue, FSharpAsync<CheckVersionResult>> continuation)
        {
            this.json = json;
            this.continuation = continuation;
        }

        public override AsyncReturn Invoke(AsyncActivation<CheckVersionResult> ctxt)
        {
            return AsyncPrimitives.Bind<CheckVersionResult, JsonValue>(ctxt, json, continuation);
        }
    }
}
