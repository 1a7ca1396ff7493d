// Billing stand-in (the app store): a purchase and a restore always answer unpaid, unless a test's own
// call sets answersPaid.
using System;

public static class Store {

	internal static bool answersPaid;

	public static void Purchase(string __productId, Action<bool> __onAnswer) {

		Console.WriteLine("store: " + __productId + (answersPaid ? " paid" : " not paid"));
		__onAnswer(answersPaid);
	}

	public static void Restore(Action<bool> __onAnswer) {

		Console.WriteLine(answersPaid ? "store: purchases restored" : "store: nothing to restore");
		__onAnswer(answersPaid);
	}
}
