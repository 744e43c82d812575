/*
 * Supplies the F# async building blocks used while the application sets itself up: small function
 * objects that complete an async with a value held in a field, delay work until the async is
 * started, or bind one async step to the next. The configuration chain starts at
 * ConfigFileOverwriteHandling, which delays ReadDefaultContents. That step reads the default file
 * when it exists and binds its optional text into ReadConfigContents, which reads the
 * configuration file unless a setting skips it. BuildConfigFileContents then packs both options
 * and the configuration path into a ConfigFileContents. Separate stateless singletons load a
 * self-signed certificate and map a YAML server configuration onto FTP, IP-filter and SSH endpoint
 * models, and the jmess service object is handed from closure to closure by constructor.
 */
namespace zalbenor
{
    public static partial class iwtlc
    {
        /// <summary>
        /// Completes an async with a CheckVersionResult captured at construction.
        /// ReturnCertificateLoadResult, ReturnDefaultContents, ReturnConfigContents and
        /// ReturnConfigFileContents below follow the same shape and differ only in the value type
        /// they carry.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ReturnCheckVersionResult : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.CheckVersionResult>, global::Microsoft.FSharp.Control.AsyncReturn>
        {
            /// <summary>
            /// Value handed to the success continuation. It is hidden from the debugger's variable
            /// view and set by the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Rebex.DorviFen.WA.Shared.CheckVersionResult result;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ReturnCheckVersionResult(global::Rebex.DorviFen.WA.Shared.CheckVersionResult p0)
                : base()
            {
                this.result = p0;
            }

            /// <summary>
            /// Nothing is awaited here: the continuation in ctxt is called straight away with the
            /// stored value, so the async built around this object ends as soon as it is started.
            /// </summary>
            public override global::Microsoft.FSharp.Control.AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.CheckVersionResult> ctxt)
            {
                return global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.CheckVersionResult>.Success(ctxt, this.result);
            }
        }

        /// <summary>
        /// Turns SelfSignedCertificateData into an async FSharpResult that holds either a
        /// CertificateLoadResult or the input data. It captures no state, so callers use the shared
        /// Instance instead of creating new objects.
        /// </summary>
        [global::System.Serializable]
        internal sealed class LoadSelfSignedCertificate : global::Microsoft.FSharp.Core.FSharpFunc<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal LoadSelfSignedCertificate()
                : base()
            {
            }

            public override global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>> Invoke(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData cert)
            {
                // The load through iqode.shaxa.wwedz runs synchronously when Invoke is called, not
                // when the returned async is started. Starting that async several times hands back
                // this same r and does not load again.
                global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData> r = iqode.shaxa.wwedz(cert);
                // Delay with DelayCertificateLoadResult only wraps the ready value r, so that it
                // fits the FSharpAsync return type the function signature requires.
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>>((global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>>>)new global::zalbenor.iwtlc.DelayCertificateLoadResult(r));
            }

            /// <summary>
            /// Shared instance. The class has no fields, so one object can serve every call.
            /// </summary>
            internal static readonly global::zalbenor.iwtlc.LoadSelfSignedCertificate Instance = new global::zalbenor.iwtlc.LoadSelfSignedCertificate();
        }

        /// <summary>
        /// Completes an async with a certificate FSharpResult held in its field.
        /// DelayCertificateLoadResult creates one each time its delayed async runs.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ReturnCertificateLoadResult : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>>, global::Microsoft.FSharp.Control.AsyncReturn>
        {
            /// <summary>
            /// Result passed on unchanged. It can be the success case or the error case that
            /// carries the certificate data.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData> result;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ReturnCertificateLoadResult(global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData> p0)
                : base()
            {
                this.result = p0;
            }

            /// <summary>
            /// Calls the success continuation even when result is the error case: the FSharpResult
            /// travels as an ordinary value and does not become an async exception.
            /// </summary>
            public override global::Microsoft.FSharp.Control.AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>> ctxt)
            {
                return global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>>.Success(ctxt, this.result);
            }
        }

        /// <summary>
        /// Delay body for LoadSelfSignedCertificate. When the delayed async starts, it builds a
        /// primitive async around ReturnCertificateLoadResult, which delivers the stored result to
        /// the caller's continuation.
        /// </summary>
        [global::System.Serializable]
        internal sealed class DelayCertificateLoadResult : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>>>
        {
            /// <summary>
            /// The precomputed load outcome, captured from LoadSelfSignedCertificate.Invoke.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData> result;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal DelayCertificateLoadResult(global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData> p0)
                : base()
            {
                this.result = p0;
            }

            /// <summary>
            /// The Unit argument is only the Delay trigger. MakeAsync wraps a fresh
            /// ReturnCertificateLoadResult on every run, each one holding the same stored result.
            /// </summary>
            public override global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>> Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {
                return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>>((global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>>, global::Microsoft.FSharp.Control.AsyncReturn>)new global::zalbenor.iwtlc.ReturnCertificateLoadResult(this.result));
            }
        }

        /// <summary>
        /// Entry point of the configuration-file chain. Invoke only wraps ReadDefaultContents in
        /// Delay, so no file check and no read happens until the returned async is started, and
        /// each start repeats the whole chain.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ConfigFileOverwriteHandling : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>>
        {
            /// <summary>
            /// Service object passed unchanged to ReadDefaultContents and from there to
            /// ReadConfigContents, which gets the settings object from it.
            /// </summary>
            public jmess services;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ConfigFileOverwriteHandling(jmess p0)
                : base()
            {
                this.services = p0;
            }

            /// <summary>
            /// The Unit argument is ignored. Every call returns a new delayed async built around a
            /// ReadDefaultContents that shares this services reference.
            /// </summary>
            public override global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents> Invoke(global::Microsoft.FSharp.Core.Unit unitVar0)
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>((global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>>)new global::zalbenor.iwtlc.ReadDefaultContents(this.services));
            }
        }

        /// <summary>
        /// Wraps the text read from the default file in Some. It is passed to sbecs.orloc as the
        /// mapping for the read task's string result.
        /// </summary>
        [global::System.Serializable]
        internal sealed class SomeDefaultContents : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpOption<string>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal SomeDefaultContents()
                : base()
            {
            }

            /// <summary>
            /// Any string becomes Some, including an empty one, so an existing but empty default
            /// file still counts as present.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<string> Invoke(string Value)
            {
                return global::Microsoft.FSharp.Core.FSharpOption<string>.Some(Value);
            }

            /// <summary>
            /// Shared instance. The class has no fields.
            /// </summary>
            internal static readonly global::zalbenor.iwtlc.SomeDefaultContents Instance = new global::zalbenor.iwtlc.SomeDefaultContents();
        }

        /// <summary>
        /// Completes an async with the default-file option. It is built by DelayDefaultContents,
        /// which ReadDefaultContents uses when the default file does not exist, so in that path
        /// contents is None.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ReturnDefaultContents : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpOption<string>>, global::Microsoft.FSharp.Control.AsyncReturn>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpOption<string> contents;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ReturnDefaultContents(global::Microsoft.FSharp.Core.FSharpOption<string> p0)
                : base()
            {
                this.contents = p0;
            }

            /// <summary>
            /// Hands contents, which may be None, to the success continuation with no waiting.
            /// </summary>
            public override global::Microsoft.FSharp.Control.AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpOption<string>> ctxt)
            {
                return global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpOption<string>>.Success(ctxt, this.contents);
            }
        }

        /// <summary>
        /// Delay body used by ReadDefaultContents for a missing default file. When started, it
        /// yields the stored option through ReturnDefaultContents.
        /// </summary>
        [global::System.Serializable]
        internal sealed class DelayDefaultContents : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpOption<string>>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpOption<string> contents;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal DelayDefaultContents(global::Microsoft.FSharp.Core.FSharpOption<string> p0)
                : base()
            {
                this.contents = p0;
            }

            /// <summary>
            /// A new ReturnDefaultContents is built on every run, so the delayed async can be
            /// started more than once.
            /// </summary>
            public override global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpOption<string>> Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {
                return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<global::Microsoft.FSharp.Core.FSharpOption<string>>((global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpOption<string>>, global::Microsoft.FSharp.Control.AsyncReturn>)new global::zalbenor.iwtlc.ReturnDefaultContents(this.contents));
            }
        }

        /// <summary>
        /// Second step of the chain. It receives the default-file option from the first bind and
        /// decides whether to read the configuration file. It then binds that result into
        /// BuildConfigFileContents together with the default option.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ReadConfigContents : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<string>, global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>>
        {
            /// <summary>
            /// Same service object that ReadDefaultContents held. It is used here to fetch the
            /// settings that decide whether the configuration file is read.
            /// </summary>
            public jmess services;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ReadConfigContents(jmess p0)
                : base()
            {
                this.services = p0;
            }

            /// <summary>
            /// defaultContents is the output of the default-file step. It is Some with the text, or
            /// None when that file was absent.
            /// </summary>
            public override global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents> Invoke(global::Microsoft.FSharp.Core.FSharpOption<string> defaultContents)
            {
                global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpOption<string>> configContents;
                // The settings object is fetched through services.slnjp each time this step runs,
                // and its hqcmd options choose the branch below.
                zuqoy settings = this.services.slnjp<zuqoy>();
                ajjqv options = settings.hqcmd;
                // This default token can never be cancelled, and it is the token handed to the
                // file read below.
                global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken);
                global::Microsoft.FSharp.Core.FSharpOption<string> defaultValue;
                global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpOption<string>> configContentsBase;
                // When qjdkk is set, the configuration file is not read at all and its option is
                // None. Otherwise the whole file at dswow.csvmv is read and its text is wrapped in
                // Some.
                if (options.qjdkk)
                {
                    // The default of FSharpOption is null, which is how F# represents None at
                    // runtime.
                    defaultValue = default(global::Microsoft.FSharp.Core.FSharpOption<string>);
                    configContentsBase = global::Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<global::Microsoft.FSharp.Core.FSharpOption<string>>((global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpOption<string>>>)new global::zalbenor.iwtlc.DelayConfigContents(defaultValue));
                }
                else
                {
                    // ReadAllTextAsync starts the read as soon as this line runs, not when the
                    // bind below begins. orloc combines the running task with the Some mapping
                    // into the FSharpAsync that gets bound.
                    configContentsBase = sbecs.orloc<string, global::Microsoft.FSharp.Core.FSharpOption<string>>((global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpOption<string>>)global::zalbenor.iwtlc.SomeConfigContents.Instance, global::System.IO.File.ReadAllTextAsync(dswow.csvmv, cancellationToken));
                }
                configContents = configContentsBase;
                // The configuration option is awaited first. BuildConfigFileContents then receives
                // it together with the defaultContents captured from the previous step.
                return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>((global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>, global::Microsoft.FSharp.Control.AsyncReturn>)new global::zalbenor.iwtlc.BindConfigContents(configContents, new global::zalbenor.iwtlc.BuildConfigFileContents(defaultContents)));
            }
        }

        /// <summary>
        /// Completes an async with the configuration-file option. It is reached through
        /// DelayConfigContents when qjdkk is set, so in that path contents is None.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ReturnConfigContents : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpOption<string>>, global::Microsoft.FSharp.Control.AsyncReturn>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpOption<string> contents;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ReturnConfigContents(global::Microsoft.FSharp.Core.FSharpOption<string> p0)
                : base()
            {
                this.contents = p0;
            }

            /// <summary>
            /// Passes contents to the success continuation at once; this path does no file access.
            /// </summary>
            public override global::Microsoft.FSharp.Control.AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpOption<string>> ctxt)
            {
                return global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpOption<string>>.Success(ctxt, this.contents);
            }
        }

        /// <summary>
        /// Delay body for the skipped-read branch of ReadConfigContents. When started, it yields
        /// the stored option through ReturnConfigContents.
        /// </summary>
        [global::System.Serializable]
        internal sealed class DelayConfigContents : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpOption<string>>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpOption<string> contents;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal DelayConfigContents(global::Microsoft.FSharp.Core.FSharpOption<string> p0)
                : base()
            {
                this.contents = p0;
            }

            /// <summary>
            /// Builds a fresh ReturnConfigContents on each run, so every run of the delayed async
            /// returns the same stored option.
            /// </summary>
            public override global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpOption<string>> Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {
                return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<global::Microsoft.FSharp.Core.FSharpOption<string>>((global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpOption<string>>, global::Microsoft.FSharp.Control.AsyncReturn>)new global::zalbenor.iwtlc.ReturnConfigContents(this.contents));
            }
        }

        /// <summary>
        /// Wraps the configuration file's text in Some. It is the mapping given to sbecs.orloc for
        /// the configuration read.
        /// </summary>
        [global::System.Serializable]
        internal sealed class SomeConfigContents : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpOption<string>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal SomeConfigContents()
                : base()
            {
            }

            /// <summary>
            /// Empty text still becomes Some, so an empty configuration file is not treated as
            /// skipped.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<string> Invoke(string Value)
            {
                return global::Microsoft.FSharp.Core.FSharpOption<string>.Some(Value);
            }

            /// <summary>
            /// Shared instance. The class has no fields.
            /// </summary>
            internal static readonly global::zalbenor.iwtlc.SomeConfigContents Instance = new global::zalbenor.iwtlc.SomeConfigContents();
        }

        /// <summary>
        /// Final step of the chain. It pairs the configuration option from the bind with the
        /// default option captured at construction, plus the configuration path dswow.csvmv.
        /// </summary>
        [global::System.Serializable]
        internal sealed class BuildConfigFileContents : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<string>, global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>>
        {
            /// <summary>
            /// Default-file option carried over from ReadConfigContents, which got it from the
            /// first bind.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpOption<string> defaultContents;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal BuildConfigFileContents(global::Microsoft.FSharp.Core.FSharpOption<string> p0)
                : base()
            {
                this.defaultContents = p0;
            }

            /// <summary>
            /// configContents is the awaited result of the configuration branch: Some with the file
            /// text, or None when qjdkk skipped the read.
            /// </summary>
            public override global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents> Invoke(global::Microsoft.FSharp.Core.FSharpOption<string> configContents)
            {
                // The arguments go in this order: configuration option, default option, path. Both
                // options have the same type, so swapping them would still compile. For example,
                // with qjdkk set and a default file present, this receives (None, Some text,
                // dswow.csvmv).
                global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents configFileContents = new global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents(configContents, this.defaultContents, dswow.csvmv);
                // The value is built before the async exists, so ReturnConfigFileContents only
                // hands it to the continuation.
                return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>((global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>, global::Microsoft.FSharp.Control.AsyncReturn>)new global::zalbenor.iwtlc.ReturnConfigFileContents(configFileContents));
            }
        }

        /// <summary>
        /// Completes an async with the finished ConfigFileContents. It is the last object the
        /// configuration chain creates.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ReturnConfigFileContents : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>, global::Microsoft.FSharp.Control.AsyncReturn>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents contents;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ReturnConfigFileContents(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents p0)
                : base()
            {
                this.contents = p0;
            }

            /// <summary>
            /// Ends the chain by calling the success continuation with the ConfigFileContents built
            /// in BuildConfigFileContents.
            /// </summary>
            public override global::Microsoft.FSharp.Control.AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents> ctxt)
            {
                return global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>.Success(ctxt, this.contents);
            }
        }

        /// <summary>
        /// Runs configContents and passes its option to continuation. Through AsyncPrimitives.Bind,
        /// an exception or a cancellation from the read goes to ctxt instead of reaching
        /// continuation.
        /// </summary>
        [global::System.Serializable]
        internal sealed class BindConfigContents : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>, global::Microsoft.FSharp.Control.AsyncReturn>
        {
            /// <summary>
            /// Async for the configuration file's option: either the mapped read or the delayed
            /// None.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpOption<string>> configContents;

            /// <summary>
            /// In ReadConfigContents this is a BuildConfigFileContents that already holds the
            /// default option.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<string>, global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>> continuation;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal BindConfigContents(global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpOption<string>> p0, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<string>, global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>> p1)
                : base()
            {
                this.configContents = p0;
                this.continuation = p1;
            }

            /// <summary>
            /// The result type is ConfigFileContents while the awaited type is
            /// FSharpOption&lt;string&gt;. Bind links the two through continuation.
            /// </summary>
            public override global::Microsoft.FSharp.Control.AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents> ctxt)
            {
                return global::Microsoft.FSharp.Control.AsyncPrimitives.Bind<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents, global::Microsoft.FSharp.Core.FSharpOption<string>>(ctxt, this.configContents, this.continuation);
            }
        }

        /// <summary>
        /// Runs the default-file async and feeds its option to continuation, which in
        /// ReadDefaultContents is a ReadConfigContents. This ordering makes the default file get
        /// handled before the configuration file.
        /// </summary>
        [global::System.Serializable]
        internal sealed class BindDefaultContents : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>, global::Microsoft.FSharp.Control.AsyncReturn>
        {
            /// <summary>
            /// Async for the default file's option: either the mapped read or the delayed None.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpOption<string>> defaultContents;

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<string>, global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>> continuation;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal BindDefaultContents(global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpOption<string>> p0, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<string>, global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>> p1)
                : base()
            {
                this.defaultContents = p0;
                this.continuation = p1;
            }

            /// <summary>
            /// A failed default-file read reaches ctxt through Bind, so ReadConfigContents does not
            /// run and the configuration file is not read.
            /// </summary>
            public override global::Microsoft.FSharp.Control.AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents> ctxt)
            {
                return global::Microsoft.FSharp.Control.AsyncPrimitives.Bind<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents, global::Microsoft.FSharp.Core.FSharpOption<string>>(ctxt, this.defaultContents, this.continuation);
            }
        }

        /// <summary>
        /// First real step of the chain. It looks for the default file at dswow.hxznr and then
        /// hands the resulting option to ReadConfigContents through BindDefaultContents.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ReadDefaultContents : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>>
        {
            /// <summary>
            /// Service object forwarded to the ReadConfigContents this step creates. This step does
            /// not use it itself.
            /// </summary>
            public jmess services;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ReadDefaultContents(jmess p0)
                : base()
            {
                this.services = p0;
            }

            public override global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents> Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
            {
                global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpOption<string>> defaultContents;
                global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken);
                global::Microsoft.FSharp.Core.FSharpOption<string> defaultValue;
                // Existence is checked before reading, so a missing default file gives None
                // instead of a read exception.
                if (global::System.IO.File.Exists(dswow.hxznr))
                {
                    // The read starts right away, within this Invoke. Like the configuration read,
                    // it gets a token that cannot be cancelled.
                    defaultContents = sbecs.orloc<string, global::Microsoft.FSharp.Core.FSharpOption<string>>((global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpOption<string>>)global::zalbenor.iwtlc.SomeDefaultContents.Instance, global::System.IO.File.ReadAllTextAsync(dswow.hxznr, cancellationToken));
                }
                else
                {
                    // No default file, so the option is None, and Delay below wraps it so both
                    // branches have the same async type.
                    defaultValue = default(global::Microsoft.FSharp.Core.FSharpOption<string>);
                    defaultContents = global::Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<global::Microsoft.FSharp.Core.FSharpOption<string>>((global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpOption<string>>>)new global::zalbenor.iwtlc.DelayDefaultContents(defaultValue));
                }
                // BindDefaultContents waits for the default option and then calls
                // ReadConfigContents with it. The services reference goes along so the next step
                // can fetch settings.
                return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>((global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>, global::Microsoft.FSharp.Control.AsyncReturn>)new global::zalbenor.iwtlc.BindDefaultContents(defaultContents, new global::zalbenor.iwtlc.ReadConfigContents(this.services)));
            }
        }

        /// <summary>
        /// Stateless mapping from a parsed YAML server configuration to the FTP settings model,
        /// done through nhmwq.iqcau.ojudm. Callers use the shared Instance.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ToFtpSettings : global::Microsoft.FSharp.Core.FSharpFunc<global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ToFtpSettings()
                : base()
            {
            }

            /// <summary>
            /// Forwards yaml unchanged; any null handling or validation is left to ojudm.
            /// </summary>
            public override global::Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel Invoke(global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
            {
                return nhmwq.iqcau.ojudm(yaml);
            }

            internal static readonly global::zalbenor.iwtlc.ToFtpSettings Instance = new global::zalbenor.iwtlc.ToFtpSettings();
        }

        /// <summary>
        /// Stateless mapping from a parsed YAML server configuration to the IP filter model, done
        /// through nhmwq.iqcau.upwhy. Callers use the shared Instance.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ToIPFilter : global::Microsoft.FSharp.Core.FSharpFunc<global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ToIPFilter()
                : base()
            {
            }

            /// <summary>
            /// Forwards yaml unchanged; the conversion rules are entirely in upwhy.
            /// </summary>
            public override global::Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel Invoke(global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
            {
                return nhmwq.iqcau.upwhy(yaml);
            }

            internal static readonly global::zalbenor.iwtlc.ToIPFilter Instance = new global::zalbenor.iwtlc.ToIPFilter();
        }

        /// <summary>
        /// Stateless mapping from a parsed YAML server configuration to the SSH endpoint model,
        /// done through nhmwq.iqcau.burvf. Callers use the shared Instance.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ToSshEndpointConfiguration : global::Microsoft.FSharp.Core.FSharpFunc<global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ToSshEndpointConfiguration()
                : base()
            {
            }

            /// <summary>
            /// Forwards yaml unchanged; the conversion rules are entirely in burvf.
            /// </summary>
            public override global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel Invoke(global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
            {
                return nhmwq.iqcau.burvf(yaml);
            }

            internal static readonly global::zalbenor.iwtlc.ToSshEndpointConfiguration Instance = new global::zalbenor.iwtlc.ToSshEndpointConfiguration();
        }

        [global::System.Serializable]
        internal sealed partial class bxzww : global::Microsoft.FSharp.Core.FSharpFunc<global::Rebex.DorviFen.Shared.LogType, global::Microsoft.FSharp.Control.FSharpAsync<global::Rebex.DorviFen.WA.Shared.LogOverview>>
        {
            /// <summary>
            /// Service object captured by this function from LogType to an async LogOverview. The
            /// constructor stores it and sets nothing else.
            /// </summary>
            public jmess gpyhi;

            [global::System.Diagnostics.DebuggerNonUserCode]
            internal bxzww(jmess p0)
                : base()
            {
                this.gpyhi = p0;
            }
        }
    }
}
