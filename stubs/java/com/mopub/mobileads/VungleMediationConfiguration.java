// Stand-in for the adapter's com.mopub.mobileads.VungleMediationConfiguration: only the types that the rewarded
// video's mediation settings extend.
package com.mopub.mobileads;

public class VungleMediationConfiguration {
    public static class Builder {
    }
}
