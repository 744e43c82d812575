/*
 * Builds the F# async workflows behind several admin queries: updating a user, reporting app
 * status and checking for a newer product version. Each query class keeps the service container
 * `aqxto` and resolves its dependencies through `zxxtc<T>` when invoked, not when constructed. A
 * finished value is turned into an async by a pair of classes. A Delay class, when run, calls
 * `MakeAsync` with a Return class, and the Return class hands its stored value to
 * `AsyncActivation.Success`. The version check chains a real request: `CheckVersionDelay` builds a
 * URL, `VersionRequestBind` loads JSON from it, and `VersionResponseParser` turns that JSON into a
 * `CheckVersionResult`.
 */
namespace qkgxu
{
    public static partial class gupcb
    {
        internal sealed partial class mafbt : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>>, Microsoft.FSharp.Control.AsyncReturn>
        {
            /// <summary>
            /// Completes the waiting activation with the value kept in `qxgeq`, so the async
            /// finishes at once without doing further work.
            /// </summary>
            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>> ctxt)
            {
                return Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>>.Success(ctxt, this.qxgeq);
            }
        }

        /// <summary>
        /// A `Unit -&gt; Async` function that wraps a stored user-edit result. Each call builds a
        /// new `mafbt` around that same result, so the async can be run more than once and yields
        /// the same value each time.
        /// </summary>
        [System.Serializable]
        internal sealed class UserResultDelay : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>>>
        {
            /// <summary>
            /// The `Ok` or `Error` value handed to `mafbt` on every `Invoke`; it is set only in the
            /// constructor.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel> result;
            [System.Diagnostics.DebuggerNonUserCode]
            internal UserResultDelay(Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel> p0)
            {
                this.result = p0;
            }
            public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>> Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                // `MakeAsync` turns the `mafbt` continuation into an `FSharpAsync`; nothing runs
                // until that async is started.
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync(new gupcb.mafbt(result));
            }
        }

        /// <summary>
        /// Holds the service container for the audit-users query, so dependencies can be resolved
        /// later rather than at construction.
        /// </summary>
        [System.Serializable]
        internal sealed class AuditUsersQuery : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.AuditUsers>>
        {
            /// <summary>
            /// Service container from which dependencies are fetched by type through
            /// `zxxtc&lt;T&gt;`.
            /// </summary>
            public global::qkgxu.aqxto services;

            [System.Diagnostics.DebuggerNonUserCode]
            internal AuditUsersQuery(global::qkgxu.aqxto p0)
            {
                this.services = p0;
            }
        }

        /// <summary>
        /// Predicate over `wlzwm` records that returns the record's `wgwfy` flag, in the form of an
        /// F# function value so it can be passed to F# collection functions.
        /// </summary>
        [System.Serializable]
        internal sealed class UserFlagFilter : Microsoft.FSharp.Core.FSharpFunc<global::qkgxu.wlzwm, bool>
        {
            /// <summary>
            /// The filter keeps no state, so one shared instance serves every caller.
            /// </summary>
            internal static readonly UserFlagFilter Instance = new UserFlagFilter();

            [System.Diagnostics.DebuggerNonUserCode]
            internal UserFlagFilter()
            {
            }

            public override bool Invoke(global::qkgxu.wlzwm _arg1)
            {
                // Returns the flag as stored; records with `wgwfy` false are rejected by this
                // predicate.
                return _arg1.wgwfy;
            }
        }

        /// <summary>
        /// Final step of the audit-users async: it reports the stored `AuditUsers` value as the
        /// successful result.
        /// </summary>
        [System.Serializable]
        internal sealed class AuditUsersReturn : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.AuditUsers>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Rebex.DorviFen.WA.Shared.AuditUsers value;

            [System.Diagnostics.DebuggerNonUserCode]
            internal AuditUsersReturn(global::Rebex.DorviFen.WA.Shared.AuditUsers p0)
            {
                this.value = p0;
            }

            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.AuditUsers> ctxt)
            {
                // `Success` passes the value to the activation's success continuation, which ends
                // this async step.
                return Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.AuditUsers>.Success(ctxt, this.value);
            }
        }

        /// <summary>
        /// Lifts a computed `AuditUsers` value into an async. Each time the async is run, it
        /// completes immediately with that value via `AuditUsersReturn`.
        /// </summary>
        [System.Serializable]
        internal sealed class AuditUsersDelay : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.AuditUsers>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Rebex.DorviFen.WA.Shared.AuditUsers value;

            [System.Diagnostics.DebuggerNonUserCode]
            internal AuditUsersDelay(global::Rebex.DorviFen.WA.Shared.AuditUsers p0)
            {
                this.value = p0;
            }

            public override Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.AuditUsers> Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync(new gupcb.AuditUsersReturn(value));
            }
        }

        /// <summary>
        /// Updates a stored user from an edit model and returns an async holding `Ok(validated)` on
        /// success or `Error(validated)` when validation fails. The store is written only after
        /// validation passes and the user is found. Validation, lookup, the store update and the
        /// optional `acygo` call all run synchronously inside `Invoke`, before the returned async
        /// is started.
        /// </summary>
        [System.Serializable]
        internal sealed class UpdateUserQuery : Microsoft.FSharp.Core.FSharpFunc<global::Rebex.DorviFen.WA.Shared.UserEditModel, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>>>
        {
            public global::qkgxu.aqxto services;

            [System.Diagnostics.DebuggerNonUserCode]
            internal UpdateUserQuery(global::qkgxu.aqxto p0)
            {
                this.services = p0;
            }

            public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>> Invoke(global::Rebex.DorviFen.WA.Shared.UserEditModel user)
            {
                // Both services are resolved on every call. They are needed only for validation,
                // so they are fetched before the store.
                global::qkgxu.mztpl validationContext = this.services.zxxtc<global::qkgxu.mztpl>();
                global::qkgxu.wmttn userLookup = this.services.zxxtc<global::qkgxu.wmttn>();
                // `pnqsy` receives the validation context, a username-check closure, `false` and
                // the incoming model. It returns a model whose validation state `Validation.isOk`
                // reads next.
                global::Rebex.DorviFen.WA.Shared.UserEditModel validated = global::qkgxu.wegql.rfohz.pnqsy(validationContext, new gupcb.UsernameCheck(userLookup), false, user);
                Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel> result;
                // On failure the validated model, which carries the validation state, goes back as
                // `Error`. The store is never touched, so an invalid edit changes nothing.
                if (!global::Rebex.DorviFen.WA.Shared.Validation.isOk(validated))
                {
                    result = Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>.NewError(validated);
                    // `Delay` postpones building the async until it is run; the result itself is
                    // already fixed at this point.
                    return Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new gupcb.InvalidUserDelay(result));
                }

                global::qkgxu.xfzyt userStore = this.services.zxxtc<global::qkgxu.xfzyt>();
                global::qkgxu.wlzwm existingUser;
                // Looks up the stored record by the model's `username`. An edit for a user that
                // does not exist stops here.
                if (!userStore.xymoi(user.username, out existingUser))
                {
                    // The exception is thrown from `Invoke` itself, not from inside the returned
                    // async. A caller therefore sees it while building the workflow, and no
                    // `Error` result is produced for this case.
                    throw new System.Exception("Username was not found");
                }

                // `bqhun` is given the store, the stored record and the edit model before `vwbfe`
                // is called with that same record. Keep this order if either call is changed.
                global::qkgxu.wegql.rfohz.bqhun(userStore, existingUser, user);
                userStore.vwbfe(existingUser);
                bool flag;
                // The flag is true only when the password value is `PasswordChanged` with a
                // non-null `Item`. Any other `PasswordValue` case, or `PasswordChanged` holding
                // null, leaves it false. For example, an edit that leaves the password untouched
                // skips the `acygo` call.
                if (user.password is global::Rebex.DorviFen.WA.Shared.PasswordValue.PasswordChanged changed && changed.Item != null)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }

                if (flag)
                {
                    // Runs after the store update, with the same username, and only when a new
                    // password was supplied.
                    this.services.zxxtc<global::qkgxu.sogjp>().acygo(user.username);
                }

                // The `Ok` result carries the validated model, not the raw input `user`.
                result = Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>.NewOk(validated);
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new gupcb.UpdatedUserDelay(result));
            }
        }

        /// <summary>
        /// Adapts `wmttn.gmxgc` to an F# `string -&gt; bool` function so it can be passed to the
        /// validator in `UpdateUserQuery`.
        /// </summary>
        [System.Serializable]
        internal sealed class UsernameCheck : Microsoft.FSharp.Core.FSharpFunc<string, bool>
        {
            /// <summary>
            /// Lookup service captured when the closure is created; every username check during one
            /// validation goes through it.
            /// </summary>
            public global::qkgxu.wmttn userLookup;

            [System.Diagnostics.DebuggerNonUserCode]
            internal UsernameCheck(global::qkgxu.wmttn p0)
            {
                this.userLookup = p0;
            }

            public override bool Invoke(string username)
            {
                // The boolean from `gmxgc` is returned unchanged; this closure adds no logic of
                // its own.
                return this.userLookup.gmxgc(username);
            }
        }

        /// <summary>
        /// Final step of the async built for a failed validation: it delivers the stored `Error`
        /// result to the activation.
        /// </summary>
        [System.Serializable]
        internal sealed class InvalidUserReturn : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel> result;

            [System.Diagnostics.DebuggerNonUserCode]
            internal InvalidUserReturn(Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel> p0)
            {
                this.result = p0;
            }

            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>> ctxt)
            {
                // Completes with `this.result`, which `UpdateUserQuery` set to `Error(validated)`.
                return Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>>.Success(ctxt, this.result);
            }
        }

        /// <summary>
        /// Delayed async for the failed-validation path. It is passed to
        /// `DefaultAsyncBuilder.Delay`, which calls `Invoke` when the async is run.
        /// </summary>
        [System.Serializable]
        internal sealed class InvalidUserDelay : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel> result;

            [System.Diagnostics.DebuggerNonUserCode]
            internal InvalidUserDelay(Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel> p0)
            {
                this.result = p0;
            }

            public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>> Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                // Each run builds a new `InvalidUserReturn` around the same stored result.
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync(new gupcb.InvalidUserReturn(result));
            }
        }

        /// <summary>
        /// Final step of the async built after a successful update: it delivers the stored `Ok`
        /// result to the activation.
        /// </summary>
        [System.Serializable]
        internal sealed class UpdatedUserReturn : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel> result;

            [System.Diagnostics.DebuggerNonUserCode]
            internal UpdatedUserReturn(Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel> p0)
            {
                this.result = p0;
            }

            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>> ctxt)
            {
                // Completes with `this.result`, which `UpdateUserQuery` set to `Ok(validated)`
                // after the store write.
                return Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>>.Success(ctxt, this.result);
            }
        }

        /// <summary>
        /// Delayed async for the success path. The store has already been updated by the time this
        /// object exists, so running the async only reports the outcome.
        /// </summary>
        [System.Serializable]
        internal sealed class UpdatedUserDelay : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel> result;

            [System.Diagnostics.DebuggerNonUserCode]
            internal UpdatedUserDelay(Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel> p0)
            {
                this.result = p0;
            }

            public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>> Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                // Wraps the stored `Ok` result in a new `UpdatedUserReturn` for each run.
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync(new gupcb.UpdatedUserReturn(result));
            }
        }

        /// <summary>
        /// Resolves the status, factory, web-configuration and runtime services on each call and
        /// hands them to `wltep.qpfkv`, whose async is returned as is.
        /// </summary>
        [System.Serializable]
        internal sealed class AppStatusQuery : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.AppStatusDetails>>
        {
            public global::qkgxu.aqxto services;

            [System.Diagnostics.DebuggerNonUserCode]
            internal AppStatusQuery(global::qkgxu.aqxto p0)
            {
                this.services = p0;
            }

            public override Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.AppStatusDetails> Invoke(Microsoft.FSharp.Core.Unit unitVar0)
            {
                global::qkgxu.upkiv status = this.services.zxxtc<global::qkgxu.upkiv>();
                // Only the factory delegate is resolved here; this code never invokes it.
                System.Func<global::qkgxu.kzfkz> factory = this.services.zxxtc<System.Func<global::qkgxu.kzfkz>>();
                global::Rebex.SftpServer.WebConfig.WebConfiguration webConfiguration = this.services.zxxtc<global::Rebex.SftpServer.WebConfig.WebConfiguration>();
                global::qkgxu.otlsi runtime = this.services.zxxtc<global::qkgxu.otlsi>();
                // No `Delay` wraps this call, so `qpfkv` runs as soon as `Invoke` does. Only the
                // work inside its returned async is deferred.
                return global::qkgxu.wltep.qpfkv(status, factory, webConfiguration, runtime);
            }
        }

        /// <summary>
        /// Starts the version check. Only the license-info service is resolved up front; building
        /// the URL and sending the request wait until the async is run.
        /// </summary>
        [System.Serializable]
        internal sealed class CheckVersionQuery : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.CheckVersionResult>>
        {
            public global::qkgxu.aqxto services;

            [System.Diagnostics.DebuggerNonUserCode]
            internal CheckVersionQuery(global::qkgxu.aqxto p0)
            {
                this.services = p0;
            }

            public override Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.CheckVersionResult> Invoke(Microsoft.FSharp.Core.Unit unitVar0)
            {
                global::qkgxu.yezjm licenseInfo = this.services.zxxtc<global::qkgxu.yezjm>();
                // Because of `Delay`, building this query sends no request. The license data is
                // read fresh each time the async is run.
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new gupcb.CheckVersionDelay(licenseInfo));
            }
        }

        [System.Serializable]
        internal sealed class CheckVersionDelay : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.CheckVersionResult>>
        {
            public global::qkgxu.yezjm licenseInfo;

            [System.Diagnostics.DebuggerNonUserCode]
            internal CheckVersionDelay(global::qkgxu.yezjm p0)
            {
                this.licenseInfo = p0;
            }

            /// <summary>
            /// Maps the loaded license to a kind string and an optional end-of-support date, then
            /// returns an async that requests the version feed and parses it. The type tests run in
            /// order and the first match wins.
            /// </summary>
            public override Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.CheckVersionResult> Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                string licenseKind;
                Microsoft.FSharp.Core.FSharpOption<System.DateTime> endOfSupport;
                global::qkgxu.xgejx loadResult = this.licenseInfo.LicenseLoadResult;
                // `tvhzy` may be null; the `None` branch below covers that case.
                global::Rebex.SftpServer.Licensing.LicenseData licData = loadResult.tvhzy;
                if (licData is global::Rebex.SftpServer.Licensing.FreeLicense)
                {
                    licenseKind = "Free";
                    endOfSupport = null;
                }
                else if (licData is global::Rebex.SftpServer.Licensing.ProLicense)
                {
                    var license = (global::Rebex.SftpServer.Licensing.ProLicense)licData;
                    licenseKind = "Pro";
                    // A Pro license is the one case that sends an end-of-support date. For
                    // example, a `ProLicense` yields kind "Pro" with `Some(EndOfSupport)`, while a
                    // `TrialLicense` yields "Trial" with `None`.
                    endOfSupport = Microsoft.FSharp.Core.FSharpOption<System.DateTime>.Some(license.EndOfSupport);
                }
                else if (licData is global::Rebex.SftpServer.Licensing.TrialLicense)
                {
                    licenseKind = "Trial";
                    endOfSupport = null;
                }
                else if (licData is null)
                {
                    licenseKind = "None";
                    endOfSupport = null;
                }
                else
                {
                    // Any other `LicenseData` subtype is reported as "Unknown" rather than causing
                    // an error.
                    licenseKind = "Unknown";
                    endOfSupport = null;
                }

                // The request URL is built from the optional end-of-support date, the current
                // `ReleaseInfo.versionString` and the license kind.
                string requestUrl = global::Rebex.DorviFen.Shared.ExternalLinks.WA.GetProductVersions(endOfSupport, global::Rebex.DorviFen.Shared.ReleaseInfo.versionString, licenseKind);
                // `AsyncLoad` only describes the request; the HTTP call happens when
                // `VersionRequestBind` binds it.
                Microsoft.FSharp.Control.FSharpAsync<FSharp.Data.JsonValue> result = FSharp.Data.JsonValue.AsyncLoad(requestUrl, null);
                // The parser keeps no state, so its shared singleton is used as the bind
                // continuation.
                Microsoft.FSharp.Core.FSharpFunc<FSharp.Data.JsonValue, Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.CheckVersionResult>> continuation = gupcb.VersionResponseParser.Instance;
                // The load and the parse are chained into one async that yields the final
                // `CheckVersionResult`.
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync(new gupcb.VersionRequestBind(result, continuation));
            }
        }

        [System.Serializable]
        internal sealed class VersionResponseParser : Microsoft.FSharp.Core.FSharpFunc<FSharp.Data.JsonValue, Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.CheckVersionResult>>
        {
            internal static readonly VersionResponseParser Instance = new VersionResponseParser();

            [System.Diagnostics.DebuggerNonUserCode]
            internal VersionResponseParser()
            {
            }

            /// <summary>
            /// Turns the version feed's JSON into a `CheckVersionResult`. Fields that the code
            /// treats as optional become `FSharpOption` values; the rest are converted directly.
            /// </summary>
            public override Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.CheckVersionResult> Invoke(FSharp.Data.JsonValue resultJson)
            {
                string text = FSharp.Data.JsonExtensions.AsString(FSharp.Data.JsonExtensionsModule.op_Dynamic(resultJson, "applicableVersion"), null);
                Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Shared.VersionExt> value;
                // A null or empty `applicableVersion` becomes `None`, so `parse` is never called
                // on an empty string here. For example, "" yields `None`.
                if (string.IsNullOrEmpty(text))
                {
                    value = null;
                }
                else
                {
                    value = Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Shared.VersionExt>.Some(global::Rebex.DorviFen.Shared.VersionExt.parse(text));
                }

                Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Shared.VersionExt> applicableVersion = value;
                string productCode = FSharp.Data.JsonExtensions.AsString(FSharp.Data.JsonExtensionsModule.op_Dynamic(resultJson, "productCode"), null);
                // `latestVersion` is parsed without the empty check that `applicableVersion` gets,
                // so it must hold a parseable version.
                global::Rebex.DorviFen.Shared.VersionExt latestVersion = global::Rebex.DorviFen.Shared.VersionExt.parse(FSharp.Data.JsonExtensions.AsString(FSharp.Data.JsonExtensionsModule.op_Dynamic(resultJson, "latestVersion"), null));
                // Reuses `text` for the download link. Only null maps to `None` here, so an empty
                // string becomes `Some("")`.
                text = FSharp.Data.JsonExtensions.AsString(FSharp.Data.JsonExtensionsModule.op_Dynamic(resultJson, "applicableVersionDownloadPageLink"), null);
                Microsoft.FSharp.Core.FSharpOption<string> applicableLink;
                if (text == null)
                {
                    applicableLink = null;
                }
                else
                {
                    applicableLink = Microsoft.FSharp.Core.FSharpOption<string>.Some(text);
                }

                string latestLink = FSharp.Data.JsonExtensions.AsString(FSharp.Data.JsonExtensionsModule.op_Dynamic(resultJson, "latestVersionDownloadPageLink"), null);
                // An explicit JSON null for `applicableVersionDate` gives `None`; any other value
                // is read with `AsDateTime`. `latestVersionDate` below gets no such check.
                Microsoft.FSharp.Core.FSharpOption<System.DateTime> applicableDate = FSharp.Data.JsonExtensionsModule.op_Dynamic(resultJson, "applicableVersionDate").Equals(FSharp.Data.JsonValue.Null, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer) ? null : Microsoft.FSharp.Core.FSharpOption<System.DateTime>.Some(FSharp.Data.JsonExtensions.AsDateTime(FSharp.Data.JsonExtensionsModule.op_Dynamic(resultJson, "applicableVersionDate"), null));
                global::Rebex.DorviFen.WA.Shared.CheckVersionResult checkVersionResult = new global::Rebex.DorviFen.WA.Shared.CheckVersionResult(productCode, applicableVersion, latestVersion, applicableLink, latestLink, applicableDate, FSharp.Data.JsonExtensions.AsDateTime(FSharp.Data.JsonExtensionsModule.op_Dynamic(resultJson, "latestVersionDate"), null));
                // The built result is wrapped in `jsqgs` and lifted by `MakeAsync`. This parser
                // itself does no I/O.
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync(new gupcb.jsqgs(checkVersionResult));
            }
        }

        /// <summary>
        /// Bind step of the version check: it runs the JSON request and then feeds its value to the
        /// parser continuation.
        /// </summary>
        [System.Serializable]
        internal sealed class VersionRequestBind : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.CheckVersionResult>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Control.FSharpAsync<FSharp.Data.JsonValue> request;

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<FSharp.Data.JsonValue, Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.CheckVersionResult>> continuation;

            [System.Diagnostics.DebuggerNonUserCode]
            internal VersionRequestBind(Microsoft.FSharp.Control.FSharpAsync<FSharp.Data.JsonValue> p0, Microsoft.FSharp.Core.FSharpFunc<FSharp.Data.JsonValue, Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.CheckVersionResult>> p1)
            {
                this.request = p0;
                this.continuation = p1;
            }

            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.CheckVersionResult> ctxt)
            {
                // `AsyncPrimitives.Bind` starts `request` with the current activation and passes
                // its value to `continuation`. Exceptions and cancellation from the request go
                // through the same activation, so the parser is not run in those cases.
                return Microsoft.FSharp.Control.AsyncPrimitives.Bind(ctxt, this.request, this.continuation);
            }
        }

        [System.Serializable]
        internal sealed partial class jsqgs : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.CheckVersionResult>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Rebex.DorviFen.WA.Shared.CheckVersionResult tfwll;
        }
    }
}
