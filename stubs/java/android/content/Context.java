// Stand-in for Android's android.content.Context: only the type that the adapters take.
package android.content;

public class Context {
}
