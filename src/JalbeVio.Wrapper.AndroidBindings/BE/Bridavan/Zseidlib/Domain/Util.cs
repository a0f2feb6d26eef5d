/*
 * Wraps a Java helper class so C# can call its static methods: conversion between hex strings and
 * byte arrays, building an X509Certificate from bytes, and UTF-8 encoding and decoding. Each
 * helper turns its managed arguments into JNI references and calls the Java static method through
 * _members by a "name.signature" key. It then converts the result back and frees the argument
 * references in a finally block. Byte-array arguments are copied to Java, then copied back over
 * the caller's array after the call. The public constructor creates a Java instance, though every
 * helper is static.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BE.Bridavan.Zseidlib.Domain;

// No Java callable wrapper is generated because the Java class already exists. Unlike ReturnCode,
// this class is not sealed and has a protected constructor.
[global::Android.Runtime.Register("be/bridavan/zseidlib/domain/Util", DoNotGenerateAcw = true)]
#nullable disable
public class Util : global::Java.Lang.Object
{
	/// <summary>
	/// new hides the class_ref inherited from Java.Lang.Object, so this returns the handle of this
	/// Java class rather than that of java/lang/Object.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get {
			// ThresholdClass and ThresholdType follow the same pattern as in ReturnCode. Here a
			// managed subclass can make an instance's type differ from ThresholdType.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Wraps an existing Java reference. It is protected so that subclasses can pass on references
	/// the runtime hands them.
	/// </summary>
	protected Util (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Shared by the constructor and every static helper. The JNI class name must match the Java
	/// class exactly.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("be/bridavan/zseidlib/domain/Util", typeof (Util));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='Util']/constructor[@name='Util' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe Util () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Handle is already set when the runtime builds this wrapper around a Java object that
		// already exists. The constructor then stops here instead of creating a second Java
		// object.
		if (Handle != IntPtr.Zero)
			return;

		// Passes GetType() rather than typeof(Util), so that a managed subclass gets a Java object
		// of its own Java type.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// The handle is attached before FinishCreateInstance, so the finishing step, which runs
		// the Java "()V" constructor, acts on this wrapper's object.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='Util']/method[@name='byteArrayToHexString' and count(parameter)=1 and parameter[1][@type='byte[]']]"
	[Register ("byteArrayToHexString", "([B)Ljava/lang/String;", "")]
	public static unsafe string? ByteArrayToHexString (byte[] bytes)
	{
		// The Java array is a separate copy of bytes. Its contents are copied back into bytes after the
		// call, so any change made on the Java side shows up in the caller's array.
		IntPtr native_bytes = JNIEnv.NewArray (bytes);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_bytes);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("byteArrayToHexString.([B)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			if (bytes != null) {
				JNIEnv.CopyArray (native_bytes, bytes);
				JNIEnv.DeleteLocalRef (native_bytes);
			}
			// Keeps bytes reachable until the Java call and the copy-back have both finished.
			global::System.GC.KeepAlive (bytes);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='Util']/method[@name='byteArrayToHexString' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[Register ("byteArrayToHexString", "([BII)Ljava/lang/String;", "")]
	public static unsafe string? ByteArrayToHexString (byte[] bytes, int offset, int length)
	{
		// offset and length go to Java unchanged, with no range check here. The whole array still
		// crosses JNI twice. For a 1000-byte array with offset 10 and length 4, all 1000 bytes are
		// copied to Java and all 1000 are copied back.
		IntPtr native_bytes = JNIEnv.NewArray (bytes);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_bytes);
			__args [1] = new JniArgumentValue (offset);
			__args [2] = new JniArgumentValue (length);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("byteArrayToHexString.([BII)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Skipped when bytes is null, so a null array is neither copied back nor has a
			// reference deleted.
			if (bytes != null) {
				JNIEnv.CopyArray (native_bytes, bytes);
				JNIEnv.DeleteLocalRef (native_bytes);
			}
			global::System.GC.KeepAlive (bytes);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='Util']/method[@name='byteArraytoCertificate' and count(parameter)=1 and parameter[1][@type='byte[]']]"
	[Register ("byteArraytoCertificate", "([B)Ljava/security/cert/X509Certificate;", "")]
	public static unsafe global::Java.Security.Cert.X509Certificate? ByteArraytoCertificate (byte[] certData)
	{
		// The certificate bytes follow the same copy-in, copy-back pattern. After the call,
		// certData holds the Java array's contents.
		IntPtr native_certData = JNIEnv.NewArray (certData);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_certData);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("byteArraytoCertificate.([B)Ljava/security/cert/X509Certificate;", __args);
			// The result is a wrapper around a Java X509Certificate, not a .NET certificate type.
			return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			if (certData != null) {
				JNIEnv.CopyArray (native_certData, certData);
				JNIEnv.DeleteLocalRef (native_certData);
			}
			global::System.GC.KeepAlive (certData);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='Util']/method[@name='decodeUTF8' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[Register ("decodeUTF8", "([BII)Ljava/lang/String;", "")]
	public static unsafe string? DecodeUTF8 (byte[] bytes, int offset, int length)
	{
		// Only the range given by offset and length is passed as the text to decode, but the
		// entire array is copied each way, as in the hex helper.
		IntPtr native_bytes = JNIEnv.NewArray (bytes);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_bytes);
			__args [1] = new JniArgumentValue (offset);
			__args [2] = new JniArgumentValue (length);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeUTF8.([BII)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			if (bytes != null) {
				JNIEnv.CopyArray (native_bytes, bytes);
				JNIEnv.DeleteLocalRef (native_bytes);
			}
			global::System.GC.KeepAlive (bytes);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='Util']/method[@name='encodeUTF8' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("encodeUTF8", "(Ljava/lang/String;)[B", "")]
	public static unsafe byte[] EncodeUTF8 (string @string)
	{
		// Only a string goes in, so there is no copy-back step. The finally block just frees the
		// string reference.
		IntPtr native_string = JNIEnv.NewString (@string);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_string);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("encodeUTF8.(Ljava/lang/String;)[B", __args);
			// GetArray copies the Java byte array into a new managed array and releases the Java
			// reference. The caller owns the result.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			JNIEnv.DeleteLocalRef (native_string);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='Util']/method[@name='hexStringToByteArray' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("hexStringToByteArray", "(Ljava/lang/String;)[B", "")]
	public static unsafe byte[]? HexStringToByteArray (string hexString)
	{
		// Same shape as EncodeUTF8. Which inputs are accepted is decided entirely by the Java
		// method.
		IntPtr native_hexString = JNIEnv.NewString (hexString);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_hexString);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("hexStringToByteArray.(Ljava/lang/String;)[B", __args);
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			JNIEnv.DeleteLocalRef (native_hexString);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='be.bridavan.zseidlib.domain']/class[@name='Util']/method[@name='hexStringToByteArrayNS' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("hexStringToByteArrayNS", "(Ljava/lang/String;)[B", "")]
	public static unsafe byte[]? HexStringToByteArrayNS (string hexString)
	{
		// An identical wrapper that calls the Java method hexStringToByteArrayNS. Any difference
		// from HexStringToByteArray lies in that Java method.
		IntPtr native_hexString = JNIEnv.NewString (hexString);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_hexString);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("hexStringToByteArrayNS.(Ljava/lang/String;)[B", __args);
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			JNIEnv.DeleteLocalRef (native_hexString);
		}
	}
}
