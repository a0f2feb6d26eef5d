using System;
using Android.Runtime;
using Java.Interop;

namespace BE.Bridavan.Zseidlib.Reader {
	// Metadata.xml XPath interface reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/interface[@name='ReaderDelegate']"
	[Register ("be/bridavan/zseidlib/reader/ReaderDelegate", "", "BE.Bridavan.Zseidlib.Reader.IReaderDelegateInvoker")]
	public interface IReaderDelegate : IJavaObject, IDisposable, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/interface[@name='ReaderDelegate']/method[@name='didConnectReader' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("didConnectReader", "(Ljava/lang/String;)V", "GetDidConnectReader_Ljava_lang_String_Handler:BE.Bridavan.Zseidlib.Reader.IReaderDelegateInvoker, JalbeVio.Wrapper.AndroidBindings")]
		void DidConnectReader (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/interface[@name='ReaderDelegate']/method[@name='didDisconnectReader' and count(parameter)=0]"
		[Register ("didDisconnectReader", "()V", "GetDidDisconnectReaderHandler:BE.Bridavan.Zseidlib.Reader.IReaderDelegateInvoker, JalbeVio.Wrapper.AndroidBindings")]
		void DidDisconnectReader ();

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/interface[@name='ReaderDelegate']/method[@name='didInsertCard' and count(parameter)=0]"
		[Register ("didInsertCard", "()V", "GetDidInsertCardHandler:BE.Bridavan.Zseidlib.Reader.IReaderDelegateInvoker, JalbeVio.Wrapper.AndroidBindings")]
		void DidInsertCard ();

		// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.reader']/interface[@name='ReaderDelegate']/method[@name='didRemoveCard' and count(parameter)=0]"
		[Register ("didRemoveCard", "()V", "GetDidRemoveCardHandler:BE.Bridavan.Zseidlib.Reader.IReaderDelegateInvoker, JalbeVio.Wrapper.AndroidBindings")]
		void DidRemoveCard ();
	}
}
