/// <summary>
/// Mutable pair of 64-bit time and mass values, both zero.
/// </summary>
public class GcmsHighPrecisionMz
{
	public long llTime = 0;
    public long llMass = 0;
};
