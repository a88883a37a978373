/*
 * Wraps the Java VungleRouter class and exposes its static getInstance method as the read-only
 * Instance property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mopub.Mobileads {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleRouter']"
	[global::Android.Runtime.Register ("com/mopub/mobileads/VungleRouter", DoNotGenerateAcw=true)]
	public class VungleRouter : global::Java.Lang.Object
	{
		/// <summary>
		/// Peer data for com/mopub/mobileads/VungleRouter; static method calls and class handle
		/// lookups go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/VungleRouter", typeof (VungleRouter));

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

		/// <summary>
		/// The only constructor wraps an existing Java reference, so managed code has no public way
		/// to create a router and gets one through Instance.
		/// </summary>
		protected VungleRouter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleRouter']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Mopub.Mobileads.VungleRouter Instance {
			[Register ("getInstance", "()Lcom/mopub/mobileads/VungleRouter;", "")]
			get {
				try {
					// Each read makes a fresh static JNI call with no managed-side caching, and
					// TransferLocalRef lets the returned wrapper own the local reference and later
					// release it.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/mopub/mobileads/VungleRouter;", null);
					return global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.VungleRouter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
