// Stand-in for the Yurowm.GameCore library: the type search that AIPlayer uses, and its session.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Yurowm.GameCore {
	public class SessionInfo { }

	public static class Utils {
		// The concrete classes in the loaded assemblies that derive from T.
		public static IEnumerable<Type> FindInheritorTypes<T>() {
			return AppDomain.CurrentDomain.GetAssemblies().SelectMany(Types).Where(t => t.IsSubclassOf(typeof(T)) && !t.IsAbstract);
		}

		static IEnumerable<Type> Types(Assembly assembly) {
			try {
				return assembly.GetTypes();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where(t => t != null);
			}
		}
	}
}
