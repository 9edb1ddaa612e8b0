/// <summary>
/// Mutable holder for int time, mass and lInt values, zero-initialized.
/// </summary>
public class GcmsProfile
{
    public int lTime = 0;
    public int lMass = 0;
    public int lInt = 0;
};
