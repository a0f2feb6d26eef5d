/*
 * Exposes defibrillator operations to script in an Android WebView. Each exported method is called
 * from script under its Export name and passes its argument straight to the injected
 * IDefibrilatorBridge, returning that bridge's string result unchanged. A LoggingStopWatch wraps
 * each call so its duration is logged.
 */
using Android.Content;
using Android.Webkit;
using JalbeVio.Wrapper.Bridges;
using JalbeVio.Wrapper.Defibrillators;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using Java.Interop;
using ILogger = NLog.ILogger;
using LogManager = NLog.LogManager;

namespace JalbeVio.Wrapper.Droid.Bridges
{
    public class DefibrillatorJavascriptAndroidInterface : Java.Lang.Object
    {
        // ReSharper disable once InconsistentNaming
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();
        private readonly Context _context;
        private readonly IDefibrilatorBridge _defibrillatorBridge;

        public DefibrillatorJavascriptAndroidInterface(Context context, IDefibrilatorBridge defibrillatorBridge)
        {
            // The stopwatch is disposed at the end of the enclosing scope, so the logged time
            // covers the field assignments below.
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            _context = context;
            _defibrillatorBridge = defibrillatorBridge;
        }

        /// <summary>
        /// Script calls this as setPreference; the C# method name is not what the page sees.
        /// </summary>
        [Export("setPreference")]
        [JavascriptInterface]
        public void SetDefibrillatorPreference(DefibrillatorPreference defibrillatorPreference)
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            _defibrillatorBridge.SetDefibrillatorPreference(defibrillatorPreference);
        }

        /// <summary>
        /// Script calls this as getData. The moment argument is forwarded as received and the
        /// bridge's string is returned as is.
        /// </summary>
        [Export("getData")]
        [JavascriptInterface]
        public string GetDefibrillatorData(DefibrillatorMeasurementMoment moment)
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            return _defibrillatorBridge.GetDefibrillatorData(moment);
        }

        /// <summary>
        /// Script calls this as getSummary. The trip number is forwarded without checks, so empty
        /// or null input reaches the bridge unchanged.
        /// </summary>
        [Export("getSummary")]
        [JavascriptInterface]
        public string GetSummary(string emergencyCentralTripNumber)
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            return _defibrillatorBridge.GetSummary(emergencyCentralTripNumber);
        }
    }
}
