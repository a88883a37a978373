// Stand-ins for the ad SDK's C# binding types that the adapters use: BaseAd, AdData, ILifecycleListener and the
// invoker that wraps a Java LifecycleListener. They bind the Java stand-ins in stubs/java.
using System;
using Android.Runtime;
using Java.Interop;

namespace MoPub.Common {
	[Register ("com/mopub/common/LifecycleListener", "", "MoPub.Common.ILifecycleListenerInvoker")]
	public interface ILifecycleListener : IJavaObject {
	}

	[Register ("com/mopub/common/LifecycleListener", DoNotGenerateAcw = true)]
	internal class ILifecycleListenerInvoker : Java.Lang.Object, ILifecycleListener {
		public ILifecycleListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}

namespace MoPub.MobileAds {
	[Register ("com/mopub/mobileads/BaseAd", DoNotGenerateAcw = true)]
	public abstract class BaseAd : Java.Lang.Object {
		protected BaseAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected abstract string AdNetworkId { get; }

		protected abstract Common.ILifecycleListener LifecycleListener { get; }

		protected abstract bool CheckAndInitializeSdk (Android.App.Activity launcherActivity, AdData adData);

		protected abstract void Load (Android.Content.Context context, AdData adData);

		protected abstract void OnInvalidate ();
	}

	// Carries the extras (string keys and values) that a caller puts into it, a placement id among them.
	[Register ("com/mopub/mobileads/AdData", DoNotGenerateAcw = true)]
	public class AdData : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/mobileads/AdData", typeof (AdData));

		public override JniPeerMembers JniPeerMembers => _members;

		protected AdData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe AdData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			var r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public unsafe void PutExtra (string key, string value)
		{
			var native_key = JNIEnv.NewString (key);
			var native_value = JNIEnv.NewString (value);
			try {
				var args = stackalloc JniArgumentValue [] { new JniArgumentValue (native_key), new JniArgumentValue (native_value) };
				_members.InstanceMethods.InvokeVirtualVoidMethod ("putExtra.(Ljava/lang/String;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
