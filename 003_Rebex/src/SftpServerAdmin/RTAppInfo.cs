/*
 * Keeps the latest configuration content as JSON text with comments removed, updated each time a
 * watched config file reports new content. CreateAsync starts one watcher per configured path in
 * parallel, then the constructor subscribes OnFileContent to each watcher. Json reads "null" until
 * content arrives.
 */
using System.Diagnostics;
using System.Text;
using Newtonsoft.Json;

namespace SftpServerAdmin;

public class RtAppInfo : IDisposable {
	public const string EmptyJson = "{}";

	private ConfigFileWatcher[]? watchers;

	private IDisposable[]? subscriptions;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string jsonValue = "null";

	private RtAppInfo(ConfigFileWatcher[] fileWatchers) {
		watchers = fileWatchers ?? throw new ArgumentNullException(nameof(fileWatchers));
		subscriptions = ListExtensions.MapToArray<ConfigFileWatcher, IDisposable>(fileWatchers, SubscribeTo);
	}

	public static async Task<RtAppInfo> CreateAsync() {
		var watcherTasks = ListExtensions.MapToArray<string, Task<ConfigFileWatcher>>(
		    AppPaths.ConfigFiles, path => ConfigFileWatcher.CreateAsync(path, default));
		await Task.WhenAll(watcherTasks).ConfigureAwait(false);
		// Reading r.Result cannot block here because WhenAll has already completed every task.
		return new RtAppInfo(ListExtensions.MapToArray<Task<ConfigFileWatcher>, ConfigFileWatcher>(watcherTasks, r => r.Result));
	}

	public string Json {
		get => jsonValue;
		private set => jsonValue = value;
	}

	public void Dispose() {
		// Subscriptions are released before their watchers are disposed.
		Disposables.DisposeAll(ref subscriptions);
		Disposables.DisposeAll(ref watchers);
	}

	private void OnFileContent(byte[]? content) {
		// Null content keeps the previous Json unless none of the candidate files exists on disk.
		if (content == null) {
			if (AppPaths.ConfigFileCandidates.All(path => !File.Exists(path))) {
				Json = "null";
			}

			return;
		}

		// With more than one candidate present, only an error is logged and the content is still
		// used.
		if (AppPaths.ConfigFileCandidates.Count(File.Exists) > 1) {
			Serilog.Log.Error("when multiple files configured, reading files is not supported");
		}

		string json = Encoding.UTF8.GetString(content);

		try {
			Json = StripComments(json);
		} catch (Exception ex) {
			Serilog.Log.Error(
			    "RTApp.ReadFromBuffer unexpected {ExceptionType}: {ExceptionMessage}, multi-line=off",
			    ex.GetType().FullName, ex.Message);

			Json = "null";
		}
	}

	private static string StripComments(string json) {
		using var stringReader = new StringReader(json);
		using var jsonReader = new JsonTextReader(stringReader);
		using var stringWriter = new StringWriter();

		using (Newtonsoft.Json.JsonWriter jsonWriter = new CommentlessJsonWriter(stringWriter)) {
			jsonWriter.WriteToken(jsonReader);
			return stringWriter.ToString();
		}
	}

	private IDisposable SubscribeTo(ConfigFileWatcher watcher) =>
	    watcher.Subscribe(OnFileContent);

	private class CommentlessJsonWriter : JsonTextWriter {
		public CommentlessJsonWriter(TextWriter writer) : base(writer) {}

		public override void WriteComment(string? text) {}

		public override Task WriteCommentAsync(string? text,
		    CancellationToken cancellationToken = new CancellationToken()) =>
		    Task.CompletedTask;
	}
}
