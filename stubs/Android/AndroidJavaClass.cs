// Stand-in for Unity's AndroidJavaClass: static calls reach the Java stand-in registered for the class name
// (JavaClasses); an unknown class or method does nothing and gives the default.
namespace UnityEngine
{
	public class AndroidJavaClass
	{
		private readonly object handler;

		public AndroidJavaClass(string className)
		{
			handler = JavaClasses.Find(className);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			JavaClasses.Invoke(handler, methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			object result = JavaClasses.Invoke(handler, methodName, args);
			return (result is T) ? (T)result : default(T);
		}
	}
}
