using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Panasonic.Toughpad.Android.Contract {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.panasonic.toughpad.android.contract']/interface[@name='IPortPowerManager']"
	[Register ("com/panasonic/toughpad/android/contract/IPortPowerManager", "", "")]
	public interface IPortPowerManager : global::Android.OS.IInterface, IJavaObject, IDisposable, IJavaPeerable {
	}
}
