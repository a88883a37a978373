/*
 * Lets C# code use the Java class com/mopub/mobileads/VungleInterstitial as a managed subclass of
 * BaseAd through JNI. Each overridable Java method has three parts. A managed member calls the
 * Java method by its "name.signature" string through _members. A static n_ function is the entry
 * point Java calls back into: it finds the managed peer and calls that member. A Get...Handler
 * method creates the delegate for the n_ function on first use and caches it in a static cb_
 * field. The Register attribute on each member links the Java name and signature to its handler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mopub.Mobileads {
	[global::Android.Runtime.Register ("com/mopub/mobileads/VungleInterstitial", DoNotGenerateAcw=true)]
	public class VungleInterstitial : global::MoPub.MobileAds.BaseAd {
		/// <summary>
		/// Cached callback delegates, one per Java method. Each stays null until its Get...Handler
		/// method is first called.
		/// </summary>
		static Delegate cb_getAdNetworkId;
		static Delegate cb_getLifecycleListener;
		static Delegate cb_checkAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_;
		static Delegate cb_load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_;
		static Delegate cb_onInvalidate;
		
		/// <summary>
		/// These constants copy Java static fields named in their Register attributes. C# inlines
		/// their string values into callers when compiling.
		/// </summary>
		[global::Android.Runtime.Register ("AD_ORIENTATION_KEY")]
		[global::System.Obsolete ("deprecated")]
		public const string AdOrientationKey = "vungleAdOrientation";
		
		[global::Android.Runtime.Register ("FLEX_VIEW_CLOSE_TIME_KEY")]
		[global::System.Obsolete ("deprecated")]
		public const string FlexViewCloseTimeKey = "vungleFlexViewCloseTimeInSec";
		
		[global::Android.Runtime.Register ("ORDINAL_VIEW_COUNT_KEY")]
		[global::System.Obsolete ("deprecated")]
		public const string OrdinalViewCountKey = "vungleOrdinalViewCount";
		
		[global::Android.Runtime.Register ("SOUND_ENABLED_KEY")]
		[global::System.Obsolete ("deprecated")]
		public const string SoundEnabledKey = "vungleSoundEnabled";

		/// <summary>
		/// JNI handle of the Java class, resolved through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's members so that base-class lookups use VungleInterstitial rather
		/// than BaseAd.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class this type's Java class, so calls are resolved against
		/// VungleInterstitial.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer decides whether this wrapper takes over the
		/// given JNI reference.
		/// </summary>
		protected VungleInterstitial (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Resolves and caches Java method IDs by the "name.signature" strings used throughout this
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/VungleInterstitial", typeof (VungleInterstitial));
		
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe VungleInterstitial () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the wrapper is already bound to a Java object, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass get a matching Java class. SetHandle
				// adopts the new local reference, and FinishCreateInstance then runs the Java
				// "()V" constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Creates the wrapped delegate once and returns the cached one after that.
		/// </summary>
		static Delegate GetGetAdNetworkIdHandler ()
		{
			if (cb_getAdNetworkId == null)
				cb_getAdNetworkId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdNetworkId);
			return cb_getAdNetworkId;
		}

		/// <summary>
		/// Java calls this when getAdNetworkId runs. DoNotTransfer leaves ownership of native__this
		/// with Java. The managed AdNetworkId value, which an override may supply, is returned to
		/// Java as a new Java string.
		/// </summary>
		static IntPtr n_GetAdNetworkId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<VungleInterstitial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdNetworkId);
		}

		protected override unsafe string AdNetworkId {
			[global::Android.Runtime.Register ("getAdNetworkId", "()Ljava/lang/String;", "GetGetAdNetworkIdHandler")]
			get {
				try {
					// Virtual dispatch lets a Java-side override answer. TransferLocalRef lets
					// GetString release the local reference after copying the text.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAdNetworkId.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetLifecycleListenerHandler ()
		{
			if (cb_getLifecycleListener == null)
				cb_getLifecycleListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLifecycleListener);
			return cb_getLifecycleListener;
		}

		/// <summary>
		/// Same callback pattern as n_GetAdNetworkId. The listener goes back to Java as a local JNI
		/// handle.
		/// </summary>
		static IntPtr n_GetLifecycleListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<VungleInterstitial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LifecycleListener);
		}

		protected override unsafe global::MoPub.Common.ILifecycleListener LifecycleListener {
			[global::Android.Runtime.Register ("getLifecycleListener", "()Lcom/mopub/common/LifecycleListener;", "GetGetLifecycleListenerHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLifecycleListener.()Lcom/mopub/common/LifecycleListener;", this, null);
					// Wraps the returned Java object as an ILifecycleListener and takes over its
					// local reference.
					return global::Java.Lang.Object.GetObject<global::MoPub.Common.ILifecycleListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetCheckAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_Handler ()
		{
			if (cb_checkAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_ == null)
				cb_checkAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CheckAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_);
			return cb_checkAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_;
		}

		/// <summary>
		/// Both arguments are looked up with DoNotTransfer because their references still belong to
		/// the Java caller. The bool result from CheckAndInitializeSdk passes straight back to
		/// Java.
		/// </summary>
		static bool n_CheckAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_launcherActivity, IntPtr native_adData)
		{
			var __this = global::Java.Lang.Object.GetObject<VungleInterstitial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var launcherActivity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_launcherActivity, JniHandleOwnership.DoNotTransfer);
			var adData = global::Java.Lang.Object.GetObject<global::MoPub.MobileAds.AdData> (native_adData, JniHandleOwnership.DoNotTransfer);
			return __this.CheckAndInitializeSdk (launcherActivity, adData);
		}

		[global::Android.Runtime.Register ("checkAndInitializeSdk", "(Landroid/app/Activity;Lcom/mopub/mobileads/AdData;)Z", "GetCheckAndInitializeSdk_Landroid_app_Activity_Lcom_mopub_mobileads_AdData_Handler")]
		protected override unsafe bool CheckAndInitializeSdk (global::Android.App.Activity launcherActivity, global::MoPub.MobileAds.AdData adData)
		{
			try {
				// Two argument slots, in the order of the JNI signature. A null argument becomes
				// IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((launcherActivity == null) ? IntPtr.Zero : launcherActivity.Handle);
				__args [1] = new JniArgumentValue ((adData == null) ? IntPtr.Zero : adData.Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkAndInitializeSdk.(Landroid/app/Activity;Lcom/mopub/mobileads/AdData;)Z", this, __args);
			} finally {
				// Keeps the managed wrappers reachable until the Java call returns, so their
				// handles stay valid during the call.
				global::System.GC.KeepAlive (launcherActivity);
				global::System.GC.KeepAlive (adData);
			}
		}

		/// <summary>
		/// Same lazy caching as the other handlers, for load.
		/// </summary>
		static Delegate GetLoad_Landroid_content_Context_Lcom_mopub_mobileads_AdData_Handler ()
		{
			if (cb_load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_ == null)
				cb_load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_);
			return cb_load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_;
		}

		/// <summary>
		/// Java calls this when load runs. It converts context and adData without taking their
		/// references and passes them to Load.
		/// </summary>
		static void n_Load_Landroid_content_Context_Lcom_mopub_mobileads_AdData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_adData)
		{
			var __this = global::Java.Lang.Object.GetObject<VungleInterstitial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var adData = global::Java.Lang.Object.GetObject<global::MoPub.MobileAds.AdData> (native_adData, JniHandleOwnership.DoNotTransfer);
			__this.Load (context, adData);
		}

		[global::Android.Runtime.Register ("load", "(Landroid/content/Context;Lcom/mopub/mobileads/AdData;)V", "GetLoad_Landroid_content_Context_Lcom_mopub_mobileads_AdData_Handler")]
		protected override unsafe void Load (global::Android.Content.Context context, global::MoPub.MobileAds.AdData adData)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The context is passed first and adData second, as the signature requires. Null
				// arguments become a Java null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((adData == null) ? IntPtr.Zero : adData.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("load.(Landroid/content/Context;Lcom/mopub/mobileads/AdData;)V", this, __args);
			} finally {
				// Keeps context and adData alive until InvokeVirtualVoidMethod has finished.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (adData);
			}
		}

		/// <summary>
		/// Same lazy caching as the other handlers, for onInvalidate.
		/// </summary>
		static Delegate GetOnInvalidateHandler ()
		{
			if (cb_onInvalidate == null)
				cb_onInvalidate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnInvalidate);
			return cb_onInvalidate;
		}

		/// <summary>
		/// Java calls this when onInvalidate runs. It forwards to the managed OnInvalidate on the
		/// peer object.
		/// </summary>
		static void n_OnInvalidate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<VungleInterstitial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnInvalidate ();
		}

		[global::Android.Runtime.Register ("onInvalidate", "()V", "GetOnInvalidateHandler")]
		protected override unsafe void OnInvalidate ()
		{
			try {
				// No arguments are passed, so null stands in for the argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onInvalidate.()V", this, null);
			} finally {
			}
		}

	}
}
