/*
 * Binds the Java class com.mopub.mobileads.VungleMediationConfiguration and its nested Builder as
 * managed wrappers. Each wrapper keeps its own peer members under its JNI class name and exposes
 * only a constructor that wraps an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mopub.Mobileads {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleMediationConfiguration']"
	[global::Android.Runtime.Register ("com/mopub/mobileads/VungleMediationConfiguration", DoNotGenerateAcw=true)]
	public class VungleMediationConfiguration : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/VungleMediationConfiguration", typeof (VungleMediationConfiguration));

		/// <summary>
		/// The global reference to the Java class, found through JNI the first time any code reads
		/// it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected VungleMediationConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleMediationConfiguration.Builder']"
		[global::Android.Runtime.Register ("com/mopub/mobileads/VungleMediationConfiguration$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object
		{
			/// <summary>
			/// '$' is how JNI names a nested class, so this binds the Java Builder declared inside
			/// VungleMediationConfiguration.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/VungleMediationConfiguration$Builder", typeof (Builder));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
