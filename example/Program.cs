// Drives both adapters with each placement id given as an argument, then reads the other bound classes, printing
// what comes back from Java.
using System;
using Android.App;
using Android.Content;
using Com.Mopub.Mobileads;
using Com.Mopub.Mobileads.Vungle;
using MoPub.Common;
using MoPub.MobileAds;

// With no arguments the loop body never runs and only the three lines below print; each placement
// id gets its own AdData, which both adapters share.
foreach (var placementId in args) {
	var adData = new AdData ();
	adData.PutExtra ("placementId", placementId);
	new Interstitial ().Drive (adData);
	new RewardedVideo ().Drive (adData);
}
Console.WriteLine ($"mediation settings builder: {new VungleRewardedVideo.VungleMediationSettings.Builder ().Handle != IntPtr.Zero}");
// ReferenceEquals is true only when both reads of Instance hand back the same managed object.
Console.WriteLine ($"router: {VungleRouter.Instance.Handle != IntPtr.Zero}, the same object twice: {ReferenceEquals (VungleRouter.Instance, VungleRouter.Instance)}");
Console.WriteLine ($"build config: {new BuildConfig ().Handle != IntPtr.Zero}, {BuildConfig.NetworkName} {BuildConfig.VersionName}");

static class Adapter {
	public static void Drive (string name, AdData adData, Action<Context, AdData> load, Func<Activity, AdData, bool> checkAndInitializeSdk, Func<string> adNetworkId, Func<ILifecycleListener> lifecycleListener, Action onInvalidate)
	{
		load (null, adData);
		// Interpolation holes run left to right, so checkAndInitializeSdk, given a null activity,
		// runs before the id and the listener are read.
		Console.WriteLine ($"{name}: checkAndInitializeSdk {checkAndInitializeSdk (null, adData)}, ad network id \"{adNetworkId ()}\", lifecycle listener {(lifecycleListener () == null ? "null" : "a Java object")}");
		onInvalidate ();
		Console.WriteLine ($"{name}: after onInvalidate, ad network id \"{adNetworkId ()}\"");
	}
}

// The adapters' members are protected, so a subclass reaches them.
class Interstitial : VungleInterstitial {
	/// <summary>
	/// Protected methods pass as method groups bound to this object; the two properties need
	/// lambdas, since a property cannot be a method group.
	/// </summary>
	public void Drive (AdData adData) => Adapter.Drive ("interstitial", adData, Load, CheckAndInitializeSdk, () => AdNetworkId, () => LifecycleListener, OnInvalidate);
}

class RewardedVideo : VungleRewardedVideo {
	public void Drive (AdData adData) => Adapter.Drive ("rewarded video", adData, Load, CheckAndInitializeSdk, () => AdNetworkId, () => LifecycleListener, OnInvalidate);
}
