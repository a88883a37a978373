/*
 * Exposes the Java library's generated build constants to C# as compile-time constants, and wraps
 * the Java BuildConfig class so that it can be instantiated from managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mopub.Mobileads.Vungle
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.mobileads.vungle']/class[@name='BuildConfig']"
	[Register("com/mopub/mobileads/vungle/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object
	{
		/// <summary>
		/// JNI peer data for com/mopub/mobileads/vungle/BuildConfig; both class_ref and
		/// ThresholdClass read the class handle from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/vungle/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// Each Register maps a constant to its Java field name. Because these are C# consts, their
		/// values are built into any assembly that reads them, and Java is not queried at run time.
		/// </summary>
		[Register ("APPLICATION_ID")]
		[Obsolete("deprecated")]
		public const string ApplicationId = "com.mopub.mobileads.vungle";

		[Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		[Register ("DEBUG")]
		public const bool Debug = false;

		[Register ("FLAVOR")]
		public const string Flavor = "";

		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = "com.mopub.mobileads.vungle";

		[Register ("NETWORK_NAME")]
		public const string NetworkName = "vungle";

		[Register ("VERSION_CODE")]
		public const int VersionCode = -1;

		[Register ("VERSION_NAME")]
		public const string VersionName = "6.9.1.0";
		
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mopub.mobileads.vungle']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the object already has a Java peer, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance creates the Java object for the no-argument constructor,
				// SetHandle takes ownership of the returned local reference, and
				// FinishCreateInstance completes construction. The three calls must stay in this
				// order.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
