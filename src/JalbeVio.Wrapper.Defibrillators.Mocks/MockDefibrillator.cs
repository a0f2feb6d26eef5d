using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using JalbeVio.Wrapper.Defibrillators.Pdf;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using NLog;

namespace JalbeVio.Wrapper.Defibrillators.Mocks
{
    /// <summary>
    /// Defibrillator without a device: every call succeeds with values generated from the clock, so
    /// the web page can be tried out without a Touch7.
    /// </summary>
    public class MockDefibrillator : IDefibrillator
    {
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        private const string ReportNumber = "MOCK";
        private const int EcgSampleRate = 250;
        private const int EcgSeconds = 10;

        /// <summary>
        /// The local generator reads no settings, so it needs no configuration.
        /// </summary>
        private readonly IPdfGenerator _pdfGenerator = new LocalPdfGenerator(null);

        public DefibrillatorPreference Device => DefibrillatorPreference.Mock;

        public bool HasFeature(DefibrillatorFeatures feature)
        {
            // Every call is served, so every feature is reported.
            return true;
        }

        public async Task<DefibrillatorResult<DateTime>> GetDateTime()
        {
            using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
            {
                return await Task.FromResult(DefibrillatorResult<DateTime>.Succeed(DateTime.Now));
            }
        }

        public async Task<DefibrillatorResult<DefibrillatorData>> GetData(DefibrillatorMeasurementMoment moment)
        {
            using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
            {
                return await Task.FromResult(DefibrillatorResult<DefibrillatorData>.Succeed(GenerateData(GetMomentTime(moment, DateTime.Now))));
            }
        }

        /// <summary>
        /// One trend row every 5 minutes over the last 35 minutes plus the three moment events,
        /// sorted by time, rendered like the real driver's summary.
        /// </summary>
        public async Task<DefibrillatorResult<byte[]>> GetSummary(string emergencyCentralTripNumber)
        {
            using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
            {
                var now = DateTime.Now;
                var records = Enumerable.Range(0, 8).Select(i =>
                {
                    var time = now.AddMinutes(5 * (i - 7));
                    var data = GenerateData(time);
                    return new SummaryRecord(emergencyCentralTripNumber, ReportNumber, time, data.BloodPressureSystole, data.BloodPressureDiastole,
                        data.OxygenSaturation, data.OxygenPulse, data.Temperature);
                }).ToList();

                records.Add(new SummaryRecord(emergencyCentralTripNumber, ReportNumber, GetMomentTime(DefibrillatorMeasurementMoment.SiteArrival, now), "Manual event", "A01 - Site arrival"));
                records.Add(new SummaryRecord(emergencyCentralTripNumber, ReportNumber, GetMomentTime(DefibrillatorMeasurementMoment.SiteDeparture, now), "Manual event", "A02 - Site departure"));
                records.Add(new SummaryRecord(emergencyCentralTripNumber, ReportNumber, GetMomentTime(DefibrillatorMeasurementMoment.DestinationArrival, now), "Manual event", "A03 - Destination arrival"));

                var summary = new DefibrillatorSummary(records.OrderBy(r => r.DateTime).ToList(), _pdfGenerator);
                return await summary.CreatePdf();
            }
        }

        /// <summary>
        /// Ten seconds of one lead at 250 Hz, 16-bit little-endian microvolts: a beat of 1 mV at the
        /// generated heart rate.
        /// </summary>
        public async Task<DefibrillatorResult<byte[]>> GetEcg()
        {
            using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
            {
                var beatSamples = (int)(EcgSampleRate * 60 / GenerateData(DateTime.Now).HeartRate.Value);
                using (var stream = new MemoryStream())
                using (var writer = new BinaryWriter(stream))
                {
                    for (var i = 0; i < EcgSampleRate * EcgSeconds; i++)
                    {
                        var distance = Math.Abs(i % beatSamples - beatSamples / 2);
                        writer.Write((short)(distance < 5 ? 1000 - 200 * distance : 0));
                    }

                    writer.Flush();
                    return await Task.FromResult(DefibrillatorResult<byte[]>.Succeed(stream.ToArray()));
                }
            }
        }

        /// <summary>
        /// The moments lie at fixed distances before now: arrival 30, departure 15 and destination
        /// 2 minutes.
        /// </summary>
        private static DateTime GetMomentTime(DefibrillatorMeasurementMoment moment, DateTime now)
        {
            switch (moment)
            {
                case DefibrillatorMeasurementMoment.SiteArrival:
                    return now.AddMinutes(-30);
                case DefibrillatorMeasurementMoment.SiteDeparture:
                    return now.AddMinutes(-15);
                case DefibrillatorMeasurementMoment.DestinationArrival:
                    return now.AddMinutes(-2);
                default:
                    return now;
            }
        }

        /// <summary>
        /// Values swing slowly around normal adult values with the time of day.
        /// </summary>
        private static DefibrillatorData GenerateData(DateTime time)
        {
            var wave = Math.Sin(time.TimeOfDay.TotalMinutes / 10);
            return new DefibrillatorData
            {
                HeartRate = Math.Round(80 + 10 * wave),
                OxygenPulse = Math.Round(80 + 10 * wave),
                OxygenSaturation = (int)Math.Round(96 + 2 * wave),
                RespirationFrequency = (int)Math.Round(16 + 2 * wave),
                Temperature = Math.Round(36.8 + 0.3 * wave, 1),
                BloodPressureSystole = (int)Math.Round(125 + 10 * wave),
                BloodPressureDiastole = (int)Math.Round(80 + 5 * wave),
                NumberOfShocks = 0,
                NumberOfROSC = 0
            };
        }
    }
}
