using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Panasonic.Toughpad.Android.Api.Smartcard {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.panasonic.toughpad.android.api.smartcard']/interface[@name='SmartCardReader']"
	[Register ("com/panasonic/toughpad/android/api/smartcard/SmartCardReader", "", "")]
	public interface ISmartCardReader : IJavaObject, IDisposable, IJavaPeerable {
		bool IsCardPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api.smartcard']/interface[@name='SmartCardReader']/method[@name='isCardPresent' and count(parameter)=0]"
			[Register ("isCardPresent", "()Z", "")] get;
		}

		bool IsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api.smartcard']/interface[@name='SmartCardReader']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api.smartcard']/interface[@name='SmartCardReader']/method[@name='beginExclusive']"
		[Register ("beginExclusive", "()V", "")]
		void BeginExclusive ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api.smartcard']/interface[@name='SmartCardReader']/method[@name='connect']"
		[Register ("connect", "(Ljava/lang/String;)[B", "")]
		byte[] Connect (string protocol);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api.smartcard']/interface[@name='SmartCardReader']/method[@name='disable']"
		[Register ("disable", "()V", "")]
		void Disable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api.smartcard']/interface[@name='SmartCardReader']/method[@name='disconnect']"
		[Register ("disconnect", "(Z)V", "")]
		void Disconnect (bool reset);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api.smartcard']/interface[@name='SmartCardReader']/method[@name='enable']"
		[Register ("enable", "()V", "")]
		void Enable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api.smartcard']/interface[@name='SmartCardReader']/method[@name='endExclusive']"
		[Register ("endExclusive", "()V", "")]
		void EndExclusive ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.panasonic.toughpad.android.api.smartcard']/interface[@name='SmartCardReader']/method[@name='transmit']"
		[Register ("transmit", "([B)[B", "")]
		byte[] Transmit (byte[] apdu);
	}
}
