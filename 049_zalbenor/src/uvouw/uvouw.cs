/*
 * Wraps .NET tasks as F# async workflows and sets default values for server configuration
 * sections. `AsyncTaskHelpers` holds the closure classes that build a mapped async. When `MapTask`
 * is invoked with unit, it awaits its task through `AwaitTask` and binds the result, via
 * `BindAsync`, to `ProjectToAsync`. `ProjectToAsync` applies the projection and hands the value to
 * `ReturnValue`, which completes the activation at once. `ConfigurationDefaults` fills its static
 * readonly fields once in its static constructor, building the section models from timeouts,
 * limits and texts read from `alndm` and `atqos` members.
 */
using System;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Shared;

namespace uvouw
{
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class AsyncTaskHelpers
  {
    /// <summary>
    /// Async body that finishes immediately with the value captured at construction, so a plain
    /// value can be returned where an `FSharpAsync` is expected.
    /// </summary>
    [global::System.Serializable]
    internal sealed class ReturnValue<T0>
      : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<T0>, global::Microsoft.FSharp.Control.AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public T0 value;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ReturnValue(T0 @value)
      {
        this.value = @value;
      }
      /// <summary>
      /// Hands the stored value to the success continuation of `ctxt`; nothing is awaited and no
      /// other continuation is used.
      /// </summary>
      public override global::Microsoft.FSharp.Control.AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<T0> ctxt)
      {
        return global::Microsoft.FSharp.Control.AsyncActivation<T0>.Success(ctxt, this.value);
      }
    }
    /// <summary>
    /// Adapts a plain function from `T0` to `T1` into a function returning `FSharpAsync&lt;T1&gt;`,
    /// which is the shape `AsyncPrimitives.Bind` needs for its continuation.
    /// </summary>
    [global::System.Serializable]
    internal sealed class ProjectToAsync<T0, T1>
      : global::Microsoft.FSharp.Core.FSharpFunc<T0, global::Microsoft.FSharp.Control.FSharpAsync<T1>>
    {
      public global::Microsoft.FSharp.Core.FSharpFunc<T0, T1> project;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ProjectToAsync(global::Microsoft.FSharp.Core.FSharpFunc<T0, T1> @project)
      {
        this.project = @project;
      }
      public override global::Microsoft.FSharp.Control.FSharpAsync<T1> Invoke(T0 value)
      {
        T1 result;
        // The projection runs synchronously inside `Invoke`, only after the source async has
        // produced `value`; an exception thrown by `project` is raised from this call.
        result = this.project.Invoke(value);
        // The result is already computed here, so the returned async only delivers it through
        // `ReturnValue`.
        return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<T1>(new uvouw.AsyncTaskHelpers.ReturnValue<T1>(result));
      }
    }
    /// <summary>
    /// Async body that runs `source` and feeds its result to `binder`; the async returned by
    /// `binder` then completes the caller's activation `ctxt`.
    /// </summary>
    [global::System.Serializable]
    internal sealed class BindAsync<T0, T1>
      : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<T1>, global::Microsoft.FSharp.Control.AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Control.FSharpAsync<T0> source;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<T0, global::Microsoft.FSharp.Control.FSharpAsync<T1>> binder;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal BindAsync(global::Microsoft.FSharp.Control.FSharpAsync<T0> source, global::Microsoft.FSharp.Core.FSharpFunc<T0, global::Microsoft.FSharp.Control.FSharpAsync<T1>> binder)
      {
        this.source = source;
        this.binder = binder;
      }
      public override global::Microsoft.FSharp.Control.AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<T1> ctxt)
      {
        // The type arguments are given as result type `T1` first and source type `T0` second, the
        // reverse of this class's own parameter order.
        return global::Microsoft.FSharp.Control.AsyncPrimitives.Bind<T1, T0>(ctxt, this.source, this.binder);
      }
    }
    /// <summary>
    /// Delayed body of a map over a task's result: no async is built until it is invoked with unit,
    /// so the task is only awaited through the value that call returns.
    /// </summary>
    [global::System.Serializable]
    internal sealed class MapTask<T0, T1>
      : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<T1>>
    {
      public global::Microsoft.FSharp.Core.FSharpFunc<T0, T1> project;
      public global::System.Threading.Tasks.Task<T0> task;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal MapTask(global::Microsoft.FSharp.Core.FSharpFunc<T0, T1> project, global::System.Threading.Tasks.Task<T0> task)
      {
        this.project = project;
        this.task = task;
      }
      public override global::Microsoft.FSharp.Control.FSharpAsync<T1> Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
      {
        global::Microsoft.FSharp.Control.FSharpAsync<T0> source;
        // `AwaitTask` turns the task into an async, so a faulted or cancelled task surfaces
        // through the async's error path and `project` is not called.
        source = global::Microsoft.FSharp.Control.FSharpAsync.AwaitTask<T0>(this.task);
        global::Microsoft.FSharp.Core.FSharpFunc<T0, global::Microsoft.FSharp.Control.FSharpAsync<T1>> binder;
        binder = new uvouw.AsyncTaskHelpers.ProjectToAsync<T0, T1>(this.project);
        // Each call to `Invoke` builds a new bind chain over the same stored task, so invoking
        // twice yields two asyncs that both wait on one task.
        return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<T1>(new uvouw.AsyncTaskHelpers.BindAsync<T0, T1>(source, binder));
      }
    }
  }
  /// <summary>
  /// Process-wide defaults for the server configuration models, shared through static readonly
  /// fields that are set once.
  /// </summary>
  internal static class ConfigurationDefaults
  {
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ServerConfiguration.SshSectionModel DefaultSshSection;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly TimeSpan DefaultRateLimiting;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly TimeSpan DefaultConnectionTimeout;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly TimeSpan DefaultShellKeepAlive;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly TimeSpan DefaultTransferTimeout;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ServerConfiguration.AccountLockoutPolicyModel DefaultAccountLockoutPolicy;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ServerConfiguration.LogSectionModel DefaultLogSection;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly int? DefaultLimit;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly int? DefaultLogFileLimit;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ServerConfiguration.SshShellSectionModel DefaultShellSection;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpOption<bool> DefaultOptionalFlag;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpOption<string> DefaultOptionalText;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly string DefaultText;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpOption<string> DefaultSecondOptionalText;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly string DefaultSecondText;
    /// <summary>
    /// Order matters here: `DefaultConnectionTimeout` and `DefaultTransferTimeout` must be assigned
    /// before `DefaultSshSection` is built, because that model takes both of them converted to
    /// seconds.
    /// </summary>
    static ConfigurationDefaults()
    {
      DefaultRateLimiting = alndm.yhcwx;
      DefaultConnectionTimeout = atqos.ewfyn.jtnpx;
      int connectionTimeoutSeconds;
      // The cast truncates toward zero, so a timeout of 90.7 seconds becomes 90, and one below a
      // second becomes 0.
      connectionTimeoutSeconds = (int)DefaultConnectionTimeout.TotalSeconds;
      DefaultShellKeepAlive = alndm.ybryz;
      DefaultTransferTimeout = atqos.ewfyn.sndsr;
      // Every optional part of the SSH section is left `None`. The two timeouts go in as whole
      // seconds, and the long constant `1073741824` equals 2 to the power of 30.
      ConfigurationDefaults.DefaultSshSection = new ServerConfiguration.SshSectionModel(FSharpOption<string>.None, FSharpOption<int>.None, connectionTimeoutSeconds, FSharpOption<string>.None, FSharpOption<int>.None, FSharpOption<string>.None, (int)ConfigurationDefaults.DefaultTransferTimeout.TotalSeconds, FSharpOption<long>.None, (long)1073741824, FSharpOption<string>.None, FSharpOption<string>.None, FSharpOption<string>.None, FSharpOption<string>.None);
      ConfigurationDefaults.DefaultAccountLockoutPolicy = new ServerConfiguration.AccountLockoutPolicyModel(FSharpOption<TimeSpan>.None, alndm.vhkin, FSharpOption<string>.None, FSharpOption<TimeSpan>.None, alndm.rglzq, FSharpOption<string>.None, FSharpOption<int>.None, alndm.fuews, FSharpOption<string>.None);
      // `DefaultLimit` stays nullable and, unlike `DefaultLogFileLimit`, is not fed into any
      // section model built here.
      ConfigurationDefaults.DefaultLimit = alndm.codqj;
      ConfigurationDefaults.DefaultLogFileLimit = atqos.zarai.kmhzo;
      // `GetValueOrDefault(0)` makes the log section's limit 0 when `DefaultLogFileLimit` has no
      // value; every other log setting stays `None`.
      ConfigurationDefaults.DefaultLogSection = new ServerConfiguration.LogSectionModel(FSharpOption<string>.None, FSharpOption<ServerConfiguration.LogEventLevel>.None, FSharpOption<int>.None, ConfigurationDefaults.DefaultLogFileLimit.GetValueOrDefault(0), FSharpOption<string>.None);
      // These optional defaults are `None`, meaning unset. The two plain-string defaults below are
      // instead taken directly from `alndm`.
      ConfigurationDefaults.DefaultOptionalFlag = FSharpOption<bool>.None;
      ConfigurationDefaults.DefaultOptionalText = FSharpOption<string>.None;
      ConfigurationDefaults.DefaultText = alndm.bggdg;
      ConfigurationDefaults.DefaultSecondOptionalText = FSharpOption<string>.None;
      ConfigurationDefaults.DefaultSecondText = alndm.ppnlf;
      // The shell section leaves its first shell-type option `None`. Its second argument converts
      // the terminal's `ShellType.Default` through `atqos.vziis.zgfip`, the fourth argument is
      // fixed to `false`, and the rest come from `atqos.wnyvv` members.
      ConfigurationDefaults.DefaultShellSection = new ServerConfiguration.SshShellSectionModel(FSharpOption<global::Rebex.DorviFen.WA.Shared.ShellType>.None, atqos.vziis.zgfip(global::Rebex.SftpServer.Terminal.ShellType.Default), atqos.wnyvv.vikps, false, atqos.wnyvv.mgrkl, atqos.wnyvv.dccoq, atqos.wnyvv.efngb, atqos.wnyvv.jgmhp);
    }
  }
}
