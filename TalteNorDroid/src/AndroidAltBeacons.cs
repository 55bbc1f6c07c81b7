/*
 * Watches for beacons of one UUID through the AltBeacon library and turns ranging results into
 * site-entered and site-exited events. The constructor prepares the parser, the region and the
 * range-notifier subscription. Scanning begins only when StartListening runs, directly or through
 * ServiceReady, and StopListening undoes it. Each ranging result adds newly seen beacons to the
 * Beacons list and raises OnSiteEntered for them, refreshes LastFound for known ones, and raises
 * OnSiteExited for those unseen past a timeout. Failures go to OnError instead of being thrown.
 */
using Android.Content;
using Android.App;
using Org.Altbeacon.Beacon;
using System.Collections.Generic;
using System;
using System.Linq;
using TalteNor.Interfaces;
using System.Diagnostics;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Droid
{
    public class AndroidAltBeacons: IBeaconInformation, IDisposable
    {
        private BeaconManager _beaconManager;
        private readonly MonitorNotifier _monitorNotifier;
        private readonly RangeNotifier _rangeNotifier;
        private Region _region;

        private Android.Content.Context context;
        /// <summary>
        /// True while a ranging result is being handled; a result that arrives meanwhile is
        /// ignored.
        /// </summary>
        bool _isProcessing;
        /// <summary>
        /// Stops StartListening from adding the notifiers and starting the region a second time;
        /// StopListening clears it.
        /// </summary>
        bool _isStarted;
        public bool IsServiceReady { get; set; } = true;
        public BeaconArgs CurrentBeacon { get; set; }
        public string LocatorId { get; set; }
        private readonly int _scanSeconds = 45;
        /// <summary>
        /// Starts an hour back, so the first result is about 3600 seconds past it and passes the
        /// 45-second check in the range handler.
        /// </summary>
        private DateTime lastRangeTime = DateTime.Now.AddHours(-1);
        /// <summary>
        /// Beacons currently treated as present; an entry is added on first sighting and removed
        /// only in the exit step of the range handler.
        /// </summary>
        private List<BeaconInfo> Beacons = new List<BeaconInfo>();
        public AndroidAltBeacons(Android.Content.Context context)
        {

            try
            {
                this.context = context;
                _monitorNotifier = new MonitorNotifier();
                _rangeNotifier = new RangeNotifier();

                _beaconManager = BeaconManager.GetInstanceForApplication(context);
                var beaconParser = new BeaconParser();
                // The layout defines three identifier fields at bytes 4-19, 20-21 and 22-23, which
                // arrive as Id1, Id2 and Id3, plus a power byte at 24.
                beaconParser.SetBeaconLayout("m:2-3=0215,i:4-19,i:20-21,i:22-23,p:24-24");
                _beaconManager.BeaconParsers.Add(beaconParser);
                // The notifier reaches the beacon manager only in StartListening, so this
                // subscription alone delivers nothing.
                _rangeNotifier.DidRangeBeaconsInRegionComplete += _rangeNotifier_DidRangeBeaconsInRegionComplete;
                // Null second and third identifiers leave major and minor open, so any beacon with
                // this UUID falls in the region.
                _region = new Region("brasatix",
                             Identifier.Parse("54E4B81B-6A84-48DD-BFDD-674DF5905A5D"),
                             null, null);//build a new Region object
            }
            catch (Exception ex)
            {
                OnError?.Invoke(this, new BeaconError { Error = ex });
            }
        }

        private void _rangeNotifier_DidRangeBeaconsInRegionComplete(object sender, RangeEventArgs e)
        {
            try
            {
                //don't process multiple requests
                if (_isProcessing) return;

                _isProcessing = true;
                TimeSpan ts = DateTime.Now - lastRangeTime;

                #region ignore processing
                //throttle processing
                if (ts.TotalSeconds < _scanSeconds)
                {
                    return;
                }
                #endregion

                // Only beacons whose Id1 matches the region UUID are kept. Both sides are
                // lower-cased, so letter case does not matter.
                var args = e.Beacons.ToList<Beacon>().Where(q => q.Id1 != null && q.Id1.ToString().ToLower() == "54E4B81B-6A84-48DD-BFDD-674DF5905A5D".ToLower()).ToList();
                if (args != null && args.Any())
                {
                    foreach (Beacon b in args)
                    {
                        try
                        {

                            // Major and minor are parsed as decimal integers. If parsing fails,
                            // the beacon is not added and is tried again on the next result.
                            var barg = new BeaconArgs
                            {
                                Uuid = new Guid(b.Id1?.ToString().ToLower()),
                                Major = int.Parse(b.Id2?.ToString().ToLower()),
                                Minor = int.Parse(b.Id3?.ToString().ToLower())
                            };
                            // A beacon counts as already known only when all three identifiers
                            // match as lower-case strings.
                            BeaconInfo beacon = Beacons.FirstOrDefault(q => q.Beacon.Id1?.ToString().ToLower() == b.Id1?.ToString().ToLower()
                            && q.Beacon.Id2?.ToString().ToLower() == b.Id2?.ToString().ToLower()
                            && q.Beacon.Id3?.ToString().ToLower() == b.Id3?.ToString().ToLower());
                            if (beacon == null)
                            {
                                beacon = new BeaconInfo
                                {
                                    Beacon = b,
                                    LastFound = DateTime.Now
                                };
                                Beacons.Add(beacon);
                                // Entry is announced once per beacon; later sightings only refresh
                                // LastFound.
                                SendSiteEntered(barg);
                            }

                            else { beacon.LastFound = DateTime.Now; }


                        }

                        catch (Exception ex)
                        {
                            OnError?.Invoke(this, new BeaconError { Error = ex });
                        }
                    }
                }

                // The exit timeout is 30 seconds, or 50 with a debugger attached. A beacon last
                // found 31 seconds ago is reported gone, while one found 29 seconds ago stays.
                // This step runs even when the current result holds no matching beacons.
                List<BeaconInfo> lostBeacons = Beacons.Where(q => q.LastFound <= DateTime.Now.AddSeconds(Debugger.IsAttached ? -50 : -30)).ToList();
                for (int i = lostBeacons.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        var barg = new BeaconArgs
                        {
                            Uuid = new Guid(lostBeacons[i].Beacon.Id1?.ToString().ToLower()),
                            Major = int.Parse(lostBeacons[i].Beacon.Id2?.ToString().ToLower()),
                            Minor = int.Parse(lostBeacons[i].Beacon.Id3?.ToString().ToLower())
                        };

                        SendSiteExited(barg);
                        // The beacon is dropped only after its exit event. If building its
                        // arguments throws, it stays listed and the exit is tried again next time.
                        Beacons.Remove(lostBeacons[i]);

                    }
                    catch (Exception ex)
                    {
                        OnError?.Invoke(this, new BeaconError { Error = ex });
                    }
                }
                _isProcessing = false;
            }
            catch (Exception ex)
            {
                _isProcessing = false;
                OnError?.Invoke(this, new BeaconError { Error = ex });
            }
        }

        private void ExitedRegion(object sender, MonitorEventArgs e)
        {

        }

        private void EnteredRegion(object sender, MonitorEventArgs e)
        {

        }

        public event EventHandler OnBeaconsReady;
        public event EventHandler<BeaconError> OnError;
        public event EventHandler<BeaconArgs> OnSiteEntered;
        public event EventHandler<BeaconArgs> OnSiteExited;

        public void Dispose()
        {

        }
        public void SendSiteEntered(BeaconArgs data)
        {
            OnSiteEntered?.Invoke(this, data);
        }

        public void SendSiteExited(BeaconArgs data)
        {
            OnSiteExited?.Invoke(this, data);
        }

        /// <summary>
        /// Scanning starts only when isReady is true and OnBeaconsReady has a subscriber; that
        /// event is raised, then StartListening runs.
        /// </summary>
        public void ServiceReady(bool isReady)
        {
            try
            {
                IsServiceReady = isReady;
                if (OnBeaconsReady != null && IsServiceReady)
                {
                    OnBeaconsReady.Invoke(this, new EventArgs());
                    StartListening();
                }
            }
            catch (Exception ex)
            {
                OnError?.Invoke(this, new BeaconError { Error = ex });
            }
        }

        /// <summary>
        /// Registers both notifiers, then starts ranging and monitoring the one region. Without a
        /// beacon manager it does nothing and _isStarted stays false.
        /// </summary>
        public void StartListening()
        {
            try
            {
                if (_isStarted) return;
                if (_beaconManager != null)
                {
                    _beaconManager.ForegroundBetweenScanPeriod = 5000L; // Time between each scan in milliseconds
                    _beaconManager.AddMonitorNotifier(_monitorNotifier);
                    _beaconManager.AddRangeNotifier(_rangeNotifier);
                    // Set the Regions
                    _beaconManager.StartRangingBeacons(_region);
                    _beaconManager.StartMonitoring(_region);
                    _isStarted = true;
                }
            }
            catch (Exception ex)
            {
                OnError?.Invoke(this, new BeaconError { Error = ex });
            }
        }

        /// <summary>
        /// Removes every range and monitor notifier so a later StartListening can add them again.
        /// The Beacons list is kept, so beacons not seen after a restart may be reported as exited
        /// by a later result.
        /// </summary>
        public void StopListening()
        {
            try
            {
                _beaconManager.StopRangingBeacons(_region);
                _beaconManager.StopMonitoring(_region);
                _beaconManager.RemoveAllRangeNotifiers();
                _beaconManager.RemoveAllMonitorNotifiers();
                _isStarted = false;
            }
            catch (Exception ex)
            {
                OnError?.Invoke(this, new BeaconError { Error = ex });
            }
        }
    }
}
