// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass, AndroidJavaProxy,
// AndroidJavaRunnable): the activity runs runOnUiThread runnables, and the SMS manager answers the
// listener it keeps as an SMS payment service that was not paid.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	public class AndroidJavaProxy
	{
		public AndroidJavaProxy(string javaInterface) { }
		public virtual object Invoke(string methodName, object[] args) { return Engine.Call(this, methodName, args); }
	}

	public class AndroidJavaObject : IDisposable
	{
		internal readonly string className;
		AndroidJavaProxy listener;

		internal AndroidJavaObject(string className, bool _) { this.className = className; }

		public void Call(string methodName, params object[] args)
		{
			// Only these three names do anything here, and a runnable runs at once on the calling
			// thread. Unity calls any named Java method, and runOnUiThread posts the runnable to
			// the Android UI thread.
			if (methodName == "runOnUiThread") ((AndroidJavaRunnable)args[0])();
			if (methodName == "registerSMSAction") listener = (AndroidJavaProxy)args[1];
			if (methodName == "sendSMS" && listener != null)
				listener.Invoke("onNotifySendSMS", new object[] { false });
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		static readonly AndroidJavaObject activity = new AndroidJavaObject("android.app.Activity", true);
		static readonly Dictionary<string, AndroidJavaObject> instances = new Dictionary<string, AndroidJavaObject>();

		public AndroidJavaClass(string className) : base(className, true) { }

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity") return (FieldType)(object)activity;
			throw new InvalidOperationException("No static field " + fieldName + " on " + className);
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			if (methodName != "getInstance") throw new InvalidOperationException("No static method " + methodName + " on " + className);
			if (!instances.TryGetValue(className, out AndroidJavaObject o)) instances[className] = o = new AndroidJavaObject(className, true);
			return (ReturnType)(object)o;
		}
	}
}
