// The QTFL module's own types, used through pointers, fixed offsets and casts from int.

internal struct CMassSpectrumState
{
    /// <summary>
    /// With no members, this enum keeps any int cast to it unchanged, and ToString gives that
    /// number in decimal.
    /// </summary>
    internal enum ID { }
}
/// <summary>
/// Every struct here has no fields yet still takes one byte, so sizeof reports 1. Any larger record
/// one stands for is reached through a pointer at fixed offsets, not through fields.
/// </summary>
internal struct CQTFLDDAResultData { }
internal struct CQTFLMassChromData
{
    internal struct S_QTFL_MASS_CHROMDATA { }
}
internal struct CQTFLMassMICTable { }
internal struct CQTFLMassSpecData { }
internal struct CQTFLSpectrumCondition { }
internal struct MapStreamInfo { }
internal struct PairTofCalibrationTableElement { }
internal struct S_QTFL_MASS_MIC_LIST { }
internal struct S_QTFL_SPEC_DATA { }
internal struct SpectrumDataType { }
internal struct SpectrumScanNo { }
internal struct TupleCorrectionParams { }

namespace IOModuleQTFL
{
    /// <summary>
    /// Copying one of these by value moves a single byte, and the data behind a pointer to it stays
    /// where it is.
    /// </summary>
    internal struct MassData { }
    internal struct QTFLLIB_S_PRECURSOR_SURVEY { }
    internal struct QTFLLIB_S_QTFL_MASS_CHROM { }
    internal struct QTFLLIB_S_QTFL_MASS_SPEC { }
    internal struct QTFLLIB_S_QTFL_SPEC_DATA { }
}

namespace Mass
{
    internal struct DDAFilterParameter { }
    /// <summary>
    /// Like every enum here, it has int as its underlying type, so casts to and from int keep all
    /// 32 bits.
    /// </summary>
    internal enum PrecursorMassType { }
    internal enum SpectrumPatternList { }
}

namespace Mass.MassCorrection
{
    internal struct Cache { }
}

namespace QTFL
{
    internal enum ACQ_MODE_QTFL { }
    internal struct ChannelNo { }
    internal struct DDAConfig { }
    internal struct EventArray { }
    internal struct EventParam { }
    internal struct IDTable { }
    internal struct IDTable_Ch { }
    internal struct IDTable_Ch_ID { }
    internal struct IDTable_Ch_inEvent { }
    internal struct IDTable_Ch_inEvent_ID { }
    internal struct IDTable_ID { }
    internal struct IncludeIon { }
    internal struct IntegrationConversionParams { }
    /// <summary>
    /// Pointer arithmetic on a pointer to any of these structs steps by sizeof, which is one byte,
    /// not by the size of the native record it is read from.
    /// </summary>
    internal struct QTFLParameters { }
    internal struct RawTofSpectrumPoint { }
    internal struct SegmentArray { }
    internal struct SegmentParam { }
    internal struct er { }
    internal struct es { }
    internal struct ib { }
    internal struct ls { }
    internal struct wr { }
    internal struct ws { }
    internal struct xa { }
}

namespace QTFL.BackgroundSpectrum
{
    internal struct BlockParameter { }
    internal struct Setting { }
}

namespace QTFL.Tuning
{
    internal struct DigitizerSetting { }
    internal struct EepromMassShiftParam { }
    internal struct InstrumentSetting { }
    internal enum MzTableFlag { }
    internal struct ProfileDecimationParameter { }
    internal struct RingingReductionFilter { }
    internal struct RingingReductionParameter { }
    internal struct RingingReductionParameterSet { }
    internal struct TofCalibrationTable { }
    internal struct TofCalibrationTableSet { }
    internal struct TofCalibrationTable_Entry { }
}
