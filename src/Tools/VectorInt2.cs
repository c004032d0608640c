/// <summary>
/// A pair of ints, e.g. a card as (id, level) or a price as (gems, orbs). A class, so callers can
/// hold null for "none".
/// </summary>
public class VectorInt2
{
	public int x, y;

	public VectorInt2(int x, int y)
	{
		this.x = x;
		this.y = y;
	}

	/// <summary>
	/// Adds in place, for running totals.
	/// </summary>
	public void Add(int x, int y)
	{
		this.x += x;
		this.y += y;
	}
}
