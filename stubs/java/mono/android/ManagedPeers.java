// Stand-in for the Android runtime's Java side (Mono.Android): the Java peers of C# objects, whose calls of
// Register'ed members all go to one native entry point that the C# runtime stand-in registers.
package mono.android;

import java.lang.invoke.MethodType;
import java.lang.reflect.Method;
import java.lang.reflect.Modifier;
import java.lang.reflect.Proxy;
import java.net.URL;
import java.net.URLClassLoader;
import java.nio.file.Files;
import java.nio.file.Path;
import java.util.Arrays;
import java.util.HashSet;
import java.util.Set;
import javax.tools.ToolProvider;

public final class ManagedPeers {
    /** Runs the C# member registered under this name and JNI signature on the managed peer of self. */
    public static native Object invoke(Object self, String name, String signature, Object[] args);

    static String signature(Method method) {
        return MethodType.methodType(method.getReturnType(), method.getParameterTypes()).toMethodDescriptorString();
    }

    /** The peer of a C# object that implements the interfaces of these JNI names. */
    public static Object newProxy(String interfaces) throws ClassNotFoundException {
        String[] names = interfaces.split(" ");
        Class<?>[] types = new Class<?>[names.length];
        for (int i = 0; i < names.length; i++) {
            types[i] = Class.forName(names[i].replace('/', '.'));
        }
        return Proxy.newProxyInstance(ManagedPeers.class.getClassLoader(), types, (proxy, method, args) -> {
            if (method.getDeclaringClass() != Object.class) {
                return invoke(proxy, method.getName(), signature(method), args);
            }
            switch (method.getName()) {
                case "equals": return proxy == args[0];
                case "hashCode": return System.identityHashCode(proxy);
                default: return "peer of " + interfaces;
            }
        });
    }

    /**
     * The peer class of a C# subclass of base: a subclass compiled here that overrides the members named
     * ("name.signature", separated by spaces), each calling the native entry point.
     */
    public static Class<?> subclass(Class<?> base, String managedName, String members) throws Exception {
        String name = "Peer_" + managedName.replaceAll("\\W", "_");
        Set<String> wanted = new HashSet<>(Arrays.asList(members.split(" ")));
        StringBuilder source = new StringBuilder("public class " + name + " extends " + base.getCanonicalName() + " {\n");
        for (Class<?> c = base; c != null; c = c.getSuperclass()) {
            for (Method m : c.getDeclaredMethods()) {
                String signature = signature(m);
                if (!wanted.remove(m.getName() + "." + signature)) {
                    continue;
                }
                StringBuilder parameters = new StringBuilder(), args = new StringBuilder();
                Class<?>[] types = m.getParameterTypes();
                for (int i = 0; i < types.length; i++) {
                    parameters.append(i == 0 ? "" : ", ").append(types[i].getCanonicalName()).append(" p").append(i);
                    args.append(i == 0 ? "" : ", ").append("p").append(i);
                }
                Class<?> returns = m.getReturnType();
                String call = "mono.android.ManagedPeers.invoke(this, \"" + m.getName() + "\", \"" + signature + "\", new Object[] {" + args + "});";
                source.append(Modifier.isPublic(m.getModifiers()) ? "public " : "protected ")
                    .append(returns.getCanonicalName()).append(' ').append(m.getName()).append('(').append(parameters).append(") { ")
                    .append(returns == void.class ? call : "return (" + MethodType.methodType(returns).wrap().returnType().getCanonicalName() + ") " + call)
                    .append(" }\n");
            }
        }
        Path dir = Files.createTempDirectory("peer");
        Path file = Files.writeString(dir.resolve(name + ".java"), source.append("}\n"));
        String[] javac = { "-cp", System.getProperty("java.class.path"), "-d", dir.toString(), file.toString() };
        if (ToolProvider.getSystemJavaCompiler().run(null, null, null, javac) != 0) {
            throw new IllegalStateException("The peer of " + managedName + " did not compile.");
        }
        return new URLClassLoader(new URL[] { dir.toUri().toURL() }, base.getClassLoader()).loadClass(name);
    }
}
