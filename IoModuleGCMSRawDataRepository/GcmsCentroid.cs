/// <summary>
/// Mutable holder for three int fields, each starting at zero.
/// </summary>
public class GcmsCentroid
{
	public int lMass = 0;
    public int lInt = 0;
    public int lMRMQ1Mass = 0;
};
