// Stand-in for Unity's engine: the Java bridge. The currentActivity of com.unity3d.player.UnityPlayer
// stands in for the game's Android activity and prints each call with its arguments.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            System.Console.WriteLine("activity " + methodName + "(" + string.Join(", ", args) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            if (className != "com.unity3d.player.UnityPlayer" || fieldName != "currentActivity")
            {
                throw new System.Exception("No static field " + fieldName + " in " + className);
            }
            return (T)(object)new AndroidJavaObject("currentActivity");
        }
    }
}
