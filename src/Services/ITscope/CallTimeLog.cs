/*
 * Appends start and stop records, with durations, to itscope.log in the calling assembly's folder.
 * It times calls with static stopwatches that every caller in the process shares. The first
 * "start" begins the outer stopwatch and marks a main call, and a later start while it runs begins
 * the second stopwatch, or the third if the second is already running. A "stop" closes the second
 * stopwatch if it holds time, and otherwise the outer one. A main-call end banner follows once the
 * outer one is stopped.
 */
using System.Diagnostics;
using System.Reflection;

namespace BradaVex.Services.ITscope
{
    internal class CallTimeLog
    {
        /// <summary>
        /// Outer timer. It starts on a start while idle and is logged by the stop that finds the
        /// second timer already reset.
        /// </summary>
        static Stopwatch stopWatch = new Stopwatch();
        static Stopwatch stopWatch2 = new Stopwatch();
        static Stopwatch stopWatch3 = new Stopwatch();
        /// <summary>
        /// Each start sets this: true when that start began the outer timer, false for a nested
        /// one. DoLog writes the main-call start banner whenever it is true.
        /// </summary>
        static bool mainCall = false;
        private static string logFile;
        public static void Log(string mode, string methodName)
        {
            // The path is recomputed on every call from the assembly that called Log, so callers
            // in different folders write separate logs.
            string dllpath = Assembly.GetCallingAssembly().Location;
            logFile = Path.Combine(Path.GetDirectoryName(dllpath), "itscope.log");
            DateTime timeStamp = DateTime.Now;
            if (mode == "start")
            {
                if (!stopWatch.IsRunning)
                {
                    stopWatch.Start();
                    mainCall = true;
                }
                else
                {
                    mainCall = false;
                    if (stopWatch2.IsRunning)
                    {
                        stopWatch3.Start();
                    }
                    else
                    {
                        stopWatch2.Start();
                    }
                }
                DoLog(timeStamp, methodName, mode);
            }
            if (mode == "stop")
            {
                // Elapsed above zero means the second timer has run since its last reset. For
                // start A, start B, stop B, stop A, the first stop logs and resets the second
                // timer, and the second stop then falls through to the outer one.
                if (stopWatch2.Elapsed.TotalMilliseconds > 0)
                {
                    stopWatch2.Stop();
                    // Hours, minutes and seconds, then hundredths. For example, 1,234 ms elapsed
                    // gives 00:00:01.23.
                    string timeElapsed = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", stopWatch2.Elapsed.Hours, stopWatch2.Elapsed.Minutes, stopWatch2.Elapsed.Seconds, stopWatch2.Elapsed.Milliseconds / 10);
                    DoLog(timeStamp, methodName, mode, timeElapsed);
                    stopWatch2.Reset();
                }
                else if (stopWatch.Elapsed.TotalMilliseconds > 0)
                {
                    stopWatch.Stop();
                    string timeElapsed = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", stopWatch.Elapsed.Hours, stopWatch.Elapsed.Minutes, stopWatch.Elapsed.Seconds, stopWatch.Elapsed.Milliseconds / 10);
                    DoLog(timeStamp, methodName, mode, timeElapsed);
                    stopWatch.Reset();
                }
            }
        }

        /// <summary>
        /// Opens the log in append mode for each record. Lines for GetProducts carry one more tab
        /// than other method names.
        /// </summary>
        private static void DoLog(DateTime timeStamp, string methodName, string mode, string timeElapsed = "")
        {
            using (StreamWriter sw = new StreamWriter(logFile, true))
            {
                if (mainCall) sw.WriteLine("------------------------- Main Call start -------------------------");
                if (methodName == "GetProducts")
                {
                    sw.WriteLine($"[{timeStamp}] - {methodName}\t\t\t{mode}\t\t{timeStamp.TimeOfDay.ToString(@"hh\:mm\:ss")}.{timeStamp.TimeOfDay.Milliseconds / 10}");
                }
                else
                {
                    sw.WriteLine($"[{timeStamp}] - {methodName}\t\t{mode}\t\t{timeStamp.TimeOfDay.ToString(@"hh\:mm\:ss")}.{timeStamp.TimeOfDay.Milliseconds / 10}");
                }
                if (mode == "stop")
                {
                    if (methodName == "GetProducts")
                    {
                        sw.WriteLine($"[{timeStamp}] - {methodName}\t\t\tDuration:\t{timeElapsed}");
                    }
                    else
                    {
                        sw.WriteLine($"[{timeStamp}] - {methodName}\t\tDuration:\t{timeElapsed}");
                    }
                }
                // The end banner is written only between the outer timer's Stop and its Reset in
                // Log, while it is stopped yet still holds time.
                if (stopWatch.IsRunning == false)
                {
                    if (stopWatch.Elapsed.TotalMilliseconds > 0)
                    {
                        sw.WriteLine("-------------------------- Main Call end --------------------------\n");
                    }
                }
            }
        }
    }
}
