// Stand-in for Stan's Assets' AndroidNativeUtility (the device): the Android ID is $ANDROID_ID, else the machine's name.
using System;
using SA.Common.Pattern;

public class AndroidNativeUtility : Singleton<AndroidNativeUtility>
{
    public static event Action<string> OnAndroidIdLoaded;

    public void LoadAndroidId()
    {
        string id = Environment.GetEnvironmentVariable("ANDROID_ID");
        if (string.IsNullOrEmpty(id)) id = Environment.MachineName;
        if (OnAndroidIdLoaded != null) OnAndroidIdLoaded(id);
    }
}
