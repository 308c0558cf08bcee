internal partial class Module1 {
	internal static unsafe void SetStatusText(std.ArgBase* message) {
		fe.MainForm mainForm = Core.EventListener.Instance.GetMainForm();
		// The message pointer is converted through pcp into a string, and Refresh repaints the
		// form at once so the new text shows straight away.
		mainForm.toolStripStatusLabel1.Text = new string(pcp(message));
		mainForm.Refresh();
	}

	internal static string GetResourceString(string key) {
		// A new resource manager is built on each call; a missing key yields null.
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fe.MainForm));
		return resources.GetString(key);
	}

	internal static bool MatchMenuText(string keyword, string menu_text) {
		// For example, keyword "Save" checks "toolStripButton_Save.Text" before
		// "toolStripMenuItem_Save.Text".
		if (GetResourceString("toolStripButton_" + keyword + ".Text") == menu_text) {
			return true;
		}
		return GetResourceString("toolStripMenuItem_" + keyword + ".Text") == menu_text;
	}

	internal static void MarkTaskUnsaved(fe.TaskForm task) {
		string title = task.Text;
		// The asterisk is added only once, so CallbackEdit fires only on the first unsaved change.
		if (title.IndexOf("*") < 0) {
			task.Text = title + "*";
			feh.EventManager.Instance.CallbackEdit();
		}
	}

	internal static void ClearTaskUnsaved(fe.TaskForm task) {
		string title = task.Text;
		int index = title.IndexOf("*");
		if (index >= 0) {
			// Everything from the first asterisk onward is cut off.
			task.Text = title.Substring(0, index);
			feh.EventManager.Instance.CallbackResetEdit();
		}
	}
}
