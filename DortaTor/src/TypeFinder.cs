using System.Reflection;
using System.Collections.Generic;
using System;
using System.IO;

namespace DortaTor
{
    /// <summary>
    /// Defines static methods for finding types implementing an assembly.
    /// </summary>
    public static class TypeFinder
    {
        /// <summary>
        /// Gets the derived types of a subclass.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <param name="baseType">The base type.</param>
        /// <returns>Array of type objects.</returns>
        public static Type[] GetDerivedTypes(Assembly assembly, Type baseType)
        {
            // The result includes baseType itself if it is concrete. Interfaces and abstract
            // classes are skipped.
            List<Type> derivedTypes = new List<Type>();
            // GetTypes throws if any type in the assembly cannot be loaded.
            Type[] types = assembly.GetTypes();

            foreach (Type type in types)
            {
                if (baseType.IsAssignableFrom(type) && !type.IsAbstract)
                {
                    derivedTypes.Add(type);
                }
            }

            return derivedTypes.ToArray();
        }

        /// <summary>
        /// Finds a type in a library.
        /// </summary>
        /// <param name="assemblyFile">The assembly file path and filename.</param>
        /// <param name="typeName">Name of the type.</param>
        public static Type GetType(string assemblyFile, string typeName)
        {
            // This changes the process-wide current directory to this library's folder, so a
            // relative assemblyFile resolves from there.
            Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            Assembly assembly = Assembly.LoadFrom(assemblyFile);

            // Returns null when the type name is not found.
            return assembly.GetType(typeName);
        }

        /// <summary>
        /// Finds a type in a library.
        /// </summary>
        /// <param name="assemblyFile">The assembly file path and filename.</param>
        /// <param name="nameSpace">The namespace.</param>
        /// <param name="shortName">The short name of the type.</param>
        public static Type GetType(string assemblyFile, string nameSpace, string shortName)
        {
            // Example: "A.B" and "C" give "A.B.C".
            string typeName = string.Format("{0}.{1}", nameSpace, shortName);
            return GetType(assemblyFile, typeName);
        }
    }
}
