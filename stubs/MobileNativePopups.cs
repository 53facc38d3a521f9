// Stand-in for the TheNextFlow native popups plug-in, which can't be had here: the alert prints to standard output, and the
// player presses its button at once.
using System;

namespace TheNextFlow.UnityPlugins
{
	public static class MobileNativePopups
	{
		public static void OpenAlertDialog(string title, string message, string button, Action onButton)
		{
			Console.WriteLine(title + ": " + message + " [" + button + "]");
			onButton?.Invoke();
		}
	}
}
