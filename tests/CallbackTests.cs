/*
 * Tests make Java calls on the Java peers of C# objects through Jvm.Call, naming the class, method
 * and JNI signature. They check that Java dispatch reaches C# overrides, that base calls go on to
 * the Java adapter, and that results and exceptions come back. RouterListener records each
 * callback as a string. PartialInterstitial overrides only OnInvalidate, so Java keeps its own
 * members for everything else.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Mopub.Mobileads;
using Xunit;

// Java calls into C# objects through their Java peers.
[Collection ("jvm")]
public class CallbackTests {
	/// <summary>
	/// JNI class names use slashes, not dots.
	/// </summary>
	const string Listener = "com/mopub/mobileads/VungleRouterListener";
	/// <summary>
	/// JNI signature for a method that takes a Context and an AdData and returns void.
	/// </summary>
	const string LoadSignature = "(Landroid/content/Context;Lcom/mopub/mobileads/AdData;)V";

	class RouterListener : Java.Lang.Object, IVungleRouterListener {
		/// <summary>
		/// Calls are kept in arrival order, so the test compares the whole sequence at once.
		/// </summary>
		public readonly List<string> Calls = new List<string> ();
		public void OnAdAvailabilityUpdate (string p0, bool p1) => Calls.Add ($"onAdAvailabilityUpdate {p0} {p1}");
		public void OnAdClick (string p0) => Calls.Add ($"onAdClick {p0}");
		public void OnAdEnd (string p0) => Calls.Add ($"onAdEnd {p0}");
		public void OnAdLeftApplication (string p0) => Calls.Add ($"onAdLeftApplication {p0}");
		public void OnAdRewarded (string p0) => Calls.Add ($"onAdRewarded {p0}");
		public void OnAdStart (string p0) => Calls.Add ($"onAdStart {p0}");
		public void OnAdViewed (string p0) => Calls.Add ($"onAdViewed {p0}");
		/// <summary>
		/// p1 can arrive as null from Java, as in the onUnableToPlayAd call below, so it is printed
		/// as "null".
		/// </summary>
		public void OnUnableToPlayAd (string p0, string p1) => Calls.Add ($"onUnableToPlayAd {p0} {p1 ?? "null"}");
	}

	class PartialInterstitial : VungleInterstitial {
		public bool Invalidated;
		protected override void OnInvalidate () => Invalidated = true;
	}

	[Fact]
	public void JavaCallsReachTheRouterListener ()
	{
		var listener = new RouterListener ();
		// "Z" is the JNI boolean type; C# interpolation prints it as True or False, as the
		// expected list shows.
		Jvm.Call (listener, Listener, "onAdAvailabilityUpdate", "(Ljava/lang/String;Z)V", "a", true);
		Jvm.Call (listener, Listener, "onAdAvailabilityUpdate", "(Ljava/lang/String;Z)V", "b", false);
		foreach (var callback in new [] { "onAdClick", "onAdEnd", "onAdLeftApplication", "onAdRewarded", "onAdStart", "onAdViewed" })
			Jvm.Call (listener, Listener, callback, "(Ljava/lang/String;)V", "c");
		Jvm.Call (listener, Listener, "onUnableToPlayAd", "(Ljava/lang/String;Ljava/lang/String;)V", "d", null);
		Assert.Equal (new [] { "onAdAvailabilityUpdate a True", "onAdAvailabilityUpdate b False", "onAdClick c", "onAdEnd c", "onAdLeftApplication c",
			"onAdRewarded c", "onAdStart c", "onAdViewed c", "onUnableToPlayAd d null" }, listener.Calls);
	}

	[Theory]
	[InlineData (typeof (TestInterstitial), "com/mopub/mobileads/VungleInterstitial")]
	[InlineData (typeof (TestRewardedVideo), "com/mopub/mobileads/VungleRewardedVideo")]
	public void JavaCallsReachTheAdapterOverridesAndTheirBaseCallsTheJavaAdapter (Type type, string classname)
	{
		var adapter = (ITestAdapter) Activator.CreateInstance (type);
		// The null is the Context argument.
		Jvm.Call (adapter, classname, "load", LoadSignature, null, Jvm.AdDataFor ("java-1"));
		Assert.Equal ("java-1", Jvm.Call (adapter, classname, "getAdNetworkId", "()Ljava/lang/String;"));
		Assert.Equal (false, Jvm.Call (adapter, classname, "checkAndInitializeSdk", "(Landroid/app/Activity;Lcom/mopub/mobileads/AdData;)Z", null, null));
		// The interstitial has no listener, so Java should return a null reference; the rewarded
		// video should return a non-zero handle.
		Assert.Equal (adapter.Listener == null, (IntPtr) Jvm.Call (adapter, classname, "getLifecycleListener", "()Lcom/mopub/common/LifecycleListener;") == IntPtr.Zero);
		Jvm.Call (adapter, classname, "onInvalidate", "()V");
		Assert.Equal ("", adapter.Id);
		// Besides the five Java calls, the list expects a second getLifecycleListener and a final
		// getAdNetworkId. These fall where the test reads adapter.Listener and adapter.Id.
		Assert.Equal (new [] { "load", "getAdNetworkId", "checkAndInitializeSdk", "getLifecycleListener", "getLifecycleListener", "onInvalidate", "getAdNetworkId" }, adapter.Calls);
	}

	[Fact]
	public void JavaRunsItsOwnMemberWhereTheSubclassDoesNotOverride ()
	{
		var adapter = new PartialInterstitial ();
		Jvm.Call (adapter, "com/mopub/mobileads/VungleInterstitial", "load", LoadSignature, null, Jvm.AdDataFor ("java-2"));
		Jvm.Call (adapter, "com/mopub/mobileads/VungleInterstitial", "onInvalidate", "()V");
		Assert.True (adapter.Invalidated);
		// The id is still "java-2" after onInvalidate, unlike the empty id in the test above,
		// because this override does not call the base member.
		Assert.Equal ("java-2", Jvm.Call (adapter, "com/mopub/mobileads/VungleInterstitial", "getAdNetworkId", "()Ljava/lang/String;"));
	}

	[Fact]
	public void ExceptionInAnOverrideReachesTheJavaCaller ()
	{
		// The null AdData makes the override fail. The Java caller sees the failure, and its
		// message names both RuntimeException and NullPointerException.
		var e = Assert.Throws<Exception> (() => Jvm.Call (new TestInterstitial (), "com/mopub/mobileads/VungleInterstitial", "load", LoadSignature, null, null));
		Assert.Contains ("java.lang.RuntimeException", e.Message);
		Assert.Contains ("NullPointerException", e.Message);
	}
}
