// Stand-in for the Android bridge of the Unity engine (the device): it answers the calls that
// the game's scripts make. The android_id comes from the setting ANDROID_ID. Not the device.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public T Call<T>(string methodName, params object[] args)
		{
			return Answer<T>(methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return Answer<T>(methodName, args);
		}

		public T GetStatic<T>(string fieldName)
		{
			return Answer<T>(fieldName, new object[0]);
		}

		/// <summary>Secure settings answer android_id; anything else is the next Java object of the chain.</summary>
		T Answer<T>(string member, object[] args)
		{
			if (typeof(T) == typeof(string))
			{
				if (member == "getString" && args.Length > 1 && "android_id".Equals(args[1]))
				{
					string id = Environment.GetEnvironmentVariable("ANDROID_ID");
					return (T)(object)(string.IsNullOrEmpty(id) ? "0123456789abcdef" : id);
				}
				return default(T);
			}
			return (T)(object)new AndroidJavaObject(className + "." + member);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
