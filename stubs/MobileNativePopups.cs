// Stand-in for the native dialog plug-in, not the plug-in: there is no phone screen, so the dialog is
// printed and its one button is pressed at once.
using System;
using UnityEngine;

namespace TheNextFlow.UnityPlugins
{
	public static class MobileNativePopups
	{
		public static void OpenAlertDialog(string title, string message, string button, Action onPress)
		{
			Engine.Print("dialog \"" + title + "\": " + message + " [" + button + "]");
			onPress();
		}
	}
}
