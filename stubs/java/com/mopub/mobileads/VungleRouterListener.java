// Stand-in for the adapter's com.mopub.mobileads.VungleRouterListener: the callbacks that the router makes.
package com.mopub.mobileads;

public interface VungleRouterListener {
    void onAdAvailabilityUpdate(String placementId, boolean isAdAvailable);

    void onAdClick(String placementId);

    void onAdEnd(String placementId);

    void onAdLeftApplication(String placementId);

    void onAdRewarded(String placementId);

    void onAdStart(String placementId);

    void onAdViewed(String placementId);

    void onUnableToPlayAd(String placementId, String reason);
}
