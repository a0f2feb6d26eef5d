using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Panasonic.Toughpad.Android.Contract {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='ICradle']"
	[Register ("com/panasonic/toughpad/android/contract/ICradle", "", "")]
	public interface ICradle : global::Android.OS.IInterface, IJavaObject, IDisposable, IJavaPeerable {
	}
}
