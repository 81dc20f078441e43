/*
 * Fills this container's lookup collections by calling InitDictionary once per key, each time
 * passing the same two ApplicationTextViewModel instances, localAppText and enAppText.
 * CreateZonesInfoList fills ZonesInfoItemsSource, keyed by MbCode member names and paired with
 * named text properties. CreateStatusList walks the STATUS enum and leaves out reserve members.
 * CreateTCList gives each TC…ItemsSource its own hand-picked set of TC commands. Each method
 * writes only to its own collections, and what InitDictionary stores for an entry is decided
 * inside InitDictionary.
 */
using System.Linq;
using VALMELIX.Helpers;
using ModbusAddressUnloader = VALMELIX.Helpers.ModbusAddressUnloader;
using VALMELIX.ViewModels;


namespace VALMELIX.CommonViewModels
{
    public partial class ApplicationTextViewModel : TextViewModelBase
    { 
        public partial class CommonDataContainer : ApplicationViewModelBase
        {
            /// <summary>
            /// Adds 23 zone entries to ZonesInfoItemsSource. Each key is the MbCode member's name
            /// taken from ToString(), so renaming an MbCode member changes the key string. The
            /// second string comes from nameof, which is evaluated at compile time and yields only
            /// the property name, e.g. "ConnectionCheckZoneText", without ever reading
            /// localAppText.
            /// </summary>
            private void CreateZonesInfoList(ApplicationTextViewModel localAppText,
                ApplicationTextViewModel enAppText)
            {
                // Every call here passes true as the fourth argument and the same two text view
                // models. Only the key string and the property name vary from call to call.
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.Connect.ToString(), nameof(localAppText.ConnectionCheckZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.SyncZone.ToString(), nameof(localAppText.TimeSynchronizationZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.IdZone.ToString(), nameof(localAppText.IdentificationZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.Calibrate.ToString(), nameof(localAppText.CalibrationZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.Test.ToString(), nameof(localAppText.TestZoneText));
                // Key and property names need not match: Telecommand is paired with
                // TelecontrolZoneText here, as SyncZone is with TimeSynchronizationZoneText and
                // Twcb with TWCBZoneText. Each pairing is therefore kept by hand, and a new zone
                // needs both halves written into one call.
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.Telecommand.ToString(), nameof(localAppText.TelecontrolZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.RuntimeStatistics.ToString(), nameof(localAppText.RuntimeStatisticsZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.DiscreteIn.ToString(), nameof(localAppText.DiscreteInZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.DiscreteOut.ToString(), nameof(localAppText.DiscreteOutZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.Status.ToString(), nameof(localAppText.StatusZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.HMI.ToString(), nameof(localAppText.HMIZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.RDI.ToString(), nameof(localAppText.RDIZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.NDI.ToString(), nameof(localAppText.NDIZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.LED.ToString(), nameof(localAppText.LEDZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.VL.ToString(), nameof(localAppText.VLZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.VE.ToString(), nameof(localAppText.VEZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.VI.ToString(), nameof(localAppText.VIZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.V.ToString(), nameof(localAppText.VZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.AnalogIn.ToString(), nameof(localAppText.AnalogInZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.AnalogEq.ToString(), nameof(localAppText.AnalogEqZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.Kf.ToString(), nameof(localAppText.KfZoneText));
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.Twcb.ToString(), nameof(localAppText.TWCBZoneText));
                
                // The key is exactly the MbCode member name, here "EnergyZone", so any lookup by
                // zone name must use that same spelling and casing.
                InitDictionary(ZonesInfoItemsSource, localAppText, enAppText,
                    true, ModbusAddressUnloader.MbCode.EnergyZone.ToString(), nameof(localAppText.EnergyZoneText));
            }

            /// <summary>
            /// This method does not list its keys. Every STATUS member that passes the name filter
            /// is added, so a new STATUS member gets an entry with no change here. It uses the
            /// InitDictionary overload that takes the enum value itself instead of a key string and
            /// property name.
            /// </summary>
            private void CreateStatusList(ApplicationTextViewModel localAppText,
                ApplicationTextViewModel enAppText)
            {
                // Enum.GetValues returns one element per declared member, ordered by underlying
                // value. If two members share a value, both iterations yield that same value, and
                // ToString() returns only one of their names, so the filter below sees that name
                // twice.
                foreach (STATUS status in System.Enum.GetValues(typeof(STATUS)))
                {
                    // Members are dropped by a case-sensitive substring test on the name.
                    // STATUS_RESERVE_3 is left out, but a member named STATUS_RESERVE (no trailing
                    // underscore) or status_reserve_1 would still be added.
                    if (!status.ToString().Contains("STATUS_RESERVE_"))
                    {
                        InitDictionary(StatusInfoItemsSource, localAppText, enAppText,
                            true, status);
                    }
                }
            }
            
            /// <summary>
            /// Builds one command list per TC…ItemsSource. A TC value is added separately to each
            /// source that offers it, so each source gets its own entry, and changing one source's
            /// commands means editing only its block. TC_RESET and TC_START_OSC appear in all nine
            /// sources. TC_RESET_ENERGY appears only in the five Rpa sources. The CB-numbered
            /// resets run up to CB1, CB2, CB3, CB4 or CB5 depending on the source.
            /// </summary>
            private void CreateTCList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                // TCRpa1ItemsSource gets nine entries: the first four commands, then the CB1 open,
                // close and resource resets, then TC_RESET_FAILED_LAUNCH and
                // TC_RESET_SUCCESS_LAUNCH.
                InitDictionary(TCRpa1ItemsSource, localAppText, enAppText, true, TC.TC_RESET);
                InitDictionary(TCRpa1ItemsSource, localAppText, enAppText, true, TC.TC_START_OSC);
                InitDictionary(TCRpa1ItemsSource, localAppText, enAppText, true, TC.TC_RESET_ENERGY);
                InitDictionary(TCRpa1ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB);
                InitDictionary(TCRpa1ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_OPEN);
                InitDictionary(TCRpa1ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_CLOSE);
                InitDictionary(TCRpa1ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_RESOURCE);
                InitDictionary(TCRpa1ItemsSource, localAppText, enAppText, true, TC.TC_RESET_FAILED_LAUNCH);
                InitDictionary(TCRpa1ItemsSource, localAppText, enAppText, true, TC.TC_RESET_SUCCESS_LAUNCH);

                // TCRpa2ItemsSource gets ten entries: the first four commands plus open, close and
                // resource resets for CB1 and CB2 (4 + 2 × 3). Unlike Rpa1, it has neither launch
                // reset.
                InitDictionary(TCRpa2ItemsSource, localAppText, enAppText, true, TC.TC_RESET);
                InitDictionary(TCRpa2ItemsSource, localAppText, enAppText, true, TC.TC_START_OSC);
                InitDictionary(TCRpa2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_ENERGY);
                InitDictionary(TCRpa2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB);
                InitDictionary(TCRpa2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_OPEN);
                InitDictionary(TCRpa2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_CLOSE);
                InitDictionary(TCRpa2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_RESOURCE);
                InitDictionary(TCRpa2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_OPEN);
                InitDictionary(TCRpa2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_CLOSE);
                InitDictionary(TCRpa2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_RESOURCE);

                // TCRpa3ItemsSource gets the same nine commands as TCRpa1ItemsSource, in the same
                // order.
                InitDictionary(TCRpa3ItemsSource, localAppText, enAppText, true, TC.TC_RESET);
                InitDictionary(TCRpa3ItemsSource, localAppText, enAppText, true, TC.TC_START_OSC);
                InitDictionary(TCRpa3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_ENERGY);
                InitDictionary(TCRpa3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB);
                InitDictionary(TCRpa3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_OPEN);
                InitDictionary(TCRpa3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_CLOSE);
                InitDictionary(TCRpa3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_RESOURCE);
                InitDictionary(TCRpa3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_FAILED_LAUNCH);
                InitDictionary(TCRpa3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_SUCCESS_LAUNCH);

                // TCRpa4ItemsSource gets thirteen entries: the first four commands plus an open,
                // close and resource triplet for each of CB1 through CB3 (4 + 3 × 3).
                InitDictionary(TCRpa4ItemsSource, localAppText, enAppText, true, TC.TC_RESET);
                InitDictionary(TCRpa4ItemsSource, localAppText, enAppText, true, TC.TC_START_OSC);
                InitDictionary(TCRpa4ItemsSource, localAppText, enAppText, true, TC.TC_RESET_ENERGY);
                InitDictionary(TCRpa4ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB);
                InitDictionary(TCRpa4ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_OPEN);
                InitDictionary(TCRpa4ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_CLOSE);
                InitDictionary(TCRpa4ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_RESOURCE);
                InitDictionary(TCRpa4ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_OPEN);
                InitDictionary(TCRpa4ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_CLOSE);
                InitDictionary(TCRpa4ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_RESOURCE);
                InitDictionary(TCRpa4ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB3_OPEN);
                InitDictionary(TCRpa4ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB3_CLOSE);
                InitDictionary(TCRpa4ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB3_RESOURCE);
                
                // TCRpa5ItemsSource gets only three entries. It is the one source here with
                // neither TC_RESET_TWCB nor any CB-numbered reset.
                InitDictionary(TCRpa5ItemsSource, localAppText, enAppText, true, TC.TC_RESET);
                InitDictionary(TCRpa5ItemsSource, localAppText, enAppText, true, TC.TC_START_OSC);
                InitDictionary(TCRpa5ItemsSource, localAppText, enAppText, true, TC.TC_RESET_ENERGY);



                // The Fabt and Abt sources leave out TC_RESET_ENERGY and start with TC_RESET,
                // TC_START_OSC and TC_RESET_TWCB. TCFabt1ItemsSource then adds triplets for CB1
                // and CB2, giving nine entries (3 + 2 × 3).
                InitDictionary(TCFabt1ItemsSource, localAppText, enAppText, true, TC.TC_RESET);
                InitDictionary(TCFabt1ItemsSource, localAppText, enAppText, true, TC.TC_START_OSC);
                InitDictionary(TCFabt1ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB);
                InitDictionary(TCFabt1ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_OPEN);
                InitDictionary(TCFabt1ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_CLOSE);
                InitDictionary(TCFabt1ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_RESOURCE);
                InitDictionary(TCFabt1ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_OPEN);
                InitDictionary(TCFabt1ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_CLOSE);
                InitDictionary(TCFabt1ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_RESOURCE);
                
                // TCFabt2ItemsSource gets eighteen entries: the three leading commands plus an
                // open, close and resource triplet for each of CB1 to CB5 (3 + 5 × 3).
                InitDictionary(TCFabt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET);
                InitDictionary(TCFabt2ItemsSource, localAppText, enAppText, true, TC.TC_START_OSC);
                InitDictionary(TCFabt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB);
                InitDictionary(TCFabt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_OPEN);
                InitDictionary(TCFabt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_CLOSE);
                InitDictionary(TCFabt2ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_RESOURCE);
                InitDictionary(TCFabt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_OPEN);
                InitDictionary(TCFabt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_CLOSE);
                InitDictionary(TCFabt2ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_RESOURCE);
                InitDictionary(TCFabt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB3_OPEN);
                InitDictionary(TCFabt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB3_CLOSE);
                InitDictionary(TCFabt2ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB3_RESOURCE);
                InitDictionary(TCFabt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB4_OPEN);
                InitDictionary(TCFabt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB4_CLOSE);
                InitDictionary(TCFabt2ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB4_RESOURCE);
                InitDictionary(TCFabt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB5_OPEN);
                InitDictionary(TCFabt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB5_CLOSE);
                InitDictionary(TCFabt2ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB5_RESOURCE);
                
                // TCFabt3ItemsSource gets the same eighteen commands as TCFabt2ItemsSource, in the
                // same order.
                InitDictionary(TCFabt3ItemsSource, localAppText, enAppText, true, TC.TC_RESET);
                InitDictionary(TCFabt3ItemsSource, localAppText, enAppText, true, TC.TC_START_OSC);
                InitDictionary(TCFabt3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB);
                InitDictionary(TCFabt3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_OPEN);
                InitDictionary(TCFabt3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_CLOSE);
                InitDictionary(TCFabt3ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_RESOURCE);
                InitDictionary(TCFabt3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_OPEN);
                InitDictionary(TCFabt3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_CLOSE);
                InitDictionary(TCFabt3ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_RESOURCE);
                InitDictionary(TCFabt3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB3_OPEN);
                InitDictionary(TCFabt3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB3_CLOSE);
                InitDictionary(TCFabt3ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB3_RESOURCE);
                InitDictionary(TCFabt3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB4_OPEN);
                InitDictionary(TCFabt3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB4_CLOSE);
                InitDictionary(TCFabt3ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB4_RESOURCE);
                InitDictionary(TCFabt3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB5_OPEN);
                InitDictionary(TCFabt3ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB5_CLOSE);
                InitDictionary(TCFabt3ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB5_RESOURCE);
                
                
                // TCAbt2ItemsSource stops at CB4, giving fifteen entries (3 + 4 × 3). It is the
                // last collection this method fills.
                InitDictionary(TCAbt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET);
                InitDictionary(TCAbt2ItemsSource, localAppText, enAppText, true, TC.TC_START_OSC);
                InitDictionary(TCAbt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB);
                InitDictionary(TCAbt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_OPEN);
                InitDictionary(TCAbt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_CLOSE);
                InitDictionary(TCAbt2ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB1_RESOURCE);
                InitDictionary(TCAbt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_OPEN);
                InitDictionary(TCAbt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_CLOSE);
                InitDictionary(TCAbt2ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB2_RESOURCE);
                InitDictionary(TCAbt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB3_OPEN);
                InitDictionary(TCAbt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB3_CLOSE);
                InitDictionary(TCAbt2ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB3_RESOURCE);
                InitDictionary(TCAbt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB4_OPEN);
                InitDictionary(TCAbt2ItemsSource, localAppText, enAppText, true, TC.TC_RESET_TWCB_CB4_CLOSE);
                InitDictionary(TCAbt2ItemsSource,localAppText, enAppText, true, TC.TC_RESET_TWCB_CB4_RESOURCE);
            }  
        }
    }
}
