using System;
using Android.Runtime;
using Java.Interop;

namespace Com.MivoDex.Readerdk.Deviceconnect {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mivoDex.readerdk.deviceconnect']/interface[@name='IDeviceConnect']"
	[Register ("com/mivoDex/readerdk/deviceconnect/IDeviceConnect", "", "")]
	public interface IDeviceConnect : IJavaObject, IDisposable, IJavaPeerable {
	}
}
