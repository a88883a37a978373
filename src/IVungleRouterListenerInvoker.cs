/*
 * Bridges calls from Java into managed code for the VungleRouterListener interface. Each of its
 * eight callbacks has a cached delegate field, a getter that builds that delegate once, and a
 * static n_ method that the delegate wraps. The interface's Register attributes name these
 * getters, so registration finds them by name string and Java calls land in the n_ methods. Each
 * n_ method resolves the Java receiver to its managed IVungleRouterListener, turns Java string
 * handles into managed strings, and calls the matching interface method. The delegates are static
 * and shared by all instances.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Mopub.Mobileads
{
	[Register ("com/mopub/mobileads/VungleRouterListener", DoNotGenerateAcw=true)]
	internal class IVungleRouterListenerInvoker : global::Java.Lang.Object {

		/// <summary>
		/// Binds this type to the Java interface name, so JniPeerMembers lookups and
		/// ManagedPeerType refer to VungleRouterListener.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/VungleRouterListener", typeof (IVungleRouterListenerInvoker));
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; } 
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; the ownership flag decides whether this wrapper takes
		/// over that reference and later releases it.
		/// </summary>
		public IVungleRouterListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Cached delegate; it stays null until its getter first runs and is then reused for every
		/// later request.
		/// </summary>
		static Delegate cb_onAdAvailabilityUpdate_Ljava_lang_String_Z;
#pragma warning disable 0169
		/// <summary>
		/// Warning 0169 is disabled around these members because they are reached through the name
		/// in the interface's Register string, not by direct calls. The getter wraps
		/// n_OnAdAvailabilityUpdate with JNINativeWrapper.CreateDelegate so it can be called across
		/// the Java–managed boundary.
		/// </summary>
		static Delegate GetOnAdAvailabilityUpdate_Ljava_lang_String_ZHandler ()
		{
			// The delegate is built lazily on the first request and the same instance is returned
			// afterwards.
			if (cb_onAdAvailabilityUpdate_Ljava_lang_String_Z == null)
				cb_onAdAvailabilityUpdate_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnAdAvailabilityUpdate_Ljava_lang_String_Z);
			return cb_onAdAvailabilityUpdate_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Receives the JNI environment, the Java listener object and the raw arguments.
		/// DoNotTransfer leaves the caller's local references owned by the JNI call, so neither the
		/// listener lookup nor the string conversion frees them. The boolean already arrives as a
		/// managed bool, so only the string handle needs converting: for a Java call
		/// onAdAvailabilityUpdate(id, true), p0 becomes a managed copy of id and p1 is true.
		/// </summary>
		static void n_OnAdAvailabilityUpdate_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Mopub.Mobileads.IVungleRouterListener __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.IVungleRouterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the managed implementation behind native__this, which GetObject
			// returns typed as the interface.
			__this.OnAdAvailabilityUpdate (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_onAdClick_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnAdClick_Ljava_lang_String_Handler ()
		{
			if (cb_onAdClick_Ljava_lang_String_ == null)
				cb_onAdClick_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAdClick_Ljava_lang_String_);
			return cb_onAdClick_Ljava_lang_String_;
		}

		/// <summary>
		/// Uses the same pattern as the other single-string callbacks: resolve the listener,
		/// convert the one string handle, then forward the click.
		/// </summary>
		static void n_OnAdClick_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mopub.Mobileads.IVungleRouterListener __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.IVungleRouterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdClick (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onAdEnd, built by the getter below.
		/// </summary>
		static Delegate cb_onAdEnd_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnAdEnd_Ljava_lang_String_Handler ()
		{
			if (cb_onAdEnd_Ljava_lang_String_ == null)
				cb_onAdEnd_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAdEnd_Ljava_lang_String_);
			return cb_onAdEnd_Ljava_lang_String_;
		}

		/// <summary>
		/// Resolves the listener and converts the string before forwarding the end event.
		/// </summary>
		static void n_OnAdEnd_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mopub.Mobileads.IVungleRouterListener __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.IVungleRouterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdEnd (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onAdLeftApplication.
		/// </summary>
		static Delegate cb_onAdLeftApplication_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnAdLeftApplication_Ljava_lang_String_Handler ()
		{
			if (cb_onAdLeftApplication_Ljava_lang_String_ == null)
				cb_onAdLeftApplication_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAdLeftApplication_Ljava_lang_String_);
			return cb_onAdLeftApplication_Ljava_lang_String_;
		}

		/// <summary>
		/// Uses the same resolve-convert-forward sequence for the left-application callback.
		/// </summary>
		static void n_OnAdLeftApplication_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mopub.Mobileads.IVungleRouterListener __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.IVungleRouterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdLeftApplication (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onAdRewarded.
		/// </summary>
		static Delegate cb_onAdRewarded_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnAdRewarded_Ljava_lang_String_Handler ()
		{
			if (cb_onAdRewarded_Ljava_lang_String_ == null)
				cb_onAdRewarded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAdRewarded_Ljava_lang_String_);
			return cb_onAdRewarded_Ljava_lang_String_;
		}

		/// <summary>
		/// Uses the same resolve-convert-forward sequence for the reward callback.
		/// </summary>
		static void n_OnAdRewarded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mopub.Mobileads.IVungleRouterListener __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.IVungleRouterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdRewarded (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onAdStart.
		/// </summary>
		static Delegate cb_onAdStart_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnAdStart_Ljava_lang_String_Handler ()
		{
			if (cb_onAdStart_Ljava_lang_String_ == null)
				cb_onAdStart_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAdStart_Ljava_lang_String_);
			return cb_onAdStart_Ljava_lang_String_;
		}

		/// <summary>
		/// Uses the same resolve-convert-forward sequence for the start callback.
		/// </summary>
		static void n_OnAdStart_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mopub.Mobileads.IVungleRouterListener __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.IVungleRouterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdStart (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onAdViewed.
		/// </summary>
		static Delegate cb_onAdViewed_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnAdViewed_Ljava_lang_String_Handler ()
		{
			if (cb_onAdViewed_Ljava_lang_String_ == null)
				cb_onAdViewed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAdViewed_Ljava_lang_String_);
			return cb_onAdViewed_Ljava_lang_String_;
		}

		/// <summary>
		/// Uses the same resolve-convert-forward sequence for the viewed callback.
		/// </summary>
		static void n_OnAdViewed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mopub.Mobileads.IVungleRouterListener __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.IVungleRouterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdViewed (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onUnableToPlayAd, the only callback that takes two strings.
		/// </summary>
		static Delegate cb_onUnableToPlayAd_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnUnableToPlayAd_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// The delegate type has four IntPtr parameters: the environment, the receiver and the
			// two string handles.
			if (cb_onUnableToPlayAd_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onUnableToPlayAd_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnUnableToPlayAd_Ljava_lang_String_Ljava_lang_String_);
			return cb_onUnableToPlayAd_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both string handles are converted independently before the call, so either may be a Java
		/// null and then arrives as a managed null.
		/// </summary>
		static void n_OnUnableToPlayAd_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Mopub.Mobileads.IVungleRouterListener __this = global::Java.Lang.Object.GetObject<global::Com.Mopub.Mobileads.IVungleRouterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnUnableToPlayAd (p0, p1);
		}
#pragma warning restore 0169
	}
}
