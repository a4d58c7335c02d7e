// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject): nothing reaches Java.
// Each call is printed with its class or object, method and arguments; a call that asks for a string
// or an object gets one named after that call, so a run shows what would be started.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string label;

		public AndroidJavaObject(string className) : this("(new " + className + ")", true) { }

		private protected AndroidJavaObject(string label, bool print)
		{
			this.label = label;
			if (print)
				Console.WriteLine("android: " + label);
		}

		public override string ToString() => label;

		public void Call(string methodName, params object[] args) => Print(methodName, args);

		public T Call<T>(string methodName, params object[] args) => Answer<T>(Print(methodName, args));

		public T CallStatic<T>(string methodName, params object[] args) => Answer<T>(Print(methodName, args));

		public T GetStatic<T>(string fieldName) => Answer<T>(label + "." + fieldName);

		string Print(string methodName, object[] args)
		{
			string call = $"{label}.{methodName}({string.Join(", ", args)})";
			Console.WriteLine("android: " + call);
			return call;
		}

		static T Answer<T>(string call) =>
			(T)(typeof(T) == typeof(string) ? call : (object)new AndroidJavaObject(call, false));
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, false) { }
	}
}
