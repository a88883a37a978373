/*
 * Tests in the "jvm" collection check that C# binding types create Java objects and that calls
 * made from C# reach the Java adapters and bring back their results. xUnit passes the shared Jvm
 * fixture through the constructor. DriveAdapter runs one load, check and invalidate sequence for
 * both the interstitial and the rewarded video tests. Each of those tests then checks its own
 * lifecycle listener case.
 */
using System;
using Com.Mopub.Mobileads;
using Com.Mopub.Mobileads.Vungle;
using MoPub.Common;
using MoPub.MobileAds;
using Xunit;

// C# calls into the Java adapter classes.
[Collection ("jvm")]
public class BindingTests {
	/// <summary>
	/// Shared fixture instance; only the CheckAndInitializeSdk test reads it.
	/// </summary>
	readonly Jvm jvm;

	public BindingTests (Jvm jvm)
	{
		this.jvm = jvm;
	}

	[Fact]
	public void BuildConfigCreatesItsJavaObject ()
	{
		Assert.NotEqual (IntPtr.Zero, new BuildConfig ().Handle);
		Assert.Equal ("vungle", BuildConfig.NetworkName);
	}

	// Load, CheckAndInitializeSdk, AdNetworkId, LifecycleListener and OnInvalidate bring back the Java adapter's answers.
	static void DriveAdapter (ITestAdapter adapter, string placementId)
	{
		adapter.DoLoad (Jvm.AdDataFor (placementId));
		Assert.Equal (placementId, adapter.Id);
		Assert.False (adapter.Check ());
		adapter.Invalidate ();
		// After invalidation the id no longer reads as the placement loaded above.
		Assert.Equal ("", adapter.Id);
	}

	[Fact]
	public void InterstitialReachesTheJavaAdapter ()
	{
		var adapter = new TestInterstitial ();
		DriveAdapter (adapter, "interstitial-1");
		// The interstitial adapter has no lifecycle listener, so no wrapper is made.
		Assert.Null (adapter.Listener);
	}

	[Fact]
	public void RewardedVideoReachesTheJavaAdapterAndWrapsItsLifecycleListener ()
	{
		var adapter = new TestRewardedVideo ();
		DriveAdapter (adapter, "rewarded-1");
		Assert.IsAssignableFrom<ILifecycleListener> (adapter.Listener);
		// A non-zero handle shows the wrapper is bound to a live Java object.
		Assert.NotEqual (IntPtr.Zero, adapter.Listener.Handle);
	}

	[Fact]
	public void MediationSettingsBuilderCreatesItsJavaObject ()
	{
#pragma warning disable CS0618
		// CS0618 is the warning for members marked obsolete; it is silenced only around this line.
		Assert.NotEqual (IntPtr.Zero, new VungleRewardedVideo.VungleMediationSettings.Builder ().Handle);
#pragma warning restore CS0618
	}

	[Fact]
	public void RouterComesBackAsTheSameObject ()
	{
		var router = VungleRouter.Instance;
		Assert.NotEqual (IntPtr.Zero, router.Handle);
		// Reading Instance twice must give back the same C# object, not a new wrapper each time.
		Assert.Same (router, VungleRouter.Instance);
	}

	[Fact]
	public void AdDataWithoutPlacementLoadsNone ()
	{
		var adapter = new TestInterstitial ();
		adapter.DoLoad (new AdData ());
		Assert.Equal ("", adapter.Id);
	}

	[Fact]
	public void CheckAndInitializeSdkBringsBackBothAnswers ()
	{
		Assert.True (jvm.FirstCheck);
		Assert.False (jvm.SecondCheck);
	}

	[Fact]
	public void NullArgumentReachesJavaAsNullAndJavasExceptionComesBack ()
	{
		// Assert.Throws requires the exact type Exception, so the Java exception must come back as
		// that base type.
		var e = Assert.Throws<Exception> (() => new TestInterstitial ().DoLoad (null));
		Assert.Contains ("java.lang.NullPointerException", e.Message);
	}
}
