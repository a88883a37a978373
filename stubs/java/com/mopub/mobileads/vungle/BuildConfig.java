// Stand-in for the adapter's generated com.mopub.mobileads.vungle.BuildConfig.
package com.mopub.mobileads.vungle;

public final class BuildConfig {
    @Deprecated
    public static final String APPLICATION_ID = "com.mopub.mobileads.vungle";
    public static final String BUILD_TYPE = "release";
    public static final boolean DEBUG = false;
    public static final String FLAVOR = "";
    public static final String LIBRARY_PACKAGE_NAME = "com.mopub.mobileads.vungle";
    public static final String NETWORK_NAME = "vungle";
    public static final int VERSION_CODE = -1;
    public static final String VERSION_NAME = "6.9.1.0";
}
