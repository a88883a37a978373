// Stand-in for the adapter's com.mopub.mobileads.VungleRouter: one instance that keeps whether the ad network's SDK
// is initialised and which placements are loaded; no ad network is reached.
package com.mopub.mobileads;

import com.mopub.common.LifecycleListener;
import java.util.HashSet;
import java.util.Set;

public class VungleRouter {
    /** The extra of an AdData that names the placement to load. */
    public static final String PLACEMENT_ID_KEY = "placementId";

    private static final VungleRouter instance = new VungleRouter();

    private final Set<String> placements = new HashSet<>();
    private final LifecycleListener lifecycleListener = new LifecycleListener() {
    };
    private boolean initialized;

    public static VungleRouter getInstance() {
        return instance;
    }

    /** Initialises the SDK once; answers whether this call did it. */
    synchronized boolean initialize() {
        boolean first = !initialized;
        initialized = true;
        return first;
    }

    LifecycleListener getLifecycleListener() {
        return lifecycleListener;
    }

    /** Registers the placement that the ad data names; answers its id, "" where it names none. */
    synchronized String register(AdData adData) {
        String placementId = adData.getExtras().getOrDefault(PLACEMENT_ID_KEY, "");
        if (!placementId.isEmpty()) {
            placements.add(placementId);
        }
        return placementId;
    }

    synchronized void unregister(String placementId) {
        placements.remove(placementId);
    }
}
