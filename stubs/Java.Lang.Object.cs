// Stand-in for the Android runtime's Java.Lang.Object (Mono.Android): the base of every binding type. It holds a
// global reference to its Java object and keeps one managed peer for each Java object. Java calls C# code through
// Java peers (mono.android.ManagedPeers in stubs/java) and the one native entry point here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public unsafe class Object : IJavaObject, IJavaPeerable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		static readonly JniPeerMembers system = new XAPeerMembers ("java/lang/System", typeof (Object));
		static readonly JniPeerMembers boolean = new XAPeerMembers ("java/lang/Boolean", typeof (Object));
		static readonly JniPeerMembers managedPeers = new XAPeerMembers ("mono/android/ManagedPeers", typeof (Object));
		static readonly Dictionary<Type, IntPtr> peerClasses = new Dictionary<Type, IntPtr> ();
		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		// The managed peers by the identity hash code of their Java objects.
		static readonly Dictionary<int, List<Object>> peers = new Dictionary<int, List<Object>> ();

		// A C# class that implements bound Java interfaces gets a java.lang.reflect.Proxy of them as its Java peer.
		public Object ()
		{
			var interfaces = GetType ().GetInterfaces ().Select (i => i.GetCustomAttribute<RegisterAttribute> ()?.Name).Where (name => name != null).ToArray ();
			if (interfaces.Length == 0)
				return;
			var names = JNIEnv.NewString (string.Join (" ", interfaces));
			var args = stackalloc JniArgumentValue [] { new JniArgumentValue (names) };
			SetHandle (managedPeers.StaticMethods.InvokeObjectMethod ("newProxy.(Ljava/lang/String;)Ljava/lang/Object;", args).Handle, JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (names);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public JniObjectReference PeerReference => new JniObjectReference (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return;
			Handle = JNIEnv.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
			lock (peers) {
				var hash = IdentityHash (Handle);
				if (!peers.TryGetValue (hash, out var list))
					peers [hash] = list = new List<Object> ();
				list.Add (this);
			}
		}

		static int IdentityHash (IntPtr value)
		{
			var args = stackalloc JniArgumentValue [] { new JniArgumentValue (value) };
			return JNIEnv.CallStaticIntMethod (system.Class, system.MethodID ("identityHashCode.(Ljava/lang/Object;)I", true), args);
		}

		static Object PeekObject (IntPtr handle)
		{
			lock (peers)
				return peers.TryGetValue (IdentityHash (handle), out var list) ? list.Find (p => JNIEnv.IsSameObject (p.Handle, handle)) : null;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		// The peer already registered for the same Java object; else a new wrapper of T, or for an interface of the
		// invoker type that its Register attribute names.
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			var peer = PeekObject (handle);
			if (peer != null) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return (T) (object) peer;
			}
			var type = typeof (T);
			if (type.IsInterface)
				type = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ().Connector, true);
			return (T) Activator.CreateInstance (type, AnyInstance, null, new object [] { handle, transfer }, null);
		}

		// The Java class of a C# subclass of a bound class: a Java subclass, compiled at run time, that overrides the
		// Register'ed members that the C# subclass overrides; the bound class itself where it overrides none.
		internal static IntPtr PeerClass (Type type, JniPeerMembers members)
		{
			lock (peerClasses) {
				if (peerClasses.TryGetValue (type, out var kls))
					return kls;
				var overridden = new List<string> ();
				for (var bound = members.ManagedPeerType; bound != typeof (Object); bound = bound.BaseType)
					foreach (var m in bound.GetMethods (AnyInstance | BindingFlags.DeclaredOnly))
						if (m.GetCustomAttribute<RegisterAttribute> () is { Connector.Length: > 0 } r
								&& type.GetMethod (m.Name, AnyInstance, m.GetParameters ().Select (p => p.ParameterType).ToArray ()).DeclaringType.GetCustomAttribute<RegisterAttribute> (false) is not { DoNotGenerateAcw: true })
							overridden.Add (r.Name + "." + r.Signature);
				kls = members.Class;
				if (overridden.Count > 0) {
					var name = JNIEnv.NewString (type.FullName);
					var list = JNIEnv.NewString (string.Join (" ", overridden));
					var args = stackalloc JniArgumentValue [] { new JniArgumentValue (kls), new JniArgumentValue (name), new JniArgumentValue (list) };
					var local = managedPeers.StaticMethods.InvokeObjectMethod ("subclass.(Ljava/lang/Class;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Class;", args).Handle;
					kls = JNIEnv.NewGlobalRef (local);
					JNIEnv.DeleteLocalRef (local);
					JNIEnv.DeleteLocalRef (name);
					JNIEnv.DeleteLocalRef (list);
				}
				return peerClasses [type] = kls;
			}
		}

		// The native entry point of mono.android.ManagedPeers.invoke: Java's call of a Register'ed member on the Java
		// peer of a C# object runs the handler that the member's connector returns, with the JNI arguments (booleans
		// unboxed, objects as references), and hands its result back to Java; a managed exception becomes a Java one.
		[UnmanagedCallersOnly]
		internal static IntPtr Invoke (IntPtr jnienv, IntPtr kls, IntPtr self, IntPtr name, IntPtr signature, IntPtr args)
		{
			JNIEnv.env = jnienv;
			try {
				var peer = PeekObject (self) ?? throw new InvalidOperationException ("The Java object has no managed peer.");
				var sig = JNIEnv.GetString (signature, JniHandleOwnership.DoNotTransfer);
				var arguments = new List<object> { jnienv, self };
				for (int i = 1; sig [i] != ')'; i++) {
					var kind = sig [i];
					while (sig [i] == '[')
						i++;
					if (sig [i] == 'L')
						i = sig.IndexOf (';', i);
					var item = JNIEnv.GetObjectArrayElement (args, arguments.Count - 2);
					arguments.Add (kind == 'Z' ? JNIEnv.CallBooleanMethod (item, boolean.MethodID ("booleanValue.()Z", false), null) : item);
				}
				var result = Handler (peer.GetType (), JNIEnv.GetString (name, JniHandleOwnership.DoNotTransfer), sig).DynamicInvoke (arguments.ToArray ());
				if (result is bool value) {
					var boxed = stackalloc JniArgumentValue [] { new JniArgumentValue (value) };
					return JNIEnv.CallStaticObjectMethod (boolean.Class, boolean.MethodID ("valueOf.(Z)Ljava/lang/Boolean;", true), boxed);
				}
				return result is IntPtr reference ? reference : IntPtr.Zero;
			} catch (Exception e) {
				JNIEnv.ThrowNew ("java/lang/RuntimeException", (e is TargetInvocationException ? e.InnerException : e).ToString ());
				return IntPtr.Zero;
			}
		}

		// The handler of the member registered under this name and signature, in the type, its bases or interfaces.
		static Delegate Handler (Type type, string name, string signature)
		{
			for (var t = type; t != null; t = t.BaseType)
				foreach (var declaring in t.GetInterfaces ().Prepend (t))
					foreach (var m in declaring.GetMethods (AnyInstance | BindingFlags.DeclaredOnly))
						if (m.GetCustomAttribute<RegisterAttribute> (false) is { } r && r.Name == name && r.Signature == signature) {
							var connector = r.Connector.Split (':');
							var owner = connector.Length > 1 ? Type.GetType (connector [1], true) : declaring;
							return (Delegate) owner.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
						}
			throw new InvalidOperationException (type + " has no member registered as " + name + signature);
		}
	}
}
