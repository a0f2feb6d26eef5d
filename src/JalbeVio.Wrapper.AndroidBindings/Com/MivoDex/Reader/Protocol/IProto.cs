using System;
using Android.Runtime;
using Java.Interop;

namespace Com.MivoDex.Reader.Protocol {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mivoDex.reader.protocol']/interface[@name='IProto']"
	[Register ("com/mivoDex/reader/protocol/IProto", "", "")]
	public interface IProto : IJavaObject, IDisposable, IJavaPeerable {
	}
}
