using System;
using TssDataFile;

// Reads the raw data files given on the command line, as a user of the library would.
internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: ReadRawData <profile.tss>");
            return 2;
        }
        return PrintProfile(args[0]) ? 0 : 1;
    }

    private static bool PrintProfile(string path)
    {
        ProfileReader reader = new ProfileReader();
        string error = null;
        if (!reader.OpenFile(path, ref error))
        {
            Console.Error.WriteLine(error);
            return false;
        }
        Console.WriteLine($"{path}: {reader.NumScans} scans of {reader.NumPointsSpectrum} points, run {reader.RunDateTime:yyyy-MM-dd HH:mm:ss}");
        Console.WriteLine($"operator {reader.Operator}; {reader.Description1}; {reader.Description2}; {reader.Comments}");
        Console.WriteLine($"tof start {reader.TofStart} us, interval {reader.TofInterval} us, m/z calibration A {reader.MzCalibCoefA} B {reader.MzCalibCoefB}");
        for (int scan = 0; scan < reader.NumScans; scan++)
        {
            Console.WriteLine($"scan {scan}: RT {reader.RetentionArray[scan]} ms, TIC {reader.TicArray[scan]}");
        }
        int shown = reader.NumScans - 1;
        if (!reader.ReadSpectrum(shown, ref error))
        {
            Console.Error.WriteLine(error);
            return false;
        }
        Console.WriteLine($"scan {shown} spectrum (m/z intensity):");
        for (int index = 0; index < reader.NumPointsSpectrum; index++)
        {
            if (reader.SpectrumIntensityArray[index] != 0)
            {
                Console.WriteLine($"  {reader.SpectrumMzArray[index]:F4} {reader.SpectrumIntensityArray[index]}");
            }
        }
        reader.CloseFile();
        return true;
    }
}
