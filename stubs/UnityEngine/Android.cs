// Stand-in for Unity's Android bridge: a device that answers the package manager calls the game makes, from a list of installed packages.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>
        /// The device's installed packages: none unless the host or a test adds them.
        /// </summary>
        public static readonly List<string> installedPackages = new List<string>();

        readonly object value;

        internal AndroidJavaObject(object value) { this.value = value; }

        public T Call<T>(string methodName, params object[] args)
        {
            object result = null;
            if (methodName == "getPackageManager") result = new AndroidJavaObject("PackageManager");
            else if (methodName == "getInstalledPackages") result = new AndroidJavaObject(new List<string>(installedPackages));
            else if (methodName == "size") result = ((List<string>)value).Count;
            else if (methodName == "get") result = new AndroidJavaObject(((List<string>)value)[(int)args[0]]);
            else throw new System.Exception("AndroidJavaObject: no method " + methodName);
            return (T)result;
        }

        public T Get<T>(string fieldName)
        {
            if (fieldName == "packageName") return (T)value;
            throw new System.Exception("AndroidJavaObject: no field " + fieldName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName)
        {
            if (fieldName == "currentActivity") return (T)(object)new AndroidJavaObject("Activity");
            throw new System.Exception("AndroidJavaClass: no field " + fieldName);
        }
    }
}
