using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Panasonic.Toughpad.Android.Contract {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='ISmartCardReader']"
	[Register ("com/panasonic/toughpad/android/contract/ISmartCardReader", "", "")]
	public interface ISmartCardReader : global::Android.OS.IInterface, IJavaObject, IDisposable, IJavaPeerable {
	}
}
