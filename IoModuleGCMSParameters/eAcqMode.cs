/// <summary>
/// Acquisition modes with fixed integer values that have gaps between them; the two sentinel
/// members stretch the enum across the full int range.
/// </summary>
public enum eAcqMode
{
    SCAN = 0,
    SIM = 1,
    ESCAN = 2,
    HPMF = 3,
    PROFILE = 4,
    MIXSCAN = 5,
    Q3SCAN = 10,
    Q3SIM = 11,
    Q1SCAN = 12,
    Q1SIM = 13,
    PRODUCTIONSCAN = 14,
    MRM = 15,
    PRECURSORIONSCAN = 16,
    NEUTRALLOSSSCAN = 18,
    TRIPLE = 40,

    eAcqMode_INT_MIN_SENTINEL_DO_NOT_USE_ = -2147483648,	// ignore this constant !!
    eAcqMode_INT_MAX_SENTINEL_DO_NOT_USE_ = 2147483647	// ignore this constant !!
}
