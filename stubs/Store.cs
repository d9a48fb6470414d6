// Stand-in for the app store's billing: it answers unpaid; only a test's own call sets it paid.
using System;

public static class Store {
	public static bool paid;
	public static bool Purchase(string product) {
		Console.WriteLine("Purchase " + product + (paid ? " paid" : " unpaid"));
		return paid;
	}
}
