// Stand-in for the Android runtime's Android.Runtime types (Mono.Android): the Register attribute and the JNI calls
// that the bindings make, here made for real into this machine's JVM (OpenJDK plays the part of Android's runtime),
// which is started on first use with the compiled Java stand-ins (MopubAdapterVungle.jar) as its class path.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Java.Interop;

namespace Android.Runtime {
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	/// <summary>
	/// Only two members here; Mono.Android's enum also has TransferGlobalRef and DoNotRegister,
	/// which nothing in this stub can be given.
	/// </summary>
	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	/// <summary>
	/// CreateDelegate hands the delegate back unchanged, unlike Mono.Android, whose version wraps
	/// it so that a managed exception is caught before it reaches Java.
	/// </summary>
	public static class JNINativeWrapper {
		// The handlers run behind one native entry point that turns a managed exception into a Java one.
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	// The JNI functions by their place in struct JNINativeInterface_ of the JDK's include/jni.h. Each call is followed
	// by a check: a pending Java exception is cleared and thrown as a managed exception carrying Java's message.
	public static unsafe class JNIEnv {
		struct JavaVMInitArgs {
			public int Version, OptionCount;
			public IntPtr* Options;
			public byte IgnoreUnrecognized;
		}

		static readonly object gate = new object ();
		static IntPtr vm;
		/// <summary>
		/// Mono.Android gets each JNIEnv from the runtime that hosts it; this stub starts a JVM
		/// itself and caches each thread's env in this ThreadStatic field.
		/// </summary>
		[ThreadStatic] internal static IntPtr env;

		// The calling thread's JNIEnv: the JVM is started on first use, and any other thread is attached first.
		static IntPtr Env {
			get {
				if (env != IntPtr.Zero)
					return env;
				lock (gate) {
					if (vm == IntPtr.Zero) {
						Start ();
						return env;
					}
				}
				IntPtr e;
				((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [7]) (vm, &e, IntPtr.Zero); // AttachCurrentThreadAsDaemon
				return env = e;
			}
		}

		static void Start ()
		{
			var home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home))
				foreach (var dir in Environment.GetEnvironmentVariable ("PATH").Split (':')) {
					var java = new FileInfo (Path.Combine (dir, "java"));
					if (java.Exists) {
						home = Path.GetDirectoryName (Path.GetDirectoryName ((java.ResolveLinkTarget (true) ?? java).FullName));
						break;
					}
				}
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, JavaVMInitArgs*, int>) NativeLibrary.GetExport (NativeLibrary.Load (Path.Combine (home, "lib", "server", "libjvm.so")), "JNI_CreateJavaVM");
			var option = stackalloc IntPtr [] { Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + Path.Combine (AppContext.BaseDirectory, "MopubAdapterVungle.jar")), IntPtr.Zero };
			var args = new JavaVMInitArgs { Version = 0x00010008, OptionCount = 1, Options = option };
			IntPtr v, e;
			if (create (&v, &e, &args) != 0)
				throw new InvalidOperationException ("The JVM in " + home + " did not start.");
			env = e;
			vm = v;
			var peers = FindClass ("mono/android/ManagedPeers");
			fixed (byte* name = Utf8 ("invoke"), signature = Utf8 ("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/Object;")) {
				var method = stackalloc IntPtr [] { (IntPtr) name, (IntPtr) signature, (IntPtr) (delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) &Java.Lang.Object.Invoke };
				Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr*, int, int>) Fn (e, 215)) (e, peers, method, 1)); // RegisterNatives
			}
			DeleteLocalRef (peers);
		}

		static IntPtr Fn (IntPtr e, int index) => (*(IntPtr**) e) [index];

		static T Checked<T> (IntPtr e, T value)
		{
			ThrowPending (e);
			return value;
		}

		static void ThrowPending (IntPtr e)
		{
			var throwable = ((delegate* unmanaged<IntPtr, IntPtr>) Fn (e, 15)) (e);
			if (throwable == IntPtr.Zero)
				return;
			((delegate* unmanaged<IntPtr, void>) Fn (e, 17)) (e);
			var text = CallObjectMethod (throwable, GetMethodID (FindClass ("java/lang/Object"), "toString", "()Ljava/lang/String;"), null);
			DeleteLocalRef (throwable);
			// Here every Java exception becomes a plain System.Exception with the text of the
			// throwable's toString, whereas Mono.Android throws a managed Java.Lang.Throwable peer
			// of it.
			throw new Exception (GetString (text, JniHandleOwnership.TransferLocalRef));
		}

		static byte[] Utf8 (string value) => Encoding.UTF8.GetBytes (value + "\0");

		public static IntPtr FindClass (string classname)
		{
			var e = Env;
			fixed (byte* name = Utf8 (classname))
				return Checked (e, ((delegate* unmanaged<IntPtr, byte*, IntPtr>) Fn (e, 6)) (e, name));
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => MethodID (33, kls, name, signature);

		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => MethodID (113, kls, name, signature);

		static IntPtr MethodID (int index, IntPtr kls, string name, string signature)
		{
			var e = Env;
			fixed (byte* n = Utf8 (name), s = Utf8 (signature))
				return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, byte*, byte*, IntPtr>) Fn (e, index)) (e, kls, n, s));
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JniArgumentValue* parms)
		{
			var e = Env;
			return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) Fn (e, 36)) (e, jobject, jmethod, parms));
		}

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JniArgumentValue* parms)
		{
			var e = Env;
			return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, byte>) Fn (e, 39)) (e, jobject, jmethod, parms) != 0);
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JniArgumentValue* parms)
		{
			var e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>) Fn (e, 63)) (e, jobject, jmethod, parms);
			ThrowPending (e);
		}

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JniArgumentValue* parms)
		{
			var e = Env;
			return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) Fn (e, 66)) (e, jobject, jclass, jmethod, parms));
		}

		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JniArgumentValue* parms)
		{
			var e = Env;
			return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, byte>) Fn (e, 69)) (e, jobject, jclass, jmethod, parms) != 0);
		}

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JniArgumentValue* parms)
		{
			var e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>) Fn (e, 93)) (e, jobject, jclass, jmethod, parms);
			ThrowPending (e);
		}

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JniArgumentValue* parms)
		{
			var e = Env;
			return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) Fn (e, 116)) (e, jclass, jmethod, parms));
		}

		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, JniArgumentValue* parms)
		{
			var e = Env;
			return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, int>) Fn (e, 131)) (e, jclass, jmethod, parms));
		}

		public static IntPtr AllocObject (IntPtr jclass) => Reference (27, jclass);

		public static IntPtr GetObjectClass (IntPtr jobject) => Reference (31, jobject);

		public static IntPtr NewGlobalRef (IntPtr jobject) => Reference (21, jobject);

		public static IntPtr NewLocalRef (IntPtr jobject) => Reference (25, jobject);

		static IntPtr Reference (int index, IntPtr jobject)
		{
			var e = Env;
			return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (e, index)) (e, jobject));
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
			var e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (e, 23)) (e, jobject);
		}

		public static bool IsSameObject (IntPtr ref1, IntPtr ref2)
		{
			var e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (e, 24)) (e, ref1, ref2) != 0;
		}

		public static IntPtr NewString (string text)
		{
			if (text == null)
				return IntPtr.Zero;
			var e = Env;
			fixed (char* chars = text)
				return Checked (e, ((delegate* unmanaged<IntPtr, char*, int, IntPtr>) Fn (e, 163)) (e, chars, text.Length));
		}

		// A null reference comes back as null; with TransferLocalRef the reference is deleted once copied.
		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			var e = Env;
			var chars = new char [((delegate* unmanaged<IntPtr, IntPtr, int>) Fn (e, 164)) (e, value)];
			fixed (char* buffer = chars)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, char*, void>) Fn (e, 220)) (e, value, 0, chars.Length, buffer);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (value);
			return Checked (e, new string (chars));
		}

		public static IntPtr GetObjectArrayElement (IntPtr array, int index)
		{
			var e = Env;
			return Checked (e, ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) Fn (e, 173)) (e, array, index));
		}

		internal static void ThrowNew (string classname, string message)
		{
			var e = Env;
			fixed (byte* text = Utf8 (message))
				((delegate* unmanaged<IntPtr, IntPtr, byte*, int>) Fn (e, 14)) (e, FindClass (classname), text);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : NewLocalRef (value.Handle);
	}
}
