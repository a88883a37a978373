// Stand-in for the ad SDK's com.mopub.mobileads.BaseAd: the members that the adapters implement.
package com.mopub.mobileads;

import android.app.Activity;
import android.content.Context;
import com.mopub.common.LifecycleListener;

public abstract class BaseAd {
    protected abstract String getAdNetworkId();

    protected abstract LifecycleListener getLifecycleListener();

    protected abstract boolean checkAndInitializeSdk(Activity launcherActivity, AdData adData);

    protected abstract void load(Context context, AdData adData);

    protected abstract void onInvalidate();
}
