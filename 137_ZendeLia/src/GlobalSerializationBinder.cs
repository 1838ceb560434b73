using System;
using System.Linq;
using System.Reflection;

namespace ZendeLia
{
	/// <summary>
	/// Creating our own serialization binder.
	/// The special function for this binder is that it doesn't include the version for type resolution, resulting in the assemblies being able to have different versions using the same type.
	/// This was created to avoid SerializationException errors when de-seriallizing files generated using earlier versions of software.
	/// </summary>
	internal sealed class GlobalSerializationBinder : System.Runtime.Serialization.SerializationBinder
	{
		/// <summary>
		/// The assembly name from the stream is ignored and the type is always resolved in the
		/// running assembly, so files written by other assembly versions still load; only types in
		/// this assembly can be bound.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName)
		{
			//Resolving from current assembly name or calling entry assembly name might yield issues
			//if there is given a shadow copy installation options
			//Example: when launching OP10 second time from Checkout, fully qualified name will return different directory
			assemblyName = Assembly.GetExecutingAssembly().FullName;

			// Type.GetType returns null when the type name is not found in this assembly.
			return Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
		}
	}
}
