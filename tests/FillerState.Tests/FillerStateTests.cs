/*
 * Unit tests that build FillerState through object initializers, call its methods in set sequences
 * and check the exact values those calls leave behind. Later assertions in each fact depend on
 * state from earlier calls, so reordering the calls changes the expected numbers. Expected values
 * written as sums spell out how a result is built up.
 */
using System;
using Xunit;

public class FillerStateTests {
	[Fact]
	public void SetUpTakesTheCallersValues ()
	{
		var state = new FillerState { Pattern = "p{0}", Title = "t", Offset = 10, Remainder = 3, Balance = 5, Multiplier = 4, Position = 3 };
		state.Prepare ();
		Assert.Equal ("t", state.Caption);
		Assert.Equal (3868f, state.Weight);
		// Initialize replaces the Caption that Prepare set with Pattern, so the two Caption checks
		// only hold in this order.
		state.Initialize ();
		Assert.Equal (3, state.Tick);
		Assert.Equal ("p{0}", state.Caption);
		Assert.Equal (93104, state.Limit);
		state.Load ();
		Assert.Equal (20, state.Score);
		Assert.Equal (1 + 2 + 3, state.SharedCount);
		// Restore is expected to turn Caption from p{0} into pppp{0}, three more p characters in
		// front.
		state.Restore ();
		Assert.Equal ("pppp{0}", state.Caption);
		Assert.Equal (64835, state.Target);
	}

	[Fact]
	public void CountersStepAndAddUp ()
	{
		var state = new FillerState { Pattern = "p", Count = 3, Step = 1, Divisor = 2, StepCount = 2, Remainder = 10, Limit = 3, Level = 3, Multiplier = 4 };
		state.Normalize ();
		Assert.Equal (2 + 3 + 4, state.Sum);
		state.Refresh ();
		Assert.Equal (1 + 2, state.Total);
		state.Accumulate ();
		// Remainder starts at 10 and Accumulate adds 11 to reach 21. Expand later takes Capacity
		// from 5 to 17.
		Assert.Equal (10 + 5 + 6, state.Remainder);
		Assert.Equal (2 + 3, state.Capacity);
		state.Expand ();
		Assert.Equal (5 + 3 + 4 + 5, state.Capacity);
		state.Distribute ();
		Assert.Equal (2, state.Tick);
		Assert.Equal (4 + 5 + 6, state.Balance);
	}

	[Fact]
	public void TextsAreFormattedAndJoined ()
	{
		var state = new FillerState { Pattern = "p", Caption = "{0}!" };
		state.FormatTexts ();
		Assert.Equal ("{0}!!", state.Caption);
		Assert.Equal ("!!", state.Title);
		state.Mix ();
		Assert.Equal ("p{0}!!!!", state.Pattern);
	}

	[Fact]
	public void NumbersAreWorkedFromTheValues ()
	{
		var state = new FillerState { Pattern = "p", Index = 4, Sum = 10, Reserve = 50, Total = 8, Capacity = 20, Count = 3, Seed = 7, Step = 5, Tick = 2 };
		// Reset moves Sum from 10 to 14 and Reserve from 50 to 42.
		state.Reset ();
		Assert.Equal (14, state.Sum);
		Assert.Equal (42, state.Reserve);
		state.Prepare ();
		state.Rebalance ();
		Assert.Equal (6, state.Balance);
		Assert.Equal (7, state.Rate);
		state.Collect ();
		Assert.Equal (19, state.Target);
		state.Evaluate ();
		Assert.Equal (2, state.Remainder);
	}

	[Fact]
	public void FlagsTurnAsThePrivateFlagsSay ()
	{
		var state = new FillerState { IsActive = true };
		state.Accumulate ();
		Assert.False (state.IsActive);
		state.Accumulate ();
		Assert.False (state.IsActive);
		state.Apply ();
		Assert.False (state.IsActive);
		state.IsActive = true;
		state.Reset ();
		state.IsActive = false;
		// Between the two Apply calls, the only differences are IsActive being set to true and
		// Reset, so Apply's outcome rests on state that one of them leaves behind.
		state.Apply ();
		Assert.True (state.IsActive);
	}

	[Fact]
	public void WholeRunEndsWithBalanceEqualToCount ()
	{
		// Sets each listed field to a non-zero value and calls thirty methods once each in a fixed
		// order. The end check ties Balance to Count.
		var state = new FillerState { Pattern = "{0}", Title = "T", Caption = "C", Count = 3, Divisor = 2, Remainder = 1, Multiplier = 2, Position = 2, Step = 1, Level = 2, StepCount = 2, Iterations = 2 };
		state.Prepare ();
		state.Advance ();
		state.Normalize ();
		state.Combine ();
		state.Reset ();
		state.Refresh ();
		state.FormatTexts ();
		state.Initialize ();
		state.Apply ();
		state.Rebalance ();
		state.Accumulate ();
		state.Collect ();
		state.Square ();
		state.Evaluate ();
		state.Compose ();
		state.Distribute ();
		state.Load ();
		state.Derive ();
		state.Toggle ();
		state.Duplicate ();
		state.Iterate ();
		state.Split ();
		state.Expand ();
		state.Reduce ();
		state.Restore ();
		state.Stretch ();
		state.Mix ();
		state.Clear ();
		state.Shift ();
		state.Finish ();
		Assert.Equal (2, state.Count);
		Assert.Equal (state.Count, state.Balance);
	}

	[Fact]
	public void NewStatePreparesAndStrayBraceFailsToFormat ()
	{
		var state = new FillerState { Title = "t" };
		state.Prepare ();
		Assert.Equal ("t", state.Caption);
		Assert.Equal (3868f, state.Weight);
		// The bad Pattern is built inline so its exception does not disturb the state checked
		// above.
		Assert.Throws<FormatException> (() => new FillerState { Pattern = "{1}" }.Prepare ());
	}

	[Fact]
	public void ZeroDivisorsLeaveTheirValuesAndTheRestRuns ()
	{
		// Fields left at zero act as divisors here. Each check expects the divided value to stay
		// unchanged while the method still sets its other result.
		var state = new FillerState { Tick = 5 };
		state.Initialize ();
		Assert.Equal (5, state.Tick);
		Assert.Equal (93104, state.Limit);
		state = new FillerState { Balance = 5, Seed = 7 };
		state.Rebalance ();
		Assert.Equal (5, state.Balance);
		Assert.Equal (7, state.Rate);
		Assert.Equal (2850f, state.BaseValue);
		state = new FillerState { Tick = 5, Level = 2 };
		state.Distribute ();
		Assert.Equal (5, state.Tick);
		Assert.Equal (1 + 2, state.Balance);
		state = new FillerState { Rate = 5 };
		state.Iterate ();
		Assert.Equal (5, state.Rate);
		Assert.Equal (33246, state.Bonus);
		state = new FillerState { Quotient = 5, Score = 6 };
		state.Split ();
		Assert.Equal (5, state.Quotient);
		Assert.Equal (6, state.Score);
		state = new FillerState { Remainder = 5 };
		state.Evaluate ();
		Assert.Equal (5, state.Remainder);
		Assert.Equal (434f, state.Current);
	}
}
