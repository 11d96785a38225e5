// Stand-in for the ad SDK (AppTrackerUnitySDK): no ad service is reached; a request is printed.
namespace AppTrackerUnitySDK {
	public static class AppTrackerAndroid {
		public static void loadModuleToCache (string module) { System.Console.WriteLine ("ad: " + module); }
	}
}
