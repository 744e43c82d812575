/*
 * Chooses, once per closed type T, which completion strategy PreventInliningTaskCompletionSource
 * uses; the generic class's static constructor reads the flag the non-generic base computes once.
 * As shown, isTaskInliningBugFreePlatform returns false, so SelectedStrategy is always
 * OldPlatformPreventInliningStrategy<T>.Default.
 */
namespace Rebex.Tasks
{
	internal class PreventInliningStrategySelector
	{
		public static bool IsTaskInliningBugFreePlatform { get; private set; }

		static PreventInliningStrategySelector()
		{
			IsTaskInliningBugFreePlatform = isTaskInliningBugFreePlatform();
		}

		private static bool isTaskInliningBugFreePlatform()
		{
			return false;
		}
	}

	internal class PreventInliningStrategySelector<T> : PreventInliningStrategySelector
	{
		public static IPreventInliningStrategy<T> SelectedStrategy { get; private set; }

		static PreventInliningStrategySelector()
		{
			SelectedStrategy = IsTaskInliningBugFreePlatform
				? NewPlatformPreventInliningStrategy<T>.Default
				: OldPlatformPreventInliningStrategy<T>.Default;
		}
	}
}
