/*
 * Stands in for a defibrillator when none is selected: it reports the None device, claims no
 * features, and answers each data request asynchronously without any device. GetEcg logs a warning
 * and succeeds with an empty byte array, while GetData, GetSummary and GetDateTime log a warning
 * and fail with "No defibrillator". The constructor and those three getters wrap their work in a
 * LoggingStopWatch stopped in a finally block, so timing is logged even if the body throws.
 */
using System.Reflection;
using System.Threading.Tasks;
using NLog;

namespace JalbeVio.Wrapper.Defibrillators.None
{
    public class NoDefibrillator : IDefibrillator
    {
        public NoDefibrillator()
        {
            // The try block is empty, so this stopwatch times only the construction itself.
            var stopWatch = new Logging.NLog.Utils.LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        public DefibrillatorPreference Device => DefibrillatorPreference.None;

        public async Task<DefibrillatorResult<byte[]>> GetEcg()
        {
            Logger.Warn($"{GetType().Name} : Someone is calling {MethodBase.GetCurrentMethod().Name}");

            // Callers get success with zero bytes rather than a failure, so code that checks only
            // for success must also handle an empty ECG.
            byte[] ecg = new byte[0];
            return await Task.Run(() => { return DefibrillatorResult<byte[]>.Succeed(ecg); });
        }

        public bool HasFeature(DefibrillatorFeatures feature)
        {
            // Every feature query answers false, so callers that gate on HasFeature skip all
            // device-specific work.
            return false;
        }

        public async Task<DefibrillatorResult<DefibrillatorData>> GetData(DefibrillatorMeasurementMoment moment)
        {
            Logger.Warn($"{GetType().Name} : Someone is calling {MethodBase.GetCurrentMethod().Name}");
            var stopWatch = new Logging.NLog.Utils.LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                // The stopwatch is stopped only after the awaited result comes back, so the logged
                // time includes the Task.Run hop.
                return await Task.Run(() => { return DefibrillatorResult<DefibrillatorData>.Fail("No defibrillator"); });
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        public async Task<DefibrillatorResult<byte[]>> GetSummary(string emergencyCentralTripNumber)
        {
            Logger.Warn($"{GetType().Name} : Someone is calling {MethodBase.GetCurrentMethod().Name}");
            var stopWatch = new Logging.NLog.Utils.LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                // The trip number is ignored and the result is always a failure.
                return await Task.Run(() => { return DefibrillatorResult<byte[]>.Fail("No defibrillator"); });
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        public async Task<DefibrillatorResult<System.DateTime>> GetDateTime()
        {
            Logger.Warn($"{GetType().Name} : Someone is calling {MethodBase.GetCurrentMethod().Name}");
            var stopWatch = new Logging.NLog.Utils.LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                return await Task.Run(() => { return DefibrillatorResult<System.DateTime>.Fail("No defibrillator"); });
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Static, so one logger is shared by all instances and named after this class.
        /// </summary>
        private static readonly ILogger Logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
