/*
 * Gives late-bound access to an object from VisualCfgEd.dll, which is loaded at run time rather
 * than referenced. CreateInstance must run before Instance is read; the constructor loads the
 * assembly. RegisterVisualCfgEdCtrlrInstance must then store a controller object before any
 * controller call. Public getters, setters and invokers assert that state, then go through private
 * helpers that look up PropertyInfo or MethodInfo by name and throw RuntimeException when
 * something is missing. Enum values are read by name from types in the loaded assembly, which
 * needs no registered controller.
 */
using System;
using System.Reflection;

namespace SPISupport
{
    class VisualCfgEdReflection
    {
        /// <summary>
        /// Shared single instance; stays null until CreateInstance runs, and Instance depends on
        /// that.
        /// </summary>
        private static VisualCfgEdReflection instance = null;
        private VisualCfgEdReflection()
        {
            VisualCfgEdAssembly = null;
            VisualCfgEdCtrlr = null;
            // Loading happens here, so a missing or unloadable DLL surfaces as an exception from
            // CreateInstance.
            InitializeVisualCfgEdReflectionAssembly();
        }
        /// <summary>
        /// Later calls keep the first instance and do not reload the assembly.
        /// </summary>
        public static void CreateInstance()
        {
            if (instance == null)
            {
                instance = new VisualCfgEdReflection();
            }
        }
        public static VisualCfgEdReflection Instance
        {
            get { 
                if (instance == null)
                {
                    // Instance never creates the object itself, so callers must call
                    // CreateInstance first.
                    throw new RuntimeException("VisualCfgEdReflection instance needs to be created using the factory method CreateInstance first");
                }
                return instance; 
            }
        }
        public Assembly VisualCfgEdAssembly
        {
            get;
            internal set;
        }
        /// <summary>
        /// Held as object because its type exists only in the loaded assembly; null until
        /// registered.
        /// </summary>
        private object VisualCfgEdCtrlr
        {
            get;
            set;
        }

        //---------------------------

        private void InitializeVisualCfgEdReflectionAssembly()
        {
            // The relative file name is resolved by Assembly.LoadFrom, which throws if the file
            // cannot be found or loaded.
            Assembly temp = Assembly.LoadFrom("VisualCfgEd.dll");
            if (temp != null)
            {
                VisualCfgEdAssembly = temp;
                return;
            }
            throw new RuntimeException("Cannot Load VisualCfgEd.dll to initialize the assembly for reflection calls.");
        }
        private void AssertVisualCfgEdAssemblyInitialized()
        {
            if (VisualCfgEdAssembly == null)
            {
                throw new RuntimeException("VisualCfgEdAssembly instance is null and cannot be used for Reflection calls.");
            }
        }
        private void AssertVisualCfgEdCtrlrInitialized()
        {
            if (VisualCfgEdCtrlr == null)
            {
                throw new RuntimeException("VisualCfgEdCtrlr instance is null and cannot be used for Reflection calls.");
            }
        }

        //--------------------------

        private object GetVisualCfgEdCtrlrPropertyByObject(object obj, string property_name)
        {
            // The lookup throws for a null object or unknown name, so GetValue only runs on a
            // found property.
            PropertyInfo prop_info = GetVisualCfgEdCtrlrPropertyInfo(obj, property_name);

            return prop_info.GetValue(obj, null);   // Works for Both normal property and JPS.Properties indexed properties
        }
        private void SetVisualCfgEdCtrlrPropertyByObject(object obj, string property_name, object value)
        {
            PropertyInfo prop_info = GetVisualCfgEdCtrlrPropertyInfo(obj, property_name);

            prop_info.SetValue(obj, value, null);   // Works for Both normal property and JPS.Properties indexed properties
        }
        private System.Reflection.PropertyInfo GetVisualCfgEdCtrlrPropertyInfo( object obj, string property_name)
        {
            if (obj == null)
            {
                throw new RuntimeException("Cannot invoke GetProperty reflection on a null object.");
            }
            else  // Works for Both normal property and JPS.Properties indexed properties
            {
                // Looks up public properties by name only; an ambiguous name makes GetProperty
                // throw AmbiguousMatchException.
                System.Reflection.PropertyInfo prop_info = obj.GetType().GetProperty(property_name);
                if (prop_info == null)
                {
                    throw new RuntimeException(String.Format("Property name '{0}' cannot be found in Object '{1}'",property_name,obj.ToString()));
                }
                return prop_info;
            }
        }
        private System.Reflection.MethodInfo GetVisualCfgEdCtrlrMethodInfo(Type  type, string method_name)
        {
            if (type == null)
            {
                throw new RuntimeException("Cannot get method information for a null type using Reflections.");
            }
            else  // Works for general member method calls
            {
                // Matches by name alone, so the passed parameters never pick an overload; an
                // overloaded name makes GetMethod throw AmbiguousMatchException.
                System.Reflection.MethodInfo method_info = type.GetMethod(method_name);
                if (method_info == null)
                {
                    throw new RuntimeException(String.Format("Method name '{0}' cannot be found in Object '{1}'", method_name, type.ToString()));
                }
                return method_info;
            }
        }
        public void RegisterVisualCfgEdCtrlrInstance(object obj)
        {
            // Registering a non-null object while one is held throws; passing null clears the slot
            // so a new controller can be registered afterward.
            if (VisualCfgEdCtrlr != null && obj != null)
            {
                throw new RuntimeException("VisualCfgEdCtrlr has already been registered previously.");
            }
            VisualCfgEdCtrlr = obj;
        }

        //---------------------------

        public object InvokeVisualCfgEdCtrlrMethod( string method_name, object[] parameters = null)
        {
            AssertVisualCfgEdCtrlrInitialized();
            System.Reflection.MethodInfo method_info = GetVisualCfgEdCtrlrMethodInfo(VisualCfgEdCtrlr.GetType(), method_name);

            if (parameters == null)
            {
                // Invoke gets an empty array, which matches a parameterless method.
                parameters = new object[0];
            }

            return method_info.Invoke(VisualCfgEdCtrlr, parameters);
        }
        public object InvokeVisualCfgEdCtrlrMethod(string property_name, string method_name, object[] parameters = null)
        {
            AssertVisualCfgEdCtrlrInitialized();
            System.Reflection.PropertyInfo prop_info = GetVisualCfgEdCtrlrPropertyInfo(VisualCfgEdCtrlr, property_name);
            // The method is looked up on the property's declared type, not on the runtime type of
            // its current value.
            System.Reflection.MethodInfo method_info = GetVisualCfgEdCtrlrMethodInfo(prop_info.PropertyType, method_name);
            if (parameters == null)
            {
                parameters = new object[0];
            }

            // The property value is read at call time and is the target of the invoke.
            return method_info.Invoke(GetVisualCfgEdCtrlrPropertyByObject(VisualCfgEdCtrlr, property_name), parameters);
        }
        public int GetVisualCfgEdEnumValue( string enum_group, string enum_name )
        {
            AssertVisualCfgEdAssemblyInitialized();

            // enum_group must be the full type name including namespace; GetType returns null when
            // it is not found.
            Type Enum_Group_Type = VisualCfgEdAssembly.GetType(enum_group);

            if (Enum_Group_Type == null)
            {
                throw new RuntimeException(String.Format("Cannot find enum group '{0}' in VisualCfgEd.dll for Reflection calls.", enum_group));
            }
            // An enum type's public fields include its instance field value__ of the underlying
            // type, whose base type is ValueType, so the check below skips it and only matches the
            // named constants, whose field type is the enum itself.
            System.Reflection.FieldInfo[] FieldInfo_Array = Enum_Group_Type.GetFields();  //get an array of info about the enum group's fields
            foreach (System.Reflection.FieldInfo fieldInfo in FieldInfo_Array)
            {
                if (fieldInfo.FieldType.BaseType.Name == "Enum" && fieldInfo.Name == enum_name)
                {
                    // The raw value comes back boxed as the underlying type, so this unboxing to
                    // int succeeds only for int-backed enums.
                    return ((int)fieldInfo.GetRawConstantValue());
                }
            }

            throw new RuntimeException(String.Format("Cannot find enum '{0}' in enum group '{1}'.", enum_name, enum_group));

        }

        public object GetVisualCfgEdCtrlrProperty(string property_name)
        {
            AssertVisualCfgEdCtrlrInitialized();

            return GetVisualCfgEdCtrlrPropertyByObject(VisualCfgEdCtrlr, property_name);
        }
        public object GetVisualCfgEdCtrlrProperty(string property_name, string sub_property_name)
        {
            // The first property's value becomes the target of the second lookup; a null value
            // leads to the null-object exception.
            object JPS_props_obj = GetVisualCfgEdCtrlrProperty(property_name);

            return GetVisualCfgEdCtrlrPropertyByObject(JPS_props_obj, sub_property_name);
        }
        public void SetVisualCfgEdCtrlrProperty(string property_name, object value)
        {
            AssertVisualCfgEdCtrlrInitialized();

            SetVisualCfgEdCtrlrPropertyByObject(VisualCfgEdCtrlr, property_name, value);
        }
        public void SetVisualCfgEdCtrlrProperty(string property_name, string sub_property_name, object value)
        {
            // The sub-property is set on whatever object the first property returns, not on the
            // controller.
            object JPS_props_obj = GetVisualCfgEdCtrlrProperty(property_name);

            SetVisualCfgEdCtrlrPropertyByObject(JPS_props_obj, sub_property_name, value);
        }

    }

}
