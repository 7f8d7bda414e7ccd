/*
 * Declares two dialog modes and an event-system handler interface with two parameterless methods.
 */
using UnityEngine;

namespace NativeDialogModes
{
	public enum eModes
	{
		WEBVIEW_DIALOG_MODE,
		FAST_APP_SWITCH_SHARE_DIALOG
	};
}

public interface CustomEventEnterface : UnityEngine.EventSystems.IEventSystemHandler
{ 
	void Function1 (); 
	void Function2 ();          
}
