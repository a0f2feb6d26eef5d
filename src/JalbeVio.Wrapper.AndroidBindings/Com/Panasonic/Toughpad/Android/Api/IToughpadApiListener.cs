using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Panasonic.Toughpad.Android.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.panasonic.toughpad.android.api']/interface[@name='ToughpadApiListener']"
	[Register ("com/panasonic/toughpad/android/api/ToughpadApiListener", "", "")]
	public interface IToughpadApiListener : IJavaObject, IDisposable, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api']/interface[@name='ToughpadApiListener']/method[@name='onApiConnected' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onApiConnected", "(I)V", "")]
		void OnApiConnected (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api']/interface[@name='ToughpadApiListener']/method[@name='onApiDisconnected' and count(parameter)=0]"
		[Register ("onApiDisconnected", "()V", "")]
		void OnApiDisconnected ();
	}
}
