// Stand-in for Unity's AndroidJavaObject / AndroidJavaClass: calls reach the Java stand-in registered for the
// class name (JavaClasses); an unknown class or method does nothing and gives the default.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;
		protected readonly object handler;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			handler = JavaClasses.Find(className);
		}

		public void Call(string methodName, params object[] args)
		{
			JavaClasses.Invoke(handler, methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return JavaClasses.Convert<T>(JavaClasses.Invoke(handler, methodName, args));
		}

		public void CallStatic(string methodName, params object[] args)
		{
			JavaClasses.Invoke(handler, methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return JavaClasses.Convert<T>(JavaClasses.Invoke(handler, methodName, args));
		}

		// A static field; an object-typed one no stand-in holds is an object whose calls do nothing.
		public T GetStatic<T>(string fieldName)
		{
			object value = JavaClasses.GetField(handler, fieldName);
			if (value == null && typeof(T) == typeof(AndroidJavaObject))
				value = new AndroidJavaObject(className + "." + fieldName);
			return JavaClasses.Convert<T>(value);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
