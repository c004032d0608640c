/// <summary>
/// Small numeric helpers.
/// </summary>
public static class STool_Math
{
	/// <summary>
	/// Steps value by delta without passing limit: upward for a positive delta, downward for a
	/// negative one.
	/// </summary>
	public static void LimitIncrement(float limit, float delta, ref float value)
	{
		value += delta;
		if ((delta > 0 && value > limit) || (delta < 0 && value < limit))
			value = limit;
	}
}
