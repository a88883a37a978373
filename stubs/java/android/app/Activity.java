// Stand-in for Android's android.app.Activity: only the type that the adapters take.
package android.app;

import android.content.Context;

public class Activity extends Context {
}
