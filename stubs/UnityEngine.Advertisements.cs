// Stand-in for Unity Ads that src/ calls; not the real service. A video is always ready, and
// showing one reports outcome at once: Finished, unless a test sets another.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static ShowResult outcome = ShowResult.Finished;
		public static bool IsReady() => true;
		public static void Show(string placementId, ShowOptions options) => options.resultCallback(outcome);
	}
}
