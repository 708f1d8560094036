// Stand-in for the native popups plug-in (TheNextFlow.UnityPlugins): a dialog is recorded as open,
// and Press, the host's side only, is the player pressing one of its buttons.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TheNextFlow.UnityPlugins {
	public static class MobileNativePopups {
		public static string dialog;
		static Dictionary<string, Action> buttons = new Dictionary<string, Action> ();

		public static void OpenAlertDialog (string title, string message, string ok, Action onOk) {
			Open (title, message, new Dictionary<string, Action> { { ok, onOk } });
		}

		public static void OpenAlertDialog (string title, string message, string yes, string no, Action onYes, Action onNo) {
			Open (title, message, new Dictionary<string, Action> { { yes, onYes }, { no, onNo } });
		}

		static void Open (string title, string message, Dictionary<string, Action> labels) {
			dialog = title;
			buttons = labels;
			Engine.Record ("dialog " + title + " " + message + " [" + string.Join ("/", labels.Keys) + "]");
		}

		// Closes the open dialog and runs the action of its button with this label.
		public static void Press (string label) {
			if (dialog == null || !buttons.ContainsKey (label))
				return;
			dialog = null;
			buttons [label] ();
		}
	}
}
