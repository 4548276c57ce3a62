// Stand-in for Unity's JNI classes and for the game's Android activity with its ad and store
// services. A call is written to the console. A rewarded ad is reported watched at once, as the
// activity does through UnitySendMessage; a purchase is answered unpaid: nothing comes back.
namespace UnityEngine
{
    public class AndroidJavaObject : System.IDisposable
    {
        public void Call(string methodName, params object[] args)
        {
            System.Console.WriteLine("Activity: " + methodName);
            if (methodName is "FreeCashButton" or "FreeGoldButton" or "FreeEnergyButton")
            {
                Host.SendMessage("MainMenuManager", methodName + "Success");
            }
        }

        public void Dispose() { }
    }

    /// <summary>Only com.unity3d.player.UnityPlayer is known: its static currentActivity is the activity.</summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject();
    }
}
