// Stand-in for Unity's Android Java bridge: the objects keep what is set on them, and the current
// activity's startActivity prints the intent it was given.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public string className;
        public Dictionary<string, object> values = new Dictionary<string, object>();

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        // A one-argument setter (setAction, setType) keeps its value under its own name, a
        // two-argument one (putExtra) under its key.
        public T Call<T>(string methodName, params object[] args)
        {
            if (args.Length == 2)
                values[args[0].ToString()] = args[1];
            else
                values[methodName] = args[0];
            return (T)(object)this;
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName == "startActivity")
                Console.WriteLine("startActivity " + args[0]);
        }

        public override string ToString()
        {
            List<string> parts = new List<string>();
            foreach (KeyValuePair<string, object> pair in values)
                parts.Add(pair.Key + ": " + pair.Value);
            return className + " {" + string.Join(", ", parts) + "}";
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        // Android's own values for the constants that the game reads.
        static Dictionary<string, string> constants = new Dictionary<string, string>
        {
            { "ACTION_SEND", "android.intent.action.SEND" },
            { "EXTRA_SUBJECT", "android.intent.extra.SUBJECT" },
            { "EXTRA_TEXT", "android.intent.extra.TEXT" },
            { "EXTRA_TITLE", "android.intent.extra.TITLE" },
            { "EXTRA_INTENT", "android.intent.extra.INTENT" }
        };

        public AndroidJavaClass(string className) : base(className)
        {
        }

        // A string constant, or a static object such as the current activity.
        public T GetStatic<T>(string fieldName)
        {
            if (typeof(T) == typeof(string))
                return (T)(object)constants[fieldName];
            return (T)(object)new AndroidJavaObject(fieldName);
        }

        // createChooser(intent, title): a chooser intent that holds the intent and its title.
        public T CallStatic<T>(string methodName, params object[] args)
        {
            AndroidJavaObject chooser = new AndroidJavaObject(className);
            chooser.values[constants["EXTRA_INTENT"]] = args[0];
            chooser.values[constants["EXTRA_TITLE"]] = args[1];
            return (T)(object)chooser;
        }
    }
}
