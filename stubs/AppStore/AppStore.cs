// Stand-in for the app store's in-app purchases. It is no store: every purchase is answered
// unpaid, and only a test's own call to AnswerPaidInTests makes it answer paid.
using System.Collections.Generic;

public static class AppStore
{
	static bool answerPaid;
	static readonly Queue<bool> answers = new Queue<bool>();
	/// <summary>The products asked for, in order.</summary>
	public static readonly List<string> Asked = new List<string>();

	/// <summary>Asks the store for a product.</summary>
	public static void Purchase(string productId)
	{
		Asked.Add(productId);
		answers.Enqueue(answerPaid);
	}

	/// <summary>Takes the answer to the oldest open purchase, if one has come.</summary>
	public static bool TakeAnswer(out bool paid)
	{
		paid = false;
		if (answers.Count == 0)
			return false;
		paid = answers.Dequeue();
		return true;
	}

	public static void AnswerPaidInTests(bool paid)
	{
		answerPaid = paid;
	}

	public static void Reset()
	{
		answerPaid = false;
		answers.Clear();
		Asked.Clear();
	}
}
