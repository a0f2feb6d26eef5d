/*
 * Polls the activation status about every ten seconds while IsActive is set. It sends
 * deviceDeactivated only for an online, non-activated result and ignores offline ones. Stop just
 * clears IsActive, so the loop ends after its current check and delay.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.Models
{
    public class DeviceStatusPoller
    {
        /// <summary>
        /// Static, so all poller instances share one lock.
        /// </summary>
        private static readonly object LockObject = new object();

        public bool IsActive { get; set; }

        private bool IsRunning { get; set; }

        public void Stop()
        {
            IsActive = false;
        }

        public void Start()
        {
            IsActive = true;

            lock (LockObject)
            {
                if (IsRunning) return;
            }

            Task.Run(async () =>
            {
                while (IsActive)
                {
                    lock (LockObject)
                    {
                        IsRunning = true;
                    }

                    var result = await App.TabletActivationService.CheckDeviceActivation();

                    if (!result.Offline && !result.Activated)
                    {
                        MessagingCenter.Send(this, "deviceDeactivated");
                    }

                    await Task.Delay(TimeSpan.FromSeconds(10));

                    lock (LockObject)
                    {
                        IsRunning = false;
                    }
                }
            });
        }
    }
}
