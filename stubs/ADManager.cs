// Stand-in for the ad service: shows no ad; each call writes one line saying which ad was asked for.
using System;

public static class ADManager
{
	public static void ShowBanner(int position) => Console.WriteLine("ad asked for: banner " + position);

	public static void Paused() => Console.WriteLine("ad asked for: pause");

	public static void BackPress() => Console.WriteLine("ad asked for: back press");
}
