/*
 * Registers no Java packages with TypeManager, passing empty name and converter arrays; Lookup
 * maps a Java type name to a Type, or null.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[]{},
				new Converter<string, Type>[]{
				});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			return type == null ? null : Type.GetType (type);
		}

		public __TypeRegistrations ()
		{
		}
	}
}
