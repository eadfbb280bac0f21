using LanroVel.Models;
using System;
using System.Collections.Generic;

namespace LanroVel.PreDefinedProfiles
{
    public class ProfileHelper
    {
        /// <summary>
        /// The keys are display labels, and their text must match exactly to look up a profile.
        /// </summary>
        public static Dictionary<string, EProfile> LoggerProfileKVs = new Dictionary<string, EProfile>
        {
            { "COL Shipment (2°C-8°C)", EProfile.COLShipment},
            { "CRT Shipment" , EProfile.CRTShipment},
            { "DFRZ Shipment (<-60°C)" ,EProfile.DFRZShipment},
            { "FRZ Shipment (-25°C to -15°C)" ,EProfile.FRZShipment}
        };

        public static USBParameters ParshFromProfile(EProfile profile)
        {
            USBParameters p = new USBParameters();
            //Device type;for BelsaVia product,default is 45104
            p.ModelValue = 45104;

            try
            {
                // Profiles without a case here return the defaults apart from the model value; no
                // exception is raised for them.
                switch (profile)
                {
                    case EProfile.COLShipment:
                        // An interval of 300 is shared by all four presets, as are button start
                        // and stop and the 12G shock limit.
                        p.IntervalValue = 300;
                        // The mode names pass through the translation call, so the setters receive
                        // the text for the current language.
                        p.SetStartMode(T._("按键启动"));
                        p.SetStopByButton(true);
                        //设置传感器类型为内置
                        p.SetSensorType(T._("内置"));
                        //设置震动限制为12G
                        p.ShockLimit = 12F;

                        // Only index 0 of each limit array is set; the other entries keep the
                        // values USBParameters gives them.
                        p.UpperLimitTempValue[0] = 8F;
                        p.LowerLimitTempValue[0] = 2F;
                        p.UpperLimitHumiValue[0] = 70F;
                        p.LowerLimitHumiValue[0] = 30F;
                        break;
                    case EProfile.CRTShipment:
                        p.IntervalValue = 300;
                        p.SetStartMode(T._("按键启动"));
                        p.SetStopByButton(true);
                        p.SetSensorType(T._("内置"));
                        p.ShockLimit = 12F;

                        p.UpperLimitTempValue[0] = 25F;
                        p.LowerLimitTempValue[0] = 12F;
                        p.UpperLimitHumiValue[0] = 70F;
                        p.LowerLimitHumiValue[0] = 30F;
                        break;
                    case EProfile.DFRZShipment:
                        p.IntervalValue = 300;
                        p.SetStartMode(T._("按键启动"));
                        p.SetStopByButton(true);
                        p.SetSensorType(T._("外置"));
                        p.ShockLimit = 12F;

                        // DFRZ sets no humidity limits and uses the external sensor, matching the
                        // below -60°C range named in the key.
                        p.UpperLimitTempValue[0] = -60F;
                        p.LowerLimitTempValue[0] = -85F;
                        break;
                    case EProfile.FRZShipment:
                        p.IntervalValue = 300;
                        p.SetStartMode(T._("按键启动"));
                        p.SetStopByButton(true);
                        p.SetSensorType(T._("内置"));
                        p.ShockLimit = 12F;

                        p.UpperLimitTempValue[0] = -15F;
                        p.LowerLimitTempValue[0] = -25F;
                        p.UpperLimitHumiValue[0] = 70F;
                        p.LowerLimitHumiValue[0] = 30F;
                        break;
                }

            }
            catch (Exception ex)
            {
                return null;
            }

            return p;
        }
    }
}
