/*
 * Wraps the Java rewarded-video ad class, a subclass of the base ad type, so managed code can
 * create it and call its load, SDK-initialization, invalidation and property methods. Each
 * overridable Java method appears twice. One is a managed override that forwards to the Java
 * implementation through _members. The other is a static n_ handler, named in the Register
 * attribute and fetched through a lazily cached delegate, which Java calls so that a managed
 * subclass's override runs. Arguments cross as JNI handles, and null wrappers are sent as
 * IntPtr.Zero. A nested settings class and its builder are bound the same way under their own Java
 * names.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mopub.Mobileads {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleRewardedVideo']"
	[global::Android.Runtime.Register ("com/mopub/mobileads/VungleRewardedVideo", DoNotGenerateAcw=true)]
	public class VungleRewardedVideo : global::MoPub.MobileAds.BaseAd
	{
		/// <summary>
		/// Peer data for the Java class; JniPeerMembers, class_ref and ThresholdClass all derive
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/VungleRewardedVideo", typeof (VungleRewardedVideo));

		/// <summary>
		/// The new modifier hides the base class's class_ref, so this returns the handle of
		/// VungleRewardedVideo's own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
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
		/// Used when a Java object already exists; the ownership flag says whether this wrapper
		/// takes over the reference.
		/// </summary>
		protected VungleRewardedVideo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleRewardedVideo']/constructor[@name='VungleRewardedVideo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe VungleRewardedVideo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so creating another would
			// leave two Java objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java instance for the runtime type returned by GetType(), so a
				// managed subclass gets its own Java class. SetHandle takes ownership of the local
				// reference before FinishCreateInstance runs the constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached handler delegate for getAdNetworkId; it is built once by the getter below and
		/// then reused.
		/// </summary>
		static Delegate cb_getAdNetworkId;
#pragma warning disable 0169
		static Delegate GetGetAdNetworkIdHandler ()
		{
			if (cb_getAdNetworkId == null)
				cb_getAdNetworkId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdNetworkId);
			return cb_getAdNetworkId;
		}

		/// <summary>
		/// Java calls this when the method is overridden in managed code. The receiver is resolved
		/// without taking its reference, and the managed string is copied into a new Java string
		/// whose local reference becomes the JNI return value.
		/// </summary>
		static IntPtr n_GetAdNetworkId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mopub.Mobileads.VungleRewardedVideo __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.VungleRewardedVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdNetworkId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleRewardedVideo']/method[@name='getAdNetworkId' and count(parameter)=0]"
		protected override unsafe string AdNetworkId {
			// This Register names GetGetAdNetworkIdHandler, which links Java's getAdNetworkId to
			// n_GetAdNetworkId for managed overrides.
			[Register ("getAdNetworkId", "()Ljava/lang/String;", "GetGetAdNetworkIdHandler")]
			get {
				try {
					// InvokeVirtualObjectMethod calls the Java method virtually when this object
					// is exactly VungleRewardedVideo, and non-virtually for a managed subclass.
					// That way a subclass calling base.AdNetworkId reaches the Java code instead
					// of its own override.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAdNetworkId.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets the conversion release the returned local reference
					// after copying the string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getLifecycleListener;
#pragma warning disable 0169
		static Delegate GetGetLifecycleListenerHandler ()
		{
			if (cb_getLifecycleListener == null)
				cb_getLifecycleListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLifecycleListener);
			return cb_getLifecycleListener;
		}

		/// <summary>
		/// Converts the managed listener into a local JNI reference that Java receives as the
		/// return value.
		/// </summary>
		static IntPtr n_GetLifecycleListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mopub.Mobileads.VungleRewardedVideo __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.VungleRewardedVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LifecycleListener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleRewardedVideo']/method[@name='getLifecycleListener' and count(parameter)=0]"
		protected override unsafe global::MoPub.Common.ILifecycleListener LifecycleListener {
			[Register ("getLifecycleListener", "()Lcom/mopub/common/LifecycleListener;", "GetGetLifecycleListenerHandler")]
			get {
				try {
					// Follows the same virtual/non-virtual dispatch rule as AdNetworkId; the
					// result is wrapped as the managed listener interface.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLifecycleListener.()Lcom/mopub/common/LifecycleListener;", this, null);
					// TransferLocalRef hands the returned reference to the wrapper, so the wrapper
					// releases it rather than leaving it to Java.
					return global::Java.Lang.Object.GetObject<global::MoPub.Common.ILifecycleListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_checkAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_;
#pragma warning disable 0169
		static Delegate GetCheckAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_Handler ()
		{
			if (cb_checkAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_ == null)
				cb_checkAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CheckAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_);
			return cb_checkAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_;
		}

		/// <summary>
		/// Handler for managed overrides of checkAndInitializeSdk. Both arguments are resolved to
		/// managed wrappers without taking their references, and the override's bool is returned to
		/// Java unchanged.
		/// </summary>
		static bool n_CheckAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_launcherActivity, IntPtr native_adData)
		{
			global::Com.Mopub.Mobileads.VungleRewardedVideo __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.VungleRewardedVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity launcherActivity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_launcherActivity, JniHandleOwnership.DoNotTransfer);
			global::MoPub.MobileAds.AdData adData = global::Java.Lang.Object.GetObject<global::MoPub.MobileAds.AdData> (native_adData, JniHandleOwnership.DoNotTransfer);
			return __this.CheckAndInitializeSdk (launcherActivity, adData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleRewardedVideo']/method[@name='checkAndInitializeSdk' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.mopub.mobileads.AdData']]"
		[Register ("checkAndInitializeSdk", "(Landroid/app/Activity;Lcom/mopub/mobileads/AdData;)Z", "GetCheckAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_Handler")]
		protected override unsafe bool CheckAndInitializeSdk (global::Android.App.Activity launcherActivity, global::MoPub.MobileAds.AdData adData)
		{
			try {
				// Two JNI argument slots on the stack, in the order of the Java signature:
				// Activity first, then AdData.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument becomes IntPtr.Zero, which Java sees as null.
				__args [0] = new JniArgumentValue ((launcherActivity == null) ? IntPtr.Zero : launcherActivity.Handle);
				__args [1] = new JniArgumentValue ((adData == null) ? IntPtr.Zero : adData.Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkAndInitializeSdk.(Landroid/app/Activity;Lcom/mopub/mobileads/AdData;)Z", this, __args);
			} finally {
				// Keeps both wrappers reachable until the Java call has returned, so the garbage
				// collector cannot finalize them while Java is still using their handles.
				global::System.GC.KeepAlive (launcherActivity);
				global::System.GC.KeepAlive (adData);
			}
		}

		static Delegate cb_load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_;
#pragma warning disable 0169
		static Delegate GetLoad_Landroid_content_Context_Lcom_mopub_mobileads_AdData_Handler ()
		{
			if (cb_load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_ == null)
				cb_load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_);
			return cb_load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_;
		}

		/// <summary>
		/// Java calls this for managed overrides of load; context and adData arrive as handles that
		/// the caller still owns.
		/// </summary>
		static void n_Load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_adData)
		{
			global::Com.Mopub.Mobileads.VungleRewardedVideo __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.VungleRewardedVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::MoPub.MobileAds.AdData adData = global::Java.Lang.Object.GetObject<global::MoPub.MobileAds.AdData> (native_adData, JniHandleOwnership.DoNotTransfer);
			__this.Load (context, adData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleRewardedVideo']/method[@name='load' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.mopub.mobileads.AdData']]"
		[Register ("load", "(Landroid/content/Context;Lcom/mopub/mobileads/AdData;)V", "GetLoad_Landroid_content_Context_Lcom_mopub_mobileads_AdData_Handler")]
		protected override unsafe void Load (global::Android.Content.Context context, global::MoPub.MobileAds.AdData adData)
		{
			try {
				// Context comes first and AdData second, matching the
				// (Landroid/content/Context;Lcom/mopub/mobileads/AdData;)V signature; null
				// arguments become IntPtr.Zero.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((adData == null) ? IntPtr.Zero : adData.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("load.(Landroid/content/Context;Lcom/mopub/mobileads/AdData;)V", this, __args);
			} finally {
				// Applies the same keep-alive as CheckAndInitializeSdk, covering the whole void
				// call.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (adData);
			}
		}

		static Delegate cb_onInvalidate;
#pragma warning disable 0169
		static Delegate GetOnInvalidateHandler ()
		{
			if (cb_onInvalidate == null)
				cb_onInvalidate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnInvalidate);
			return cb_onInvalidate;
		}

		/// <summary>
		/// Handler for managed overrides of onInvalidate; it needs only the receiver because the
		/// method takes no arguments.
		/// </summary>
		static void n_OnInvalidate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mopub.Mobileads.VungleRewardedVideo __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.VungleRewardedVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnInvalidate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleRewardedVideo']/method[@name='onInvalidate' and count(parameter)=0]"
		[Register ("onInvalidate", "()V", "GetOnInvalidateHandler")]
		protected override unsafe void OnInvalidate ()
		{
			try {
				// The method takes no arguments, so a null argument pointer is passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onInvalidate.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleRewardedVideo.VungleMediationSettings']"
		[global::Android.Runtime.Register ("com/mopub/mobileads/VungleRewardedVideo$VungleMediationSettings", DoNotGenerateAcw=true)]
		[Obsolete ("This class is obsoleted in this android platform")]
		public class VungleMediationSettings : global::Com.Mopub.Mobileads.VungleMediationConfiguration
		{
			/// <summary>
			/// Separate peer data keyed by the Java nested-class name with a $ separator; inside
			/// this class it hides the outer _members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/VungleRewardedVideo$VungleMediationSettings", typeof (VungleMediationSettings));

			/// <summary>
			/// Returns this nested class's Java handle, hiding the one inherited from the base
			/// configuration type.
			/// </summary>
			internal static new IntPtr class_ref {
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

			protected VungleMediationSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleRewardedVideo.VungleMediationSettings.Builder']"
			[global::Android.Runtime.Register ("com/mopub/mobileads/VungleRewardedVideo$VungleMediationSettings$Builder", DoNotGenerateAcw=true)]
			public class Builder : global::Com.Mopub.Mobileads.VungleMediationConfiguration.Builder
			{
				/// <summary>
				/// Peer data for the builder's own Java class; every member in Builder uses this
				/// field, not the outer ones.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/VungleRewardedVideo$VungleMediationSettings$Builder", typeof (Builder));

				internal static new IntPtr class_ref {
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

				protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}


				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mopub.mobileads']/class[@name='VungleRewardedVideo.VungleMediationSettings.Builder']/constructor[@name='VungleRewardedVideo.VungleMediationSettings.Builder' and count(parameter)=0]"
				[Register (".ctor", "()V", "")]
				public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Uses the same guard and three-step Java construction as the outer
					// constructors, here for the builder's no-argument Java constructor.
					if (Handle != IntPtr.Zero)
						return;

					try {
						var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					} finally {
					}
				}
			}
		}
	}
}
