// Stand-ins for the packages the scripts in src/ use: Unity Ads (UnityEngine.Advertisements),
// Standard Assets' CrossPlatformInput, the TAK_CameraController camera script, and placeholders
// for UnityEngine.SceneManagement and UnityEngine.Purchasing, which src/ names only in `using` lines.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback { get; set; }
	}

	// The ad network holds no video unless the host says what the viewer will do with the next one.
	public static class Advertisement {
		static ShowResult? next_video;

		public static void SetNextVideo (ShowResult? outcome) { next_video = outcome; }

		public static bool IsReady (string placementId) { return next_video != null; }

		// The viewer's outcome reaches resultCallback on a later frame, never inside Show.
		public static void Show (string placementId, ShowOptions options) {
			if (next_video == null) {
				return;
			}
			ShowResult outcome = next_video.Value;
			next_video = null;
			Host.next_frame.Add (() => options.resultCallback?.Invoke (outcome));
		}
	}
}

namespace UnityStandardAssets.CrossPlatformInput {

	public static class CrossPlatformInputManager {
		static Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static void SetAxis (string name, float value) { axes[name] = value; }

		public static float GetAxisRaw (string name) { return axes.TryGetValue (name, out float value) ? value : 0f; }
	}

	// The on-screen stick; a host sets its axes with CrossPlatformInputManager.SetAxis.
	public class Joystick : MonoBehaviour {
	}
}

namespace TAK_CameraController {

	// The battle camera's script; camera_mode 2 is the normal view.
	public class CameraControl : MonoBehaviour {
		public int camera_mode;
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
	}
}

namespace UnityEngine.Purchasing {

	public static class UnityPurchasing {
	}
}
