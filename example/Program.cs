/*
 * Builds one FillerState from fixed settings, runs seven of its methods in a set sequence, then
 * prints nine of the resulting values with labels to the console.
 */
using System;

class Program {
	static void Main ()
	{
		var state = new FillerState ();
		state.Pattern = "{0}!";
		state.Title = "Hello";
		state.Count = 3;
		state.Step = 1;
		state.Divisor = 2;
		state.Offset = 10;
		state.Remainder = 3;
		state.IsActive = true;
		state.Prepare ();
		state.Normalize ();
		state.Reset ();
		state.Refresh ();
		state.Initialize ();
		state.Rebalance ();
		state.Accumulate ();
		// String concatenation turns each number and the bool into its default text, so IsActive
		// prints as True or False.
		Console.WriteLine ("Caption: " + state.Caption);
		Console.WriteLine ("Title: " + state.Title);
		Console.WriteLine ("Weight: " + state.Weight);
		Console.WriteLine ("Sum: " + state.Sum);
		Console.WriteLine ("Total: " + state.Total);
		Console.WriteLine ("Tick: " + state.Tick);
		Console.WriteLine ("Limit: " + state.Limit);
		Console.WriteLine ("Balance: " + state.Balance);
		Console.WriteLine ("IsActive: " + state.IsActive);
	}
}
