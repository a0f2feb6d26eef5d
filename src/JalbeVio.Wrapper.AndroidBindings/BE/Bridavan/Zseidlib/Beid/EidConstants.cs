/*
 * Exposes the static fields of a Java class to C# as static properties, plus a parameterless
 * constructor. No property caches a value: every read or write goes through JNI to the Java field
 * at that moment. All accessors share the one static _members table, which finds each field by a
 * string made of the Java field name, a dot and a JNI type signature; "I" selects an int field and
 * "Ljava/lang/String;" a string field. Int properties pass values straight through. String
 * properties convert between managed strings and Java string references, and each call creates and
 * then releases one JNI local reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace BE.Bridavan.Zseidlib.Beid {
	// Metadata.xml XPath class reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']"
	[global::Android.Runtime.RegisterAttribute ("be/bridavan/zseidlib/beid/EidConstants", DoNotGenerateAcw=true)]
	public partial class EidConstants : global::Java.Lang.Object {
		/// <summary>
		/// Returns the raw JNI class handle held by the peer type in _members. It is the same value
		/// ThresholdClass returns, so code that makes raw JNIEnv calls against this class and the
		/// runtime's own lookups use one class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The handle is read from _members on each call instead of being copied into a
				// field. It therefore can never disagree with the class that the field accessors
				// below resolve against.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared static member table to the runtime. Every instance and every static
		/// accessor therefore resolves fields and methods against the same Java class and the same
		/// cached IDs.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the static _members rather than a per-instance table, so creating many
			// EidConstants objects adds no extra lookup state.
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class matches this managed
		/// type. Both values come from _members, so they always describe the same class pair.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Same handle as class_ref; the two are kept in step by reading the same source.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is the typeof(EidConstants) passed when _members is built. A managed
		/// subclass inherits this value unchanged, which lets the runtime tell the bound type apart
		/// from the instance's actual type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Returns the managed half of the pair whose Java half ThresholdClass supplies.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer argument
		/// decides who releases javaReference: the wrapper when ownership is transferred, the
		/// caller when it is not.
		/// </summary>
		protected EidConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once for the type from the slash-separated JNI class name and the managed type.
		/// Every property below depends on this name matching the Java class exactly, because all
		/// field lookups go through this table. A wrong name makes each accessor fail the first
		/// time it is used, not when the type loads.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("be/bridavan/zseidlib/beid/EidConstants", typeof (EidConstants));

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='beid_apdu_change_pin']"
		[Register ("beid_apdu_change_pin")]
		public static string BeidApduChangePin {
			// Each read is a fresh JNI round trip. Code that uses the value many times, for
			// example in a loop, can read it once into a local.
			get {
				// GetObjectValue yields a local reference to the Java string. GetString copies its
				// characters into a new managed string, and TransferLocalRef makes it delete that
				// local reference afterwards, so repeated reads do not pile up local references in
				// the current JNI frame.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("beid_apdu_change_pin.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writing replaces the Java static field itself, so later reads from C# or from Java
			// code in the same process see the new string.
			set {
				// NewString creates a new Java string and returns a local reference that this
				// setter owns and must release.
				var native_value = JNIEnv.NewString (value);
				// The try/finally makes sure the local reference is released even if SetValue
				// throws. A setter called repeatedly without the delete would exhaust the JNI
				// local reference table.
				try {
					// Once stored, the Java field keeps the string reachable on its own, so
					// deleting the local reference afterwards does not invalidate the stored
					// value.
					_members.StaticFields.SetValue ("beid_apdu_change_pin.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					// Releases only this call's local reference; the field keeps its own reference
					// to the string.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_READ_BINARY_MAX_LEN']"
		[Register ("BEID_READ_BINARY_MAX_LEN")]
		public static int BeidReadBinaryMaxLen {
			// An int field read through the same table as the string fields, using the "I"
			// signature in place of the string type descriptor.
			get {
				// The key is the field name and the JNI signature joined by a dot. The ".I" suffix
				// has to match the Java field's declared type; GetInt32Value must pair with an int
				// signature or the lookup fails.
				return _members.StaticFields.GetInt32Value ("BEID_READ_BINARY_MAX_LEN.I");
			}
			set {
				// Overwrites the Java static int directly. No managed copy exists, so nothing on
				// the C# side needs updating after a write.
				_members.StaticFields.SetValue ("BEID_READ_BINARY_MAX_LEN.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_BIRTHDAY']"
		[Register ("BEID_TAG_BIRTHDAY")]
		public static int BeidTagBirthday {
			// Returns whatever int the Java field holds at the moment of the call. A cached copy
			// would miss a write made through the setter or by Java code.
			get {
				return _members.StaticFields.GetInt32Value ("BEID_TAG_BIRTHDAY.I");
			}
			set {
				// The lookup uses only the quoted field name; renaming the C# property does not
				// affect it, but editing the string does.
				_members.StaticFields.SetValue ("BEID_TAG_BIRTHDAY.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_CARDDELIVERYMUNICIPALITY']"
		[Register ("BEID_TAG_CARDDELIVERYMUNICIPALITY")]
		public static int BeidTagCarddeliverymunicipality {
			get {
				// The C# name BeidTagCarddeliverymunicipality is only a recasing of the Java name.
				// The quoted string, not the property name, is what must match the Java field
				// character for character.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_CARDDELIVERYMUNICIPALITY.I");
			}
			set {
				// A write here changes the value seen by every caller in the process, because the
				// storage is a single static field on the Java side.
				_members.StaticFields.SetValue ("BEID_TAG_CARDDELIVERYMUNICIPALITY.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_CARDNUMBER']"
		[Register ("BEID_TAG_CARDNUMBER")]
		public static int BeidTagCardnumber {
			get {
				// Each call resolves the field through _members, which caches field IDs after
				// their first use, so later reads cost a JNI call but no repeated lookup.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_CARDNUMBER.I");
			}
			set {
				// Writes a 32-bit signed value; Java int and C# int have the same range, so no
				// narrowing or widening happens on either path.
				_members.StaticFields.SetValue ("BEID_TAG_CARDNUMBER.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_CARDVALIDITYDATEBEGIN']"
		[Register ("BEID_TAG_CARDVALIDITYDATEBEGIN")]
		public static int BeidTagCardvaliditydatebegin {
			get {
				// The begin and end validity fields are read by two separate JNI calls, not as one
				// unit. A write between the two reads can yield a pair taken from different
				// moments.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_CARDVALIDITYDATEBEGIN.I");
			}
			set {
				// Writing only the begin field leaves the end field unchanged; the two are
				// independent static fields.
				_members.StaticFields.SetValue ("BEID_TAG_CARDVALIDITYDATEBEGIN.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_CARDVALIDITYDATEEND']"
		[Register ("BEID_TAG_CARDVALIDITYDATEEND")]
		public static int BeidTagCardvaliditydateend {
			get {
				// Paired with BeidTagCardvaliditydatebegin; both must be read to get the full
				// range, and each read is a separate access.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_CARDVALIDITYDATEEND.I");
			}
			set {
				// Same single-field write as the begin setter; keeping the pair consistent is up
				// to the caller.
				_members.StaticFields.SetValue ("BEID_TAG_CARDVALIDITYDATEEND.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_CHIPNUMBER']"
		[Register ("BEID_TAG_CHIPNUMBER")]
		public static int BeidTagChipnumber {
			get {
				// A plain int read; the name alone says nothing about how this value is used
				// elsewhere.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_CHIPNUMBER.I");
			}
			set {
				// Writes through to Java immediately; there is no batching or deferred update.
				_members.StaticFields.SetValue ("BEID_TAG_CHIPNUMBER.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_DOC_TYPE']"
		[Register ("BEID_TAG_DOC_TYPE")]
		public static int BeidTagDocType {
			get {
				// Reads the tag value named BEID_TAG_DOC_TYPE. The DOCYPE properties further down
				// are separate fields looked up by their own names.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_DOC_TYPE.I");
			}
			set {
				// Changing this value affects every reader of the Java field, not just this
				// wrapper.
				_members.StaticFields.SetValue ("BEID_TAG_DOC_TYPE.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_DUPLICATE']"
		[Register ("BEID_TAG_DUPLICATE")]
		public static int BeidTagDuplicate {
			get {
				// Uses the same GetInt32Value path as every other int property in this class; only
				// the field name differs.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_DUPLICATE.I");
			}
			set {
				// A write here is not checked against the other tag fields, so two tags can end up
				// holding the same number.
				_members.StaticFields.SetValue ("BEID_TAG_DUPLICATE.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_FIRSTNAME']"
		[Register ("BEID_TAG_FIRSTNAME")]
		public static int BeidTagFirstname {
			get {
				// Three related name fields exist (first, last, third); each is its own static int
				// and is read independently.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_FIRSTNAME.I");
			}
			set {
				// The setter accepts any int; no range or uniqueness rule is enforced on this
				// side.
				_members.StaticFields.SetValue ("BEID_TAG_FIRSTNAME.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_GENDER']"
		[Register ("BEID_TAG_GENDER")]
		public static int BeidTagGender {
			get {
				// Fetched live from Java on each access, like every int property in this class.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_GENDER.I");
			}
			set {
				// The field name in the key string must keep Java's exact uppercase form; JNI
				// field lookup is case-sensitive.
				_members.StaticFields.SetValue ("BEID_TAG_GENDER.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_LASTNAME']"
		[Register ("BEID_TAG_LASTNAME")]
		public static int BeidTagLastname {
			get {
				// Independent of BeidTagFirstname and BeidTagThirdname; reading one does not touch
				// the others.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_LASTNAME.I");
			}
			set {
				// The key string repeats the Register name; if the two drift apart, the attribute
				// and the actual lookup refer to different fields.
				_members.StaticFields.SetValue ("BEID_TAG_LASTNAME.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_MEMBEROFFAMILY']"
		[Register ("BEID_TAG_MEMBEROFFAMILY")]
		public static int BeidTagMemberoffamily {
			get {
				// BeidTagMemberoffamily is a recased form of BEID_TAG_MEMBEROFFAMILY; only the
				// quoted form is used to find the field.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_MEMBEROFFAMILY.I");
			}
			set {
				// Setting this property performs a JNI static-field write and no other action.
				_members.StaticFields.SetValue ("BEID_TAG_MEMBEROFFAMILY.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_MUNICIPALITY']"
		[Register ("BEID_TAG_MUNICIPALITY")]
		public static int BeidTagMunicipality {
			get {
				// Not the same field as BEID_TAG_CARDDELIVERYMUNICIPALITY; the two names differ
				// only by a prefix, so a slip in the key string would quietly read the other one.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_MUNICIPALITY.I");
			}
			set {
				// Same write pattern as every int property: field name plus ".I", then the new
				// value.
				_members.StaticFields.SetValue ("BEID_TAG_MUNICIPALITY.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_NATIONALITY']"
		[Register ("BEID_TAG_NATIONALITY")]
		public static int BeidTagNationality {
			get {
				// Another uncached int read; the result is a copy, so changing the returned int
				// does not change the field.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_NATIONALITY.I");
			}
			set {
				// Goes straight to the Java static field; Java code reading the field afterwards
				// sees the new number.
				_members.StaticFields.SetValue ("BEID_TAG_NATIONALITY.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_NATIONALNUMBER']"
		[Register ("BEID_TAG_NATIONALNUMBER")]
		public static int BeidTagNationalnumber {
			get {
				// Not to be confused with BeidTagNationality above; the key strings differ by the
				// suffix NUMBER.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_NATIONALNUMBER.I");
			}
			set {
				// Writes the field looked up under BEID_TAG_NATIONALNUMBER.I and nothing else.
				_members.StaticFields.SetValue ("BEID_TAG_NATIONALNUMBER.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_NOBLECONDITION']"
		[Register ("BEID_TAG_NOBLECONDITION")]
		public static int BeidTagNoblecondition {
			get {
				// One of several tag fields whose C# name is a recasing of an all-caps Java name
				// without separators.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_NOBLECONDITION.I");
			}
			set {
				// Like the other int setters, this does no validation; whatever int is passed is
				// stored.
				_members.StaticFields.SetValue ("BEID_TAG_NOBLECONDITION.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_PHOTO_DIGEST']"
		[Register ("BEID_TAG_PHOTO_DIGEST")]
		public static int BeidTagPhotoDigest {
			get {
				// Underscores inside the Java name survive in the key string even though the C#
				// name PhotoDigest drops them.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_PHOTO_DIGEST.I");
			}
			set {
				// Writes only this field; the photo data itself is not touched by this property.
				_members.StaticFields.SetValue ("BEID_TAG_PHOTO_DIGEST.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_PLACE_OF_BIRTH']"
		[Register ("BEID_TAG_PLACE_OF_BIRTH")]
		public static int BeidTagPlaceOfBirth {
			get {
				// The key spells PLACE_OF_BIRTH with underscores; the C# name removes them, so the
				// two cannot be compared letter for letter.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_PLACE_OF_BIRTH.I");
			}
			set {
				// A direct store to the Java static int; no managed event or notification follows.
				_members.StaticFields.SetValue ("BEID_TAG_PLACE_OF_BIRTH.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_SPECIALORGANISATION']"
		[Register ("BEID_TAG_SPECIALORGANISATION")]
		public static int BeidTagSpecialorganisation {
			get {
				// Each get performs one JNI call; no lock is taken on the managed side.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_SPECIALORGANISATION.I");
			}
			set {
				// Stores the value under SPECIALORGANISATION, spelled as in the Java field; the
				// key must keep that exact spelling.
				_members.StaticFields.SetValue ("BEID_TAG_SPECIALORGANISATION.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_SPECIALSTATUS']"
		[Register ("BEID_TAG_SPECIALSTATUS")]
		public static int BeidTagSpecialstatus {
			get {
				// Separate from BeidTagSpecialorganisation even though both begin with
				// BEID_TAG_SPECIAL.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_SPECIALSTATUS.I");
			}
			set {
				// The setter changes process-wide state, since the Java field is static.
				_members.StaticFields.SetValue ("BEID_TAG_SPECIALSTATUS.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_STREET']"
		[Register ("BEID_TAG_STREET")]
		public static int BeidTagStreet {
			get {
				// Read fresh from Java, like every tag constant here.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_STREET.I");
			}
			set {
				// Writing this value affects any Java code that reads BEID_TAG_STREET afterwards.
				_members.StaticFields.SetValue ("BEID_TAG_STREET.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_THIRDNAME']"
		[Register ("BEID_TAG_THIRDNAME")]
		public static int BeidTagThirdname {
			get {
				// The third name field; independent of the first-name and last-name tags.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_THIRDNAME.I");
			}
			set {
				// Same unchecked int write as the other tag setters.
				_members.StaticFields.SetValue ("BEID_TAG_THIRDNAME.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='BEID_TAG_ZIP_CODE']"
		[Register ("BEID_TAG_ZIP_CODE")]
		public static int BeidTagZipCode {
			get {
				// The last of the BEID_TAG_ ints; the DOCYPE_ group below follows the same read
				// and write pattern under a different prefix.
				return _members.StaticFields.GetInt32Value ("BEID_TAG_ZIP_CODE.I");
			}
			set {
				// Stored through the shared _members table under the key BEID_TAG_ZIP_CODE.I.
				_members.StaticFields.SetValue ("BEID_TAG_ZIP_CODE.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='DOCYPE_BELGIAN_CITIZEN']"
		[Register ("DOCYPE_BELGIAN_CITIZEN")]
		public static int DocypeBelgianCitizen {
			get {
				// The Java field is spelled DOCYPE, and the key string must keep that spelling for
				// the lookup to find it.
				return _members.StaticFields.GetInt32Value ("DOCYPE_BELGIAN_CITIZEN.I");
			}
			set {
				// Changing this int changes what every reader of the Java field sees from then on.
				_members.StaticFields.SetValue ("DOCYPE_BELGIAN_CITIZEN.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='DOCYPE_BOOTSTRAP_CARD']"
		[Register ("DOCYPE_BOOTSTRAP_CARD")]
		public static int DocypeBootstrapCard {
			get {
				// An int read under the DOCYPE_ prefix; how these values relate to BeidTagDocType
				// is not set by this class.
				return _members.StaticFields.GetInt32Value ("DOCYPE_BOOTSTRAP_CARD.I");
			}
			set {
				// No check stops two DOCYPE fields from being given the same value.
				_members.StaticFields.SetValue ("DOCYPE_BOOTSTRAP_CARD.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='DOCYPE_EUROPEAN_BLUE_CARD_H']"
		[Register ("DOCYPE_EUROPEAN_BLUE_CARD_H")]
		public static int DocypeEuropeanBlueCardH {
			get {
				// The trailing _H is part of the Java field name and must stay in the key string.
				return _members.StaticFields.GetInt32Value ("DOCYPE_EUROPEAN_BLUE_CARD_H.I");
			}
			set {
				// Writes the field named DOCYPE_EUROPEAN_BLUE_CARD_H and no other.
				_members.StaticFields.SetValue ("DOCYPE_EUROPEAN_BLUE_CARD_H.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='DOCYPE_FOREIGNER_A']"
		[Register ("DOCYPE_FOREIGNER_A")]
		public static int DocypeForeignerA {
			get {
				// The foreigner fields differ only in their final letter (A to F), so a
				// one-character change in the key selects a different field without any error.
				return _members.StaticFields.GetInt32Value ("DOCYPE_FOREIGNER_A.I");
			}
			set {
				// Independent store; the neighbouring lettered fields are unaffected.
				_members.StaticFields.SetValue ("DOCYPE_FOREIGNER_A.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='DOCYPE_FOREIGNER_B']"
		[Register ("DOCYPE_FOREIGNER_B")]
		public static int DocypeForeignerB {
			get {
				// Same pattern as DocypeForeignerA, under the letter B.
				return _members.StaticFields.GetInt32Value ("DOCYPE_FOREIGNER_B.I");
			}
			set {
				// Writes only the B field.
				_members.StaticFields.SetValue ("DOCYPE_FOREIGNER_B.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='DOCYPE_FOREIGNER_C']"
		[Register ("DOCYPE_FOREIGNER_C")]
		public static int DocypeForeignerC {
			get {
				// Letter C variant; read fresh each time.
				return _members.StaticFields.GetInt32Value ("DOCYPE_FOREIGNER_C.I");
			}
			set {
				// Stores to the C field only.
				_members.StaticFields.SetValue ("DOCYPE_FOREIGNER_C.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='DOCYPE_FOREIGNER_D']"
		[Register ("DOCYPE_FOREIGNER_D")]
		public static int DocypeForeignerD {
			get {
				// Letter D variant; each read is one JNI call.
				return _members.StaticFields.GetInt32Value ("DOCYPE_FOREIGNER_D.I");
			}
			set {
				// Writes the D field in place.
				_members.StaticFields.SetValue ("DOCYPE_FOREIGNER_D.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='DOCYPE_FOREIGNER_E']"
		[Register ("DOCYPE_FOREIGNER_E")]
		public static int DocypeForeignerE {
			get {
				// DocypeForeignerE and DocypeForeignerEPlus are two different fields; the _PLUS
				// suffix is part of the Java name.
				return _members.StaticFields.GetInt32Value ("DOCYPE_FOREIGNER_E.I");
			}
			set {
				// Writing E does not change E_PLUS.
				_members.StaticFields.SetValue ("DOCYPE_FOREIGNER_E.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='DOCYPE_FOREIGNER_E_PLUS']"
		[Register ("DOCYPE_FOREIGNER_E_PLUS")]
		public static int DocypeForeignerEPlus {
			get {
				// The key is DOCYPE_FOREIGNER_E_PLUS; dropping the suffix would read
				// DocypeForeignerE instead.
				return _members.StaticFields.GetInt32Value ("DOCYPE_FOREIGNER_E_PLUS.I");
			}
			set {
				// An independent store to the E_PLUS field.
				_members.StaticFields.SetValue ("DOCYPE_FOREIGNER_E_PLUS.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='DOCYPE_FOREIGNER_F']"
		[Register ("DOCYPE_FOREIGNER_F")]
		public static int DocypeForeignerF {
			get {
				// The F and F_PLUS fields follow the same split as E and E_PLUS.
				return _members.StaticFields.GetInt32Value ("DOCYPE_FOREIGNER_F.I");
			}
			set {
				// Writes F only.
				_members.StaticFields.SetValue ("DOCYPE_FOREIGNER_F.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='DOCYPE_FOREIGNER_F_PLUS']"
		[Register ("DOCYPE_FOREIGNER_F_PLUS")]
		public static int DocypeForeignerFPlus {
			get {
				// Read through the key with _PLUS; a distinct field from DocypeForeignerF.
				return _members.StaticFields.GetInt32Value ("DOCYPE_FOREIGNER_F_PLUS.I");
			}
			set {
				// Stores to F_PLUS without touching F.
				_members.StaticFields.SetValue ("DOCYPE_FOREIGNER_F_PLUS.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='DOCYPE_HABILITATION_CARD']"
		[Register ("DOCYPE_HABILITATION_CARD")]
		public static int DocypeHabilitationCard {
			get {
				// Plain int read under the DOCYPE_ prefix.
				return _members.StaticFields.GetInt32Value ("DOCYPE_HABILITATION_CARD.I");
			}
			set {
				// Direct write to the Java static field.
				_members.StaticFields.SetValue ("DOCYPE_HABILITATION_CARD.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='DOCYPE_KIDS_CARD']"
		[Register ("DOCYPE_KIDS_CARD")]
		public static int DocypeKidsCard {
			get {
				// Last of the DOCYPE_ ints; the properties below are string fields and use the
				// object-based accessors.
				return _members.StaticFields.GetInt32Value ("DOCYPE_KIDS_CARD.I");
			}
			set {
				// Same unchecked int store as the rest of the DOCYPE_ group.
				_members.StaticFields.SetValue ("DOCYPE_KIDS_CARD.I", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='generateSignatureCmd']"
		[Register ("generateSignatureCmd")]
		public static string GenerateSignatureCmd {
			get {
				// From here on, the fields are Java strings. Each getter returns a new managed
				// string on every call, so compare results by value, not by reference.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("generateSignatureCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A null or empty value is passed on to NewString unchanged; this setter does not
				// check it.
				var native_value = JNIEnv.NewString (value);
				try {
					// The field is declared with the Java String signature; if the Java field held
					// another type, such as a byte array, this store would not match it.
					_members.StaticFields.SetValue ("generateSignatureCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='getResultCmd']"
		[Register ("getResultCmd")]
		public static string GetResultCmd {
			get {
				// Like every string getter here, this copies the Java string and then releases the
				// local reference it was handed.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("getResultCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Stores the new Java string into getResultCmd; the field's previous string is
					// no longer referenced by it.
					_members.StaticFields.SetValue ("getResultCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='logoutApdu']"
		[Register ("logoutApdu")]
		public static string LogoutApdu {
			get {
				// The Java field is named logoutApdu in camel case; the key string must keep that
				// exact casing.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("logoutApdu.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Replaces the string held by the Java field, so Java code that reads
					// logoutApdu afterwards sees the new text.
					_members.StaticFields.SetValue ("logoutApdu.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='prepareAuthenticationCmd']"
		[Register ("prepareAuthenticationCmd")]
		public static string PrepareAuthenticationCmd {
			get {
				// The base prepareAuthenticationCmd is a separate field from its MD5 and SHA1
				// variants below; each is read on its own.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("prepareAuthenticationCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Changing this field leaves the MD5 and SHA1 variants unchanged.
					_members.StaticFields.SetValue ("prepareAuthenticationCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='prepareAuthenticationMD5Cmd']"
		[Register ("prepareAuthenticationMD5Cmd")]
		public static string PrepareAuthenticationMD5Cmd {
			get {
				// The MD5 variant's key differs from the base key only by the infix MD5; the
				// property name follows the same pattern.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("prepareAuthenticationMD5Cmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Writes only the MD5 variant.
					_members.StaticFields.SetValue ("prepareAuthenticationMD5Cmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='prepareAuthenticationSHA1Cmd']"
		[Register ("prepareAuthenticationSHA1Cmd")]
		public static string PrepareAuthenticationSHA1Cmd {
			get {
				// The SHA1 variant; read with its own key and its own local reference, which is
				// released after the copy.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("prepareAuthenticationSHA1Cmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Writes only the SHA1 variant.
					_members.StaticFields.SetValue ("prepareAuthenticationSHA1Cmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='prepareNonRepudiationCmd']"
		[Register ("prepareNonRepudiationCmd")]
		public static string PrepareNonRepudiationCmd {
			get {
				// The non-repudiation fields repeat the authentication trio's structure: a base
				// field plus MD5 and SHA1 variants, all independent.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("prepareNonRepudiationCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Stores into the base non-repudiation field only.
					_members.StaticFields.SetValue ("prepareNonRepudiationCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='prepareNonRepudiationMD5Cmd']"
		[Register ("prepareNonRepudiationMD5Cmd")]
		public static string PrepareNonRepudiationMD5Cmd {
			get {
				// MD5 non-repudiation variant; fetched live like the rest.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("prepareNonRepudiationMD5Cmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Writes this variant and leaves its siblings as they are.
					_members.StaticFields.SetValue ("prepareNonRepudiationMD5Cmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='prepareNonRepudiationSHA1Cmd']"
		[Register ("prepareNonRepudiationSHA1Cmd")]
		public static string PrepareNonRepudiationSHA1Cmd {
			get {
				// SHA1 non-repudiation variant, looked up by its exact camel-case key.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("prepareNonRepudiationSHA1Cmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// The finally that follows still deletes the local reference if this store
					// throws.
					_members.StaticFields.SetValue ("prepareNonRepudiationSHA1Cmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='readBinary']"
		[Register ("readBinary")]
		public static string ReadBinary {
			get {
				// The key readBinary has no Cmd suffix, unlike most neighbouring fields, and must
				// be kept as written.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("readBinary.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Replaces the readBinary string; BeidReadBinaryMaxLen is a separate int field
					// and does not change.
					_members.StaticFields.SetValue ("readBinary.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='retrieveSignatureCmd']"
		[Register ("retrieveSignatureCmd")]
		public static string RetrieveSignatureCmd {
			get {
				// The retrieve and generate signature fields are distinct; reading one never
				// touches the other.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("retrieveSignatureCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Writes the retrieveSignatureCmd field only.
					_members.StaticFields.SetValue ("retrieveSignatureCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectAddressFileCmd']"
		[Register ("selectAddressFileCmd")]
		public static string SelectAddressFileCmd {
			get {
				// selectAddressFileCmd and selectAddressFileSignatureCmd share a prefix; the key
				// strings must keep the full names to avoid reading the wrong field.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectAddressFileCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Stores a new string into the address-file field only.
					_members.StaticFields.SetValue ("selectAddressFileCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectAddressFileSignatureCmd']"
		[Register ("selectAddressFileSignatureCmd")]
		public static string SelectAddressFileSignatureCmd {
			get {
				// The Signature variant of the address-file field, read on its own.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectAddressFileSignatureCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Writes the Signature variant without changing selectAddressFileCmd.
					_members.StaticFields.SetValue ("selectAddressFileSignatureCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectAuthenticationCertificateCmd']"
		[Register ("selectAuthenticationCertificateCmd")]
		public static string SelectAuthenticationCertificateCmd {
			get {
				// Fresh copy of the Java string on each call; no managed cache exists to go stale.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectAuthenticationCertificateCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Store followed by an unconditional local reference release, the same as
					// every string setter here.
					_members.StaticFields.SetValue ("selectAuthenticationCertificateCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectBEIDApplet']"
		[Register ("selectBEIDApplet")]
		public static string SelectBEIDApplet {
			get {
				// The Java name selectBEIDApplet keeps its internal capitals, and the key string
				// must match them exactly.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectBEIDApplet.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Overwrites the Java field; later reads return the new string.
					_members.StaticFields.SetValue ("selectBEIDApplet.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectCaCertificateCmd']"
		[Register ("selectCaCertificateCmd")]
		public static string SelectCaCertificateCmd {
			get {
				// selectCaCertificateCmd and selectRootCaCertificateCmd are different fields; only
				// the Root infix separates their keys.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectCaCertificateCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Writes the CA field, not the root CA field.
					_members.StaticFields.SetValue ("selectCaCertificateCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectCardMgr']"
		[Register ("selectCardMgr")]
		public static string SelectCardMgr {
			get {
				// The abbreviated Java name selectCardMgr is used as it stands in the key.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectCardMgr.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Replaces the string in the selectCardMgr field.
					_members.StaticFields.SetValue ("selectCardMgr.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectDF00']"
		[Register ("selectDF00")]
		public static string SelectDF00 {
			get {
				// SelectDF00 and SelectDF01 differ only in their last digit, so a one-character
				// slip in either key quietly reads the other field.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectDF00.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Writes the DF00 field only.
					_members.StaticFields.SetValue ("selectDF00.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectDF01']"
		[Register ("selectDF01")]
		public static string SelectDF01 {
			get {
				// The DF01 counterpart; read through its own key.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectDF01.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Writes the DF01 field only.
					_members.StaticFields.SetValue ("selectDF01.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectFileCmd']"
		[Register ("selectFileCmd")]
		public static string SelectFileCmd {
			get {
				// The general selectFileCmd field, separate from the more specific select fields
				// around it.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectFileCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Changes selectFileCmd without affecting any of the specific select fields.
					_members.StaticFields.SetValue ("selectFileCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectIdentityFileCmd']"
		[Register ("selectIdentityFileCmd")]
		public static string SelectIdentityFileCmd {
			get {
				// selectIdentityFileCmd and its Signature variant follow the same split as the
				// address-file pair.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectIdentityFileCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Writes the identity-file field only.
					_members.StaticFields.SetValue ("selectIdentityFileCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectIdentityFileSignatureCmd']"
		[Register ("selectIdentityFileSignatureCmd")]
		public static string SelectIdentityFileSignatureCmd {
			get {
				// The Signature variant of the identity-file field, read independently.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectIdentityFileSignatureCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Stores into the identity-file Signature field only.
					_members.StaticFields.SetValue ("selectIdentityFileSignatureCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectMF']"
		[Register ("selectMF")]
		public static string SelectMF {
			get {
				// The short Java name selectMF is taken literally in the key.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectMF.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Overwrites selectMF in the Java class.
					_members.StaticFields.SetValue ("selectMF.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectNonRepudiationCertificateCmd']"
		[Register ("selectNonRepudiationCertificateCmd")]
		public static string SelectNonRepudiationCertificateCmd {
			get {
				// A separate field from selectAuthenticationCertificateCmd; the two keys differ in
				// their middle word.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectNonRepudiationCertificateCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Writes the non-repudiation certificate field only.
					_members.StaticFields.SetValue ("selectNonRepudiationCertificateCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectPhotoCommand']"
		[Register ("selectPhotoCommand")]
		public static string SelectPhotoCommand {
			get {
				// This Java name ends in Command rather than Cmd; the key has to use that ending.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectPhotoCommand.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Replaces the string in selectPhotoCommand.
					_members.StaticFields.SetValue ("selectPhotoCommand.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectRootCaCertificateCmd']"
		[Register ("selectRootCaCertificateCmd")]
		public static string SelectRootCaCertificateCmd {
			get {
				// The root CA field; the key includes Root, which distinguishes it from
				// selectCaCertificateCmd.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectRootCaCertificateCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Writes the root CA field only.
					_members.StaticFields.SetValue ("selectRootCaCertificateCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectRRNCommand']"
		[Register ("selectRRNCommand")]
		public static string SelectRRNCommand {
			get {
				// selectRRNCommand uses the Command ending; the capital letters RRN are kept as
				// they are in the key.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectRRNCommand.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Stores into selectRRNCommand.
					_members.StaticFields.SetValue ("selectRRNCommand.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='selectSerialCmd']"
		[Register ("selectSerialCmd")]
		public static string SelectSerialCmd {
			get {
				// Read with its own key; the value is returned as a copy.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("selectSerialCmd.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Overwrites selectSerialCmd in Java.
					_members.StaticFields.SetValue ("selectSerialCmd.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='select_Belpic_AID']"
		[Register ("select_Belpic_AID")]
		public static string SelectBelpicAID {
			get {
				// The Java name contains underscores (select_Belpic_AID) that the C# name
				// SelectBelpicAID drops; only the underscored form in the key finds the field.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("select_Belpic_AID.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Writes the select_Belpic_AID field.
					_members.StaticFields.SetValue ("select_Belpic_AID.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='select_ID_AID']"
		[Register ("select_ID_AID")]
		public static string SelectIDAID {
			get {
				// Likewise, select_ID_AID keeps its underscores in the key while the property name
				// SelectIDAID does not.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("select_ID_AID.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Stores into select_ID_AID only.
					_members.StaticFields.SetValue ("select_ID_AID.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='unblockCardApdu']"
		[Register ("unblockCardApdu")]
		public static string UnblockCardApdu {
			get {
				// Read live through JNI, like every string property in the class.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("unblockCardApdu.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Replaces the string held by unblockCardApdu.
					_members.StaticFields.SetValue ("unblockCardApdu.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/field[@name='verifyPinApdu']"
		[Register ("verifyPinApdu")]
		public static string VerifyPinApdu {
			get {
				// The last string field; same copy-and-release read as the others.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("verifyPinApdu.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.NewString (value);
				try {
					// Writes verifyPinApdu, and the finally that follows releases the temporary
					// local reference.
					_members.StaticFields.SetValue ("verifyPinApdu.Ljava/lang/String;", new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='be.bridavan.zseidlib.beid']/class[@name='EidConstants']/constructor[@name='EidConstants' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EidConstants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call attaches no Java object, so Handle is non-zero here only if one was
			// already bound to this instance during construction. In that case a second Java
			// object would leave one wrapper with two peers, so the method returns early.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" is the JNI signature of a constructor that takes no arguments.
			const string __id = "()V";
			// Passing GetType() rather than typeof(EidConstants) means a managed subclass asks for
			// its own Java peer class instead of this one. The result is a local reference to the
			// new Java object.
			var __result = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Binds the new reference to this wrapper and, through TransferLocalRef, takes
			// ownership of the local reference so it is not left behind in the JNI frame.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction after the handle is bound. Start, SetHandle and Finish must
			// stay in this order so the Java object is already linked to this wrapper when
			// construction finishes.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
