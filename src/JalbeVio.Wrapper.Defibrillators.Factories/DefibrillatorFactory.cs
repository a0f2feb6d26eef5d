/*
 * Returns one shared defibrillator per preference, building it on first request and keeping it in
 * a static map for the rest of the process. Get checks the map without locking, then takes a
 * static lock and checks again before building, so concurrent first calls for one preference build
 * only one device. The constructor only stores the Bluetooth helper and PDF generator, which are
 * used just for the Norderel device.
 */
using System;
using JalbeVio.Wrapper.Defibrillators.Norderel;
using JalbeVio.Wrapper.Defibrillators.None;
using JalbeVio.Wrapper.Defibrillators.Mocks;
using System.Collections.Concurrent;
using System.Collections.Generic;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using System.Reflection;
using NLog;

namespace JalbeVio.Wrapper.Defibrillators.Factories
{
    public class DefibrillatorFactory : IDefibrillatorFactory
    {
        private static readonly NLog.ILogger Logger = NLog.LogManager.GetCurrentClassLogger();

        private IBluetoothHelper _bluetoothHelper;
        private IPdfGenerator _pdfGenerator;

        /// <summary>
        /// Static, so one lock guards device creation across every factory instance.
        /// </summary>
        private static object _lockObject = new object();
        /// <summary>
        /// Entries are only ever added, never removed, so a device lives for the life of the
        /// process. Concurrent, as it is read outside the lock while another thread adds.
        /// </summary>
        private static IDictionary<DefibrillatorPreference, IDefibrillator> _defibrillators =
                new ConcurrentDictionary<DefibrillatorPreference, IDefibrillator>();

        public DefibrillatorFactory(IBluetoothHelper bluetoothHelper, IPdfGenerator pdfGenerator)
        {
            var sw = new LoggingStopWatch(Logger, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                _bluetoothHelper = bluetoothHelper;
                _pdfGenerator = pdfGenerator;
            }
            finally
            {
                sw.Stop();
            }
        }

        public IDefibrillator Get(DefibrillatorPreference pref)
        {
            // Stopped in finally so the timing is logged even when an unsupported preference
            // throws.
            var sw = new LoggingStopWatch(Logger, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                // Once a device exists, callers return it without taking the lock.
                if (!_defibrillators.ContainsKey(pref))
                {
                    lock (_lockObject)
                    {
                        // Checked again under the lock because another thread may have added this
                        // preference meanwhile; without it Add would throw on the duplicate key.
                        if (!_defibrillators.ContainsKey(pref))
                        {
                            switch (pref)
                            {
                                case DefibrillatorPreference.None:
                                    _defibrillators.Add(pref, new NoDefibrillator());
                                    break;
                                case DefibrillatorPreference.Mock:
                                    _defibrillators.Add(pref, new MockDefibrillator());
                                    break;
                                case DefibrillatorPreference.Norderel:
                                    // The map is static, so this device keeps the helper and
                                    // generator of whichever factory instance first asked for it.
                                    NorderelDeviceWrapper deviceWrapper = new NorderelDeviceWrapper(_bluetoothHelper);
                                    _defibrillators.Add(pref, new NorderelDefibrillator(deviceWrapper, _pdfGenerator));
                                    break;
                                default:
                                    // Nothing is cached for an unknown preference, so each later
                                    // call throws again.
                                    throw new Exception("The selected defibrillator is not supported");
                            }
                        }
                    }
                }

                // The entry is present here, since it existed or was just added and entries are
                // never removed.
                return _defibrillators[pref];
            }
            finally
            {
                sw.Stop();
            }
        }
    }
}
