/*
 * Holds a bag of numeric, text and flag state that its parameterless methods rewrite in place, so
 * what each call does depends on the values left by earlier calls. Several public members share
 * storage: Magnitude reads and writes Amount, Index and Position both use sharedIndex, and
 * Current, Ratio, SharedCount and Pattern wrap currentValue, ratio, sharedCount and pattern. Text
 * members are built by concatenation and by string.Format with other members as the format string,
 * so braces in a value change later results or make string.Format throw FormatException. Each
 * integer division is preceded by a zero check, and several loops add a rising counter into a
 * running total.
 */
using System;

internal class FillerState {
	private float offset;
	private string firstText = "";
	private string secondText = "";
	private int sharedCount;
	public float BaseValue;
	public float Factor;
	public bool IsActive;
	private float currentValue;
	private int difference;
	private string pattern = "";
	private float scale;
	public string Title = "";
	public string Caption = "";
	public int Total;
	public int Quotient;
	private bool isLocked;
	private float width;
	private float height;
	private int baseCount;
	private bool isVisible;
	private int startIndex;
	private int sharedIndex;
	private int product;
	private int accumulator;
	public double Amount;
	private bool isReady;
	private float ratio;
	private bool isPending;
	private float delta;
	public float Weight;

	public FillerState ()
	{
	}

	/// <summary>
	/// Serves as the loop bound in Expand and Finish.
	/// </summary>
	public int Limit {
		get;
		set;
	}
	public float Current {
		get { return currentValue; }
		set { currentValue = value; }
	}
	public int StepCount {
		get;
		set;
	}
	public int Minimum {
		get;
		set;
	}
	public int Seed {
		get;
		set;
	}
	public int RepeatCount {
		get;
		set;
	}
	public int Iterations {
		get;
		set;
	}
	public int Capacity {
		get;
		set;
	}
	public int SharedCount {
		get { return sharedCount; }
		set { sharedCount = value; }
	}
	public int Score {
		get;
		set;
	}
	/// <summary>
	/// Shares sharedIndex with Position, so writing either changes both.
	/// </summary>
	public int Index {
		get { return sharedIndex; }
		set { sharedIndex = value; }
	}
	public int Level {
		get;
		set;
	}
	public int Step {
		get;
		set;
	}
	public int Sum {
		get;
		set;
	}
	public int Bonus {
		get;
		set;
	}
	public int Rate {
		get;
		set;
	}
	public int Count {
		get;
		set;
	}
	public int Position {
		get { return sharedIndex; }
		set { sharedIndex = value; }
	}
	public int Divisor {
		get;
		set;
	}
	public float Ratio {
		get { return ratio; }
		set { ratio = value; }
	}
	public int Tick {
		get;
		set;
	}
	public int Multiplier {
		get;
		set;
	}
	public int Area {
		get;
		set;
	}
	public int Balance {
		get;
		set;
	}
	public int Target {
		get;
		set;
	}
	/// <summary>
	/// Aliases Amount, so an expression such as Magnitude * Amount squares Amount: 3 becomes 9.
	/// </summary>
	public double Magnitude {
		get { return Amount; }
		set { Amount = value; }
	}
	public int Offset {
		get;
		set;
	}
	public int Reserve {
		get;
		set;
	}
	public int Remainder {
		get;
		set;
	}
	public string Pattern {
		get { return pattern; }
		set { pattern = value; }
	}

	public void Prepare ()
	{
		difference = Target - baseCount;
		isVisible = isLocked || isPending;
		// Format string and argument are the same text, because Pattern returns pattern.
		firstText = string.Format (pattern, Pattern);
		Ratio = BaseValue;
		Current = BaseValue;
		ratio = scale + offset;
		Caption = Title;
		ratio = offset * scale;
		// Weight and Current read width before it is reset to 732 below, so they get the width
		// left by earlier calls.
		Weight = width;
		Current = width;
		firstText = secondText + firstText;
		width = 732f;
		scale = 2108f;
		Weight = 3868f;
	}

	public void Advance ()
	{
		if (IsActive) {
			isVisible = !isVisible;
		}
		Amount = Magnitude * Amount;
		firstText = firstText + Pattern;
		// Magnitude and Amount are one field, so both read 1659 after these three writes.
		Magnitude = 6421d;
		Amount = 275d;
		Amount = 1659d;
		Offset = sharedCount;
		startIndex = sharedCount;
		currentValue = Current - ratio;
		secondText = firstText;
		// IsActive becomes false here only when isLocked is set.
		if (IsActive) {
			IsActive = !isLocked;
		}
		Title = pattern + pattern;
		Title = Title + firstText;
	}

	public void Normalize ()
	{
		Magnitude = Magnitude + Amount;
		Pattern = string.Format (Pattern, pattern);
		Current = width * Weight;
		Amount = Amount / Amount;
		Current = delta / delta;
		Amount = Amount - Amount;
		Magnitude = Magnitude * Amount;
		Magnitude = 1778d;
		Amount = 4556d;
		Magnitude = 2038d;
		// Step keeps its old value as a start: with Step 0 and Count 3, Step goes 1, 2, 3 and Sum
		// grows by 6.
		for (int a = 0; a < Count; a++) {
			Step++;
			Sum += Step;
		}
		SharedCount = Count;
	}

	public void Combine ()
	{
		Amount = Amount * Magnitude;
		currentValue = width;
		if (isReady && IsActive) {
			isPending = !isPending;
		}
		Title = firstText + Caption;
		pattern = Caption + pattern;
		// startIndex comes from Advance or Finish, so this difference depends on which of them ran
		// last.
		SharedCount = Balance - startIndex;
		// Title is the format string and Caption the argument, then the result formats itself on
		// the next line.
		secondText = string.Format (Title, Caption);
		Caption = string.Format (secondText, secondText);
	}

	public void Reset ()
	{
		Sum = sharedIndex + Sum;
		Amount = Amount - Amount;
		// Computed before the branch below: when IsActive is true, isReady is true, so isVisible
		// ends false.
		isReady = IsActive || isVisible;
		Reserve = Reserve - Total;
		Magnitude = Magnitude + Amount;
		Magnitude = Amount - Amount;
		Factor = height * Weight;
		Amount = Amount * Magnitude;
		if (IsActive) {
			isVisible = !isReady;
		}
	}

	public void Refresh ()
	{
		Title = firstText + Pattern;
		ratio = Weight;
		// With Tick 2 and Divisor 2, Tick becomes 3 then 4 and Total grows by 7.
		for (int a = 0; a < Divisor; a++) {
			Tick++;
			Total += Tick;
		}
		Current = Factor - Ratio;
		isVisible = IsActive && isPending;
		Title = Caption;
		if (isLocked) {
			IsActive = !IsActive;
		}
		Magnitude = 3395d;
		Magnitude = 2434d;
		Magnitude = 9285d;
		currentValue = offset + currentValue;
		// Flips isReady whenever isPending or isReady holds, so with isPending false a true
		// isReady becomes false.
		if (isPending || isReady) {
			isReady = !isReady;
		}
	}

	public void FormatTexts ()
	{
		Caption = string.Format (Caption, Caption);
		isReady = isLocked || isReady;
		Amount = Amount / Magnitude;
		Title = string.Format (Caption, firstText);
		firstText = secondText + Title;
		firstText = string.Format (Title, secondText);
		// Both checks read flags changed just before: with isReady true and isVisible false,
		// isVisible ends true and isReady ends false.
		if (isReady || isVisible) {
			isVisible = !isVisible;
		}
		if (isVisible || isReady) {
			isReady = !isReady;
		}
	}

	public void Initialize ()
	{
		delta = ratio - width;
		// The guard avoids DivideByZeroException; Tick keeps its old value when Remainder is zero.
		if (Remainder != 0) {
			Tick = Offset / Remainder;
		}
		Caption = Title + pattern;
		Limit = 93104;
		Reserve = 47333;
		Capacity = 71103;
		Caption = Pattern;
		firstText = Pattern;
		// Both squares act on the one shared field: 2 becomes 4 here and 16 at the later Amount
		// line.
		Magnitude = Magnitude * Amount;
		width = scale + scale;
		Ratio = ratio * currentValue;
		Amount = Magnitude * Magnitude;
		offset = BaseValue / BaseValue;
	}

	public void Apply ()
	{
		// Writing Position also changes Index, since both use sharedIndex.
		Position = accumulator * Multiplier;
		IsActive = isReady || isPending;
		if (isLocked) {
			isReady = !isPending;
		}
		Caption = secondText;
		Caption = pattern;
		Amount = 77d;
		Amount = 2750d;
		Amount = 7468d;
		pattern = Caption;
		secondText = Caption;
		// isLocked is cleared only after the check above has read it.
		if (isLocked) {
			isLocked = !isLocked;
		}
		// Amount is 7468 here, so the shared field becomes 7468 squared.
		Magnitude = Amount * Magnitude;
		Balance = Position - Quotient;
	}

	public void Rebalance ()
	{
		Amount = Magnitude - Amount;
		BaseValue = BaseValue - offset;
		firstText = string.Format (firstText, secondText);
		if (isVisible || isLocked) {
			isLocked = !isLocked;
		}
		// isLocked ends equal to isReady whatever the toggle above did.
		isLocked = isReady;
		Remainder = Seed;
		Rate = Seed;
		// Balance keeps its old value when Count is zero.
		if (Count != 0) {
			Balance = Capacity / Count;
		}
		Title = string.Format (Pattern, secondText);
		BaseValue = 2850f;
		width = 5532f;
		Current = 4119f;
	}

	public void Accumulate ()
	{
		// Remainder gains the counter's values: Step 5 with StepCount 2 adds 6 and 7.
		for (int a = 0; a < StepCount; a++) {
			Step++;
			Remainder += Step;
		}
		Capacity = Divisor + Count;
		BaseValue = scale - delta;
		isLocked = isVisible && isReady;
		Magnitude = Magnitude / Amount;
		offset = height;
		Ratio = height;
		Amount = Amount - Amount;
		Pattern = pattern + Pattern;
		isVisible = IsActive && isVisible;
		// After the line above, isVisible can be true only if IsActive is, so IsActive always ends
		// false.
		if (isVisible || IsActive) {
			IsActive = !IsActive;
		}
	}

	public void Collect ()
	{
		firstText = Title + pattern;
		Target = Sum + Step;
		Magnitude = Magnitude / Magnitude;
		offset = delta;
		Factor = delta;
		Amount = Magnitude - Amount;
		if (isPending) {
			isPending = !isPending;
		}
		// These writes also set Amount, leaving both at 1271 when height is computed.
		Magnitude = 4368d;
		Magnitude = 9949d;
		Magnitude = 1271d;
		if (IsActive && isLocked) {
			isLocked = !isLocked;
		}
		height = Current + Factor;
	}

	public void Square ()
	{
		if (isPending || isVisible) {
			isVisible = !isVisible;
		}
		// Raises Amount to the fourth power through the shared field: 2 becomes 4, then 16.
		Amount = Amount * Amount;
		Amount = Amount * Amount;
		product = difference * Position;
		Caption = firstText;
		Sum = Rate - Total;
		Step = Step + Divisor;
		if (IsActive) {
			isPending = !isReady;
		}
		for (int a = 0; a < Iterations; a++) {
			Tick++;
			Offset += Tick;
		}
		// IsActive is overwritten last, after the branch above has read it.
		IsActive = isLocked;
	}

	public void Evaluate ()
	{
		// The guard avoids DivideByZeroException when Tick is zero.
		if (Tick != 0) {
			Remainder = Index / Tick;
		}
		Current = scale - Ratio;
		isPending = isVisible;
		delta = ratio + Weight;
		IsActive = isLocked || isReady;
		Magnitude = Magnitude + Amount;
		isReady = isReady && isLocked;
		ratio = offset + height;
		delta = 6663f;
		offset = 3649f;
		Current = 434f;
	}

	public void Compose ()
	{
		Caption = string.Format (secondText, Title);
		firstText = Pattern;
		if (isPending && IsActive) {
			isVisible = !isVisible;
		}
		currentValue = BaseValue;
		if (isLocked && IsActive) {
			isVisible = !isVisible;
		}
		// Doubling then squaring the shared field: 3 becomes 6, then 36 on the Amount line.
		Magnitude = Magnitude + Magnitude;
		product = sharedCount - Target;
		Amount = Magnitude * Amount;
		Offset = StepCount - Minimum;
		Weight = Weight / offset;
	}

	public void Distribute ()
	{
		isPending = isVisible && isPending;
		// Tick keeps its old value when Divisor is zero.
		if (Divisor != 0) {
			Tick = Multiplier / Divisor;
		}
		Pattern = Caption;
		firstText = Caption;
		Capacity = baseCount;
		Limit = baseCount;
		Magnitude = Magnitude + Magnitude;
		ratio = BaseValue + scale;
		isLocked = isVisible;
		// Increments sharedCount directly, so SharedCount reflects these steps.
		for (int a = 0; a < Level; a++) {
			sharedCount++;
			Balance += sharedCount;
		}
		Magnitude = 7775d;
		Magnitude = 5614d;
		Amount = 2409d;
		Caption = secondText;
	}

	public void Load ()
	{
		// Adds the shared field to itself, doubling Amount.
		Amount = Amount + Magnitude;
		delta = 4894f;
		scale = 680f;
		scale = 171f;
		if (isReady) {
			isReady = !isReady;
		}
		Score = Balance * Multiplier;
		Title = pattern;
		firstText = pattern;
		// Position reads sharedIndex, so the bound is whatever Index or Position last stored.
		for (int a = 0; a < Position; a++) {
			StepCount++;
			SharedCount += StepCount;
		}
		// baseCount ends at 72925; only the last write remains.
		baseCount = 27485;
		difference = 13135;
		baseCount = 72925;
		ratio = offset + BaseValue;
		pattern = string.Format (Pattern, firstText);
		width = 3641f;
		height = 1745f;
		delta = 1611f;
	}

	public void Derive ()
	{
		height = currentValue / currentValue;
		Amount = 242d;
		Magnitude = 5968d;
		Magnitude = 187d;
		Pattern = string.Format (Title, Pattern);
		Total = Score - Multiplier;
		// Both names hold 187 here, so this sets Amount to 1.
		Magnitude = Magnitude / Amount;
		secondText = Pattern;
		Caption = Pattern;
		Multiplier = Level * product;
		scale = Current - Factor;
		Divisor = difference;
		Sum = difference;
		Pattern = string.Format (Title, Caption);
	}

	public void Toggle ()
	{
		Ratio = Current;
		width = Current;
		firstText = string.Format (Caption, Pattern);
		secondText = Caption + Caption;
		// isPending ends true only when it was true, isLocked holds and neither isVisible nor
		// isPending triggered the flip.
		if (isVisible || isPending) {
			isPending = !isPending;
		}
		isPending = isLocked && isPending;
		Magnitude = Amount / Magnitude;
		Target = Capacity * Position;
		Title = Caption;
		if (isLocked || isReady) {
			isReady = !isReady;
		}
	}

	public void Duplicate ()
	{
		Remainder = Balance + Offset;
		if (IsActive) {
			IsActive = !isLocked;
		}
		// Doubles Amount: 5 becomes 10.
		Magnitude = Amount + Amount;
		accumulator = Count * Step;
		Amount = Amount - Magnitude;
		Magnitude = Amount - Amount;
		if (isReady) {
			IsActive = !isReady;
		}
		if (isReady || isVisible) {
			isVisible = !isVisible;
		}
	}

	public void Iterate ()
	{
		delta = delta - Current;
		if (isReady && isPending) {
			IsActive = !IsActive;
		}
		Caption = Pattern;
		Factor = Ratio;
		Current = Ratio;
		// Each pass sets Level to twice its value plus two: from 0, two passes give 2 then 6, and
		// large counts wrap in unchecked int arithmetic.
		for (int a = 0; a < SharedCount; a++) {
			Level++;
			Level += Level;
		}
		for (int b = 0; b < RepeatCount; b++) {
			sharedIndex++;
			Balance += sharedIndex;
		}
		// Rate keeps its old value when Step is zero.
		if (Step != 0) {
			Rate = Reserve / Step;
		}
		Bonus = 33246;
		SharedCount = 72632;
		Offset = 91178;
	}

	public void Split ()
	{
		pattern = secondText + Title;
		// Reads baseCount before it is reassigned on the following line.
		if (accumulator != 0) {
			Quotient = baseCount / accumulator;
		}
		baseCount = Count + Target;
		firstText = string.Format (pattern, Caption);
		// Score keeps its old value when difference is zero.
		if (difference != 0) {
			Score = Capacity / difference;
		}
		width = scale - Current;
		offset = ratio + offset;
		if (isReady) {
			isReady = !isReady;
		}
		SharedCount = Iterations + Rate;
		ratio = Ratio / delta;
	}

	public void Expand ()
	{
		for (int a = 0; a < Limit; a++) {
			StepCount++;
			Capacity += StepCount;
		}
		// Amount ends 41 after these writes, then 82 when Magnitude is added to it.
		Amount = Amount / Magnitude;
		Amount = 2161d;
		Magnitude = 1849d;
		Magnitude = 41d;
		Caption = Title + Title;
		secondText = Title + pattern;
		firstText = Title + pattern;
		Pattern = Pattern + Title;
		IsActive = isLocked && isReady;
		Amount = Amount + Magnitude;
		Pattern = string.Format (firstText, pattern);
	}

	public void Reduce ()
	{
		if (isVisible) {
			isVisible = !isVisible;
		}
		// isPending copies IsActive as it stands at entry.
		isPending = IsActive;
		Magnitude = Amount - Amount;
		Amount = Magnitude - Amount;
		Magnitude = Magnitude / Amount;
		Pattern = Pattern + Caption;
		Sum = Remainder;
		Amount = Amount / Amount;
		Weight = height / Factor;
	}

	public void Restore ()
	{
		Amount = 7522d;
		Magnitude = 2786d;
		Magnitude = 4094d;
		BaseValue = ratio * Weight;
		Index = Bonus - startIndex;
		Target = 64835;
		// Replaces the Index value set above, since Index reads sharedIndex.
		sharedIndex = 41239;
		SharedCount = 90918;
		isLocked = isReady && isVisible;
		firstText = Pattern;
		secondText = Pattern;
		isPending = isPending || IsActive;
		Caption = string.Format (firstText, firstText);
		secondText = pattern;
		Title = pattern;
	}

	public void Stretch ()
	{
		// Starting from 3, the shared field becomes 9, then 18, then 36 at the second addition.
		Magnitude = Amount * Magnitude;
		Amount = Amount + Magnitude;
		if (isLocked || IsActive) {
			IsActive = !IsActive;
		}
		offset = offset / Ratio;
		if (IsActive || isReady) {
			isReady = !isReady;
		}
		scale = Factor * height;
		Pattern = Title + Pattern;
		Amount = Amount + Magnitude;
		height = ratio / Factor;
		Caption = Title + firstText;
	}

	public void Mix ()
	{
		isPending = isReady || isPending;
		secondText = secondText + Title;
		isLocked = IsActive && isVisible;
		// Ratio and width read offset before it is replaced by Current.
		Ratio = height + offset;
		width = height - offset;
		offset = Current;
		Area = Target * Divisor;
		Pattern = pattern + Caption;
		pattern = pattern + firstText;
		sharedCount = Minimum;
		Sum = Minimum;
	}

	public void Clear ()
	{
		Amount = 2057d;
		Amount = 7552d;
		Magnitude = 3685d;
		// The subtraction reads the 3685 just written through Magnitude, leaving both at zero.
		Amount = Amount - Amount;
		if (IsActive || isVisible) {
			isVisible = !isVisible;
		}
		product = Score * Offset;
		if (IsActive && isPending) {
			isPending = !isPending;
		}
		Level = baseCount;
		accumulator = baseCount;
		Magnitude = Amount / Magnitude;
		Magnitude = Magnitude / Magnitude;
		Title = Title + Caption;
	}

	public void Shift ()
	{
		// Bound is sharedIndex, the value behind Index and Position.
		for (int a = 0; a < sharedIndex; a++) {
			StepCount++;
			accumulator += StepCount;
		}
		Magnitude = 2890d;
		Magnitude = 1939d;
		Magnitude = 4969d;
		// Count is set from sharedCount, then replaced by Iterations two lines later.
		RepeatCount = sharedCount;
		Count = sharedCount;
		Magnitude = Amount - Amount;
		Count = Iterations;
		Reserve = Iterations;
		Sum = Capacity * Sum;
		// pattern is the format string and the old secondText its argument.
		secondText = string.Format (pattern, secondText);
		scale = currentValue / delta;
		Weight = height + Factor;
		BaseValue = scale * Ratio;
	}

	public void Finish ()
	{
		// With Iterations 0 and Limit 3, Iterations goes 1, 2, 3 and Total grows by 6.
		for (int a = 0; a < Limit; a++) {
			Iterations++;
			Total += Iterations;
		}
		Caption = string.Format (firstText, secondText);
		width = scale * Factor;
		BaseValue = 2216f;
		delta = 2998f;
		Current = 7039f;
		for (int b = 0; b < Count; b++) {
			sharedCount++;
			Balance += sharedCount;
		}
		// Reads Balance after the loop has added to it and before it is reset to Count.
		StepCount = Balance - product;
		height = Weight * height;
		Current = height - width;
		Balance = Count;
		startIndex = Count;
		Current = 9458f;
		scale = 8549f;
		Factor = 2474f;
	}
}
