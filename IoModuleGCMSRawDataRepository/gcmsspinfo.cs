/// <summary>
/// Top, start and end scan numbers with their retention times; the empty constructor leaves all six
/// at zero.
/// </summary>
public class GcmsSpInfo
{
    public uint top_scan;
    public uint st_scan;
    public uint end_scan;
    public int top_rt;
    public int st_rt;
    public int end_rt;

    internal GcmsSpInfo()
    {
    }
}
