// Stand-in for the ad SDK's com.mopub.common.LifecycleListener: only the type that the adapters answer.
package com.mopub.common;

public interface LifecycleListener {
}
