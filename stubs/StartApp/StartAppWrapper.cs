// Stand-in for the StartApp ad service, not a rebuild: it prints what it would do.
namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void init() => System.Console.WriteLine("ads: init");
		public static void loadAd() => System.Console.WriteLine("ads: load ad");
		public static void showAd() => System.Console.WriteLine("ads: show ad");
	}
}
