/*
 * Test support for the Vungle adapter bindings. An xUnit collection fixture, built once for the
 * collection, makes the first two CheckAndInitializeSdk calls on one interstitial and keeps both
 * results. It also offers helpers that build AdData and that call Java methods on an object
 * through JNI. The two adapter subclasses reach the protected members through public wrappers, and
 * each override logs its Java method name before passing to the base, so a test can compare the
 * logged order with what it called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Com.Mopub.Mobileads;
using Java.Interop;
using MoPub.Common;
using MoPub.MobileAds;
using Xunit;

// All tests share one JVM and so one router, whose SDK this fixture initialises before any test runs.
[CollectionDefinition ("jvm")]
public class Jvm : ICollectionFixture<Jvm> {
	/// <summary>
	/// Results of the first and of the second CheckAndInitializeSdk on the same adapter, both made
	/// with a null activity and null data.
	/// </summary>
	public readonly bool FirstCheck, SecondCheck;

	public Jvm ()
	{
		var adapter = new TestInterstitial ();
		FirstCheck = adapter.Check ();
		SecondCheck = adapter.Check ();
	}

	public static AdData AdDataFor (string placementId)
	{
		var adData = new AdData ();
		adData.PutExtra ("placementId", placementId);
		return adData;
	}

	// Calls a Java method on the Java object as Java code would: a string comes back as a string, another object
	// as its local reference.
	public static unsafe object Call (IJavaObject target, string classname, string name, string signature, params object [] args)
	{
		var method = JNIEnv.GetMethodID (JNIEnv.FindClass (classname), name, signature);
		// A bool becomes a jboolean, a string a new Java string, and a Java object its handle;
		// anything else, null included, passes a null reference.
		var values = args.Select (a => a switch {
			bool b => new JniArgumentValue (b),
			string s => new JniArgumentValue (JNIEnv.NewString (s)),
			IJavaObject o => new JniArgumentValue (o.Handle),
			_ => new JniArgumentValue (IntPtr.Zero),
		}).ToArray ();
		fixed (JniArgumentValue* p = values) {
			// The return type is read from the end of the signature: for example "()V" calls as
			// void and gives null, "()Z" gives a bool, and any other signature calls as an object
			// method.
			if (signature.EndsWith ("V")) {
				JNIEnv.CallVoidMethod (target.Handle, method, p);
				return null;
			}
			if (signature.EndsWith ("Z"))
				return JNIEnv.CallBooleanMethod (target.Handle, method, p);
			var result = JNIEnv.CallObjectMethod (target.Handle, method, p);
			// TransferLocalRef deletes the returned string reference once it is copied; a null
			// Java string comes back as null.
			return signature.EndsWith ("String;") ? JNIEnv.GetString (result, JniHandleOwnership.TransferLocalRef) : result;
		}
	}
}

// The adapters' members are protected: a C# subclass of each reaches them, and records each override that runs.
public interface ITestAdapter : IJavaObject {
	List<string> Calls { get; }
	void DoLoad (AdData adData);
	bool Check ();
	string Id { get; }
	ILifecycleListener Listener { get; }
	void Invalidate ();
}

class TestInterstitial : VungleInterstitial, ITestAdapter {
	public List<string> Calls { get; } = new List<string> ();
	public void DoLoad (AdData adData) => Load (null, adData);
	public bool Check () => CheckAndInitializeSdk (null, null);
	public string Id => AdNetworkId;
	public ILifecycleListener Listener => LifecycleListener;
	public void Invalidate () => OnInvalidate ();

	/// <summary>
	/// Calls.Add runs before the base call, so the entry is logged even when the base member
	/// throws.
	/// </summary>
	protected override string AdNetworkId { get { Calls.Add ("getAdNetworkId"); return base.AdNetworkId; } }
	protected override ILifecycleListener LifecycleListener { get { Calls.Add ("getLifecycleListener"); return base.LifecycleListener; } }
	protected override bool CheckAndInitializeSdk (Activity launcherActivity, AdData adData) { Calls.Add ("checkAndInitializeSdk"); return base.CheckAndInitializeSdk (launcherActivity, adData); }
	protected override void Load (Context context, AdData adData) { Calls.Add ("load"); base.Load (context, adData); }
	protected override void OnInvalidate () { Calls.Add ("onInvalidate"); base.OnInvalidate (); }
}

/// <summary>
/// Mirrors TestInterstitial over VungleRewardedVideo, with its own Calls list.
/// </summary>
class TestRewardedVideo : VungleRewardedVideo, ITestAdapter {
	public List<string> Calls { get; } = new List<string> ();
	public void DoLoad (AdData adData) => Load (null, adData);
	public bool Check () => CheckAndInitializeSdk (null, null);
	public string Id => AdNetworkId;
	public ILifecycleListener Listener => LifecycleListener;
	public void Invalidate () => OnInvalidate ();

	protected override string AdNetworkId { get { Calls.Add ("getAdNetworkId"); return base.AdNetworkId; } }
	protected override ILifecycleListener LifecycleListener { get { Calls.Add ("getLifecycleListener"); return base.LifecycleListener; } }
	protected override bool CheckAndInitializeSdk (Activity launcherActivity, AdData adData) { Calls.Add ("checkAndInitializeSdk"); return base.CheckAndInitializeSdk (launcherActivity, adData); }
	protected override void Load (Context context, AdData adData) { Calls.Add ("load"); base.Load (context, adData); }
	protected override void OnInvalidate () { Calls.Add ("onInvalidate"); base.OnInvalidate (); }
}
