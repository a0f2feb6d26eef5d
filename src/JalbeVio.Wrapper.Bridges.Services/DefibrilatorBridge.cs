/*
 * Exposes a defibrillator chosen by a preference kept in a shared config object, as synchronous
 * methods that return camelCase JSON strings. Each data call asks the factory for the device
 * matching the current Preference, runs that device's async method through Task.Run and blocks on
 * Result, then serialises what comes back. Preference reads and writes go straight through to the
 * config, so SetDefibrillatorPreference affects every later call on this bridge. Each method is
 * timed by a LoggingStopWatch that is stopped in finally.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using JalbeVio.Wrapper.Bridges.Services.Utils;
using JalbeVio.Wrapper.Defibrillators;
using JalbeVio.Wrapper.Defibrillators.Factories;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using NLog;

namespace JalbeVio.Wrapper.Bridges.Services
{
    public class DefibrilatorBridge : IDefibrilatorBridge
    {
        private readonly IDefibrillatorFactory _defibrillatorFactory;
        private readonly ILogger Logger = LogManager.GetCurrentClassLogger();
        private IDefibrilatorBridgeConfig _defibrilatorBridgeConfig;

        public DefibrilatorBridge(IDefibrillatorFactory defibrillatorFactory, IDefibrilatorBridgeConfig defibrilatorBridgeConfig)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                _defibrilatorBridgeConfig = defibrilatorBridgeConfig;
                _defibrillatorFactory = defibrillatorFactory;
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Nothing is cached here, so each data call reads the config again and picks up a
        /// preference changed through it.
        /// </summary>
        private DefibrillatorPreference Preference
        {
            get => _defibrilatorBridgeConfig.Preference;
            set => _defibrilatorBridgeConfig.Preference = value;
        }

        public string GetDefibrillatorData(DefibrillatorMeasurementMoment moment)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                // Both the factory lookup and the device call run on the thread pool. Blocking on
                // Result wraps any failure in an AggregateException, and with no catch here it
                // reaches the caller after the stopwatch stops.
                var defibrillatorResult = Task.Run(async () => await _defibrillatorFactory.Get(Preference).GetData(moment)).Result;

                return defibrillatorResult.ToJsonString();
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        public string GetSummary(string emergencyCentralTripNumber)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                var defibrillatorResult = Task.Run(async () => await _defibrillatorFactory.Get(Preference).GetSummary(emergencyCentralTripNumber)).Result;

                // The result is rebuilt as a string result so the byte data is serialised as
                // Base64 text. On failure, Data is left untouched and becomes empty, while Success
                // and FailureReason are copied unchanged.
                return new DefibrillatorResult<string>
                {
                    FailureReason = defibrillatorResult.FailureReason,
                    Success = defibrillatorResult.Success,
                    Data = defibrillatorResult.Success ? Convert.ToBase64String(defibrillatorResult.Data) : string.Empty
                }.ToJsonString();
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        public void SetDefibrillatorPreference(DefibrillatorPreference defibrillatorPreference)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                Preference = defibrillatorPreference;
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        public string GetDateTime()
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                var defibrillatorResult = Task.Run(async () => await _defibrillatorFactory.Get(Preference).GetDateTime()).Result;

                return defibrillatorResult.ToJsonString();
            }
            finally
            {
                stopWatch.Stop();
            }
        }
    }
}
