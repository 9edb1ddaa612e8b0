/*
 * Prints a profile file, then a GCMS status and retention time pair when at least three arguments
 * are given, then a parameter pack when a fourth follows. Each step runs only if the ones before
 * it succeeded. The exit code is 2 for bad usage, 1 when a step reports failure, and 0 otherwise.
 */
using System;
using System.IO;
using TssDataFile;

// Reads the raw data files given on the command line, as a user of the library would.
internal static class Program
{
    private static int Main(string[] args)
    {
        // Two arguments are refused because the retention time stream cannot be read without its
        // status stream; arguments past the fourth are ignored.
        if (args.Length < 1 || args.Length == 2)
        {
            Console.Error.WriteLine("usage: ReadRawData <profile.tss> [<GCMS status stream> <GCMS retention time stream> [<GCMS parameter pack>]]");
            return 2;
        }
        bool ok = PrintProfile(args[0]);
        if (ok && args.Length >= 3)
        {
            ok = PrintStatusAndRetention(args[1], args[2]);
        }
        if (ok && args.Length >= 4)
        {
            ok = PrintParameters(args[3]);
        }
        return ok ? 0 : 1;
    }

    private static bool PrintStatusAndRetention(string statusPath, string retentionPath)
    {
        using (StatusStream status = new StatusStream())
        using (RetentionTimeStream retention = new RetentionTimeStream())
        using (FileStream statusFile = File.OpenRead(statusPath))
        using (FileStream retentionFile = File.OpenRead(retentionPath))
        using (GCMSStreamLoader statusLoader = new GCMSStreamLoader(statusFile))
        using (GCMSStreamLoader retentionLoader = new GCMSStreamLoader(retentionFile))
        {
            // The retention time count is the status stream's total scan number, so the status
            // stream loads first, and && skips the second Load when the first fails.
            if (status.Load(statusLoader) != 0 || retention.Load(retentionLoader, status.total_scan_no()) != 0)
            {
                Console.Error.WriteLine($"{statusPath} or {retentionPath} is not a GCMS stream.");
                return false;
            }
            Console.WriteLine($"{statusPath}: class {status.classVer()}, format {status.format_ver()}, {status.total_scan_no()} scans in {status.total_scan_group()} scan groups, {status.nTotal_Segment()} segments, total time {status.totalTime()} ms");
            // Starts at 0, the number GetSegmentNumberFromScan gives a scan in no segment, so a
            // header prints at each change and none for scans before the first segment.
            short segment = 0;
            for (uint scan = 1; scan <= status.total_scan_no(); scan++)
            {
                if (status.GetSegmentNumberFromScan(scan) != segment)
                {
                    segment = status.GetSegmentNumberFromScan(scan);
                    Console.WriteLine($"segment {segment} from scan {scan}");
                }
                Console.WriteLine($"  scan {scan}: RT {retention.scan_to_RT(scan)} ms");
            }
        }
        return true;
    }

    private static bool PrintParameters(string path)
    {
        using (IoModuleGCMSParameters parameters = new IoModuleGCMSParameters())
        {
            if (parameters.OpenPackData(File.ReadAllBytes(path)) != 0)
            {
                Console.Error.WriteLine($"{path} is not a GCMS parameter pack.");
                return false;
            }
            Console.WriteLine($"{path}: {parameters.GetSegmentMax()} segments, at most {parameters.GetMaxEvents()} events");
            for (short segment = 1; segment <= parameters.GetSegmentMax(); segment++)
            {
                Console.Write($"segment {segment} from {SegmentStart(parameters, segment)} ms:");
                for (short eventNo = 1; eventNo <= parameters.GetEventCount(segment); eventNo++)
                {
                    Console.Write($" {(eAcqMode)parameters.GetAcqMode(segment, eventNo)}");
                }
                Console.WriteLine();
            }
        }
        return true;
    }

    // The first retention time that falls in the segment.
    private static long SegmentStart(IoModuleGCMSParameters parameters, short segment)
    {
        // A binary search over the whole int range for the smallest rt at which
        // ConvertSegmentFromRTime reaches the segment. It holds only if that result never falls as
        // rt grows, as when segments start in rising order. Starts of 0 and 60000 ms give 60000
        // for segment 2, and a segment never reached gives int.MaxValue.
        long low = int.MinValue, high = int.MaxValue;
        while (low < high)
        {
            // long arithmetic keeps middle and middle + 1 from overflowing. While low is below
            // high, middle is at least low and below high, so each pass narrows the range; the
            // first pass tests -1.
            long middle = low + (high - low) / 2;
            if (parameters.ConvertSegmentFromRTime((int)middle) >= segment)
            {
                high = middle;
            }
            else
            {
                low = middle + 1;
            }
        }
        return low;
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
        try
        {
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
                // Points with zero intensity are left out of the listing.
                if (reader.SpectrumIntensityArray[index] != 0)
                {
                    Console.WriteLine($"  {reader.SpectrumMzArray[index]:F4} {reader.SpectrumIntensityArray[index]}");
                }
            }
        }
        finally
        {
            // Runs on every exit from the try block, exceptions included; a failed OpenFile
            // returns before the try, so CloseFile is not called then.
            reader.CloseFile();
        }
        return true;
    }
}
