// Stand-in for the Android runtime's Java.Interop types: a bound Java class, found on first use, with its methods
// looked up once by "name.signature" and called through JNIEnv.
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop {
	public interface IJavaPeerable {
		JniObjectReference PeerReference { get; }
	}

	public readonly struct JniObjectReference {
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	// A JNI jvalue.
	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue {
		[FieldOffset (0)] readonly IntPtr l;
		[FieldOffset (0)] readonly byte z;

		public JniArgumentValue (IntPtr value)
		{
			this = default;
			l = value;
		}

		public JniArgumentValue (bool value)
		{
			this = default;
			z = value ? (byte) 1 : (byte) 0;
		}
	}

	public sealed class JniType {
		internal JniType (IntPtr localClass)
		{
			PeerReference = new JniObjectReference (JNIEnv.NewGlobalRef (localClass));
			JNIEnv.DeleteLocalRef (localClass);
		}

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		readonly string jniPeerTypeName;
		readonly ConcurrentDictionary<string, IntPtr> methods = new ConcurrentDictionary<string, IntPtr> ();
		JniType type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			this.jniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
		}

		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType (JNIEnv.FindClass (jniPeerTypeName));
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }

		internal IntPtr Class => JniPeerType.PeerReference.Handle;

		internal IntPtr MethodID (string encodedMember, bool isStatic) => methods.GetOrAdd (encodedMember, member => {
			int dot = member.IndexOf ('.');
			return isStatic
				? JNIEnv.GetStaticMethodID (Class, member [..dot], member [(dot + 1)..])
				: JNIEnv.GetMethodID (Class, member [..dot], member [(dot + 1)..]);
		});
	}

	public sealed unsafe class JniInstanceMethods {
		readonly JniPeerMembers members;

		internal JniInstanceMethods (JniPeerMembers members)
		{
			this.members = members;
		}

		// Allocates the Java object of the bound class, or of the Java peer class of a C# subclass; the constructor
		// runs in FinishCreateInstance, once the managed object holds the reference.
		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
		{
			var kls = declaringType == members.ManagedPeerType ? members.Class : Java.Lang.Object.PeerClass (declaringType, members);
			return new JniObjectReference (JNIEnv.AllocObject (kls));
		}

		public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
		{
			var obj = self.PeerReference.Handle;
			var kls = JNIEnv.GetObjectClass (obj);
			JNIEnv.CallNonvirtualVoidMethod (obj, kls, JNIEnv.GetMethodID (kls, "<init>", constructorSignature), parameters);
			JNIEnv.DeleteLocalRef (kls);
		}

		// Virtual for an object of the bound type itself; for a C# subclass, non-virtual on the bound class, so that an
		// override's base call reaches the Java code instead of coming back to the override.
		bool IsVirtual (IJavaPeerable self) => self.GetType () == members.ManagedPeerType;

		public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
		{
			var method = members.MethodID (encodedMember, false);
			var obj = self.PeerReference.Handle;
			return new JniObjectReference (IsVirtual (self)
				? JNIEnv.CallObjectMethod (obj, method, parameters)
				: JNIEnv.CallNonvirtualObjectMethod (obj, members.Class, method, parameters));
		}

		public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
		{
			var method = members.MethodID (encodedMember, false);
			var obj = self.PeerReference.Handle;
			return IsVirtual (self)
				? JNIEnv.CallBooleanMethod (obj, method, parameters)
				: JNIEnv.CallNonvirtualBooleanMethod (obj, members.Class, method, parameters);
		}

		public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
		{
			var method = members.MethodID (encodedMember, false);
			var obj = self.PeerReference.Handle;
			if (IsVirtual (self))
				JNIEnv.CallVoidMethod (obj, method, parameters);
			else
				JNIEnv.CallNonvirtualVoidMethod (obj, members.Class, method, parameters);
		}
	}

	public sealed unsafe class JniStaticMethods {
		readonly JniPeerMembers members;

		internal JniStaticMethods (JniPeerMembers members)
		{
			this.members = members;
		}

		public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
			=> new JniObjectReference (JNIEnv.CallStaticObjectMethod (members.Class, members.MethodID (encodedMember, true), parameters));
	}
}
