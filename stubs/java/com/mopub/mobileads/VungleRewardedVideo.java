// Stand-in for the adapter's com.mopub.mobileads.VungleRewardedVideo: loads a placement through the router, whose
// LifecycleListener it answers.
package com.mopub.mobileads;

import android.app.Activity;
import android.content.Context;
import com.mopub.common.LifecycleListener;

public class VungleRewardedVideo extends BaseAd {
    private String placementId = "";

    @Override
    protected String getAdNetworkId() {
        return placementId;
    }

    @Override
    protected LifecycleListener getLifecycleListener() {
        return VungleRouter.getInstance().getLifecycleListener();
    }

    @Override
    protected boolean checkAndInitializeSdk(Activity launcherActivity, AdData adData) {
        return VungleRouter.getInstance().initialize();
    }

    @Override
    protected void load(Context context, AdData adData) {
        placementId = VungleRouter.getInstance().register(adData);
    }

    @Override
    protected void onInvalidate() {
        VungleRouter.getInstance().unregister(placementId);
        placementId = "";
    }

    public static class VungleMediationSettings extends VungleMediationConfiguration {
        public static class Builder extends VungleMediationConfiguration.Builder {
        }
    }
}
