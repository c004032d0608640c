/// <summary>
/// Three ints, e.g. an upgrade price as (gems, gold, orbs).
/// </summary>
public class VectorInt3
{
	public int x, y, z;

	public VectorInt3(int x, int y, int z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}
}
