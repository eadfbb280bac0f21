using LanroVel.Consts;

namespace LanroVel.WPF
{
    /// <summary>
    /// Interface texts for the WPF device settings screens. Each getter calls T._ every time it is
    /// read, so a binding that refreshes picks up the current language.
    /// </summary>
    public class LangsRes
    {
        /// <summary>
        /// The font name comes from the shared settings, not from the translations.
        /// </summary>
        public string sFontName
        {
            get
            {
                return Consts.Default.CnFont.Name;
            }
        }

        public string sDeviceName
        {
            get
            {
                return T._("设备名称");
            }
        }

        public string sDeviceInfo
        {
            get
            {
                return T._("设备信息");
            }
        }

        public string sDeviceTime
        {
            get
            {
                return T._("设备时间");
            }
        }

        public string sSerialNumber
        {
            get
            {
                return T._("序列号");
            }
        }

        public string sAddress
        {
            get
            {
                return T._("地址");
            }
        }

        public string sStorageMode
        {
            get
            {
                return T._("存储方式");
            }
        }

        public string sTravelId
        {
            get
            {
                return T._("行程编码");
            }
        }

        public string sTravelDesc
        {
            get
            {
                return T._("行程描述");
            }
        }

        public string sBattry
        {
            get
            {
                return T._("设备电量");
            }
        }

        public string sInterval
        {
            get
            {
                return T._("记录间隔");
            }
        }

        public string sCycle
        {
            get
            {
                return T._("记录周期");
            }
        }

        public string sStartMode
        {
            get
            {
                return T._("启动模式");
            }
        }

        public string sStartTime
        {
            get
            {
                return T._("启动时间");
            }
        }

        public string sStartDelayTime
        {
            get
            {
                return T._("启动延时");
            }
        }

        public string sTimeStartTime
        {
            get
            {
                return T._("定时启动时间");
            }
        }

        public string sSetPassword
        {
            get
            {
                return T._("设置密码");
            }
        }

        /// <summary>
        /// Format name, shown the same in every language.
        /// </summary>
        public string sCSV
        {
            get
            {
                return "CSV";
            }
        }

         public string sStopMode
        {
            get
            {
                return T._("停止模式");
            }
        }

         public string sButtonStop
         {
             get
             {
                 return T._("按键停止");
             }
         }
         public string sSoftwareStop
         {
             get
             {
                 return T._("软件停止");
             }
         }

         /// <summary>
         /// Appends the computer's time zone taken from the local display name. This assumes the
         /// name begins with "(": the text from just after "(" up to the ")" is kept, e.g.
         /// "(UTC+08:00) Beijing" gives "UTC+08:00".
         /// </summary>
         public string sTimeZone
         {
             get
             {
                 return T._("时区") + " (" + T._("电脑时区:") + System.TimeZoneInfo.Local.DisplayName.Substring(System.TimeZoneInfo.Local.DisplayName.IndexOf("(") + 1, System.TimeZoneInfo.Local.DisplayName.IndexOf(")") - 1) + ")";
             }
         }

         public string sTemporaryPdf
         {
             get
             {
                 return T._("临时 PDF");
             }
         }

         public string sPdfLanguage
         {
             get
             {
                 return T._("PDF 语言");
             }
         }

         public string sPauseAllow
         {
             get
             {
                 return T._("允许暂停");
             }
         }

         public string sAllowCycle
         {
             get
             {
                 return T._("循环存储");
             }
         }

         public string sRepeatedly
         {
             get
             {
                 return T._("多重启动");
             }
         }

         public string sProbeMode
         {
             get
             {
                 return T._("传感器类型");
             }
         }

         public string sTempUnit
         {
             get
             {
                 return T._("温度单位");
             }
         }

        /// <summary>
        /// Sensor names are read each time this is accessed, so the label follows the connected
        /// device's sensor.
        /// </summary>
        public string sRegulateTValue
        {
            get
            {
                return T._("校正") + " (" + Public.Sensor1Name + ")";
            }
        }

         public string sRegulateHValue
         {
             get
             {
                 return T._("校正") + " (" + Public.Sensor2Name + ")";
             }
         }

        public string sSoundSet
         {
             get
             {
                 return T._("声音设置");
             }
         }

         public string sKeyToneAllowAvailable
         {
             get
             {
                 return T._("按键提示音");
             }
         }
         public string sAlarmToneAllowAvailable
         {
             get
             {
                 return T._("声音报警");
             }
         }

         public string sAlarmToneInerval
         {
             get
             {
                 return T._("声音报警间隔");
             }
         }

         public string sIllumination
         {
             get
             {
                 return T._("光照探测");
             }
         }

         public string sLight
         {
             get
             {
                 return T._("背光灯");
             }
         }

         public string sDisplayTime
         {
             get
             {
                 return T._("屏幕显示时间");
             }
         }

         public string sIntervalShortened
         {
             get
             {
                 return T._("超限间隔缩短");
             }
         }

         public string sEnabled
         {
             get
             {
                 return T._("允许");
             }
         }

         public string sDisable
         {
             get
             {
                 return T._("禁止");
             }
         }

         public string sBuild_In
         {
             get
             {
                 return T._("内置");
             }
         }
         public string sBuild_Out
         {
             get
             {
                 return T._("外置");
             }
         }

         public string sParametersSet
         {
             get
             {
                 return T._("设置参数");
             }
         }

         public string sAlarmSet
         {
             get
             {
                 return T._("报警设置");
             }
         }

         public string sChinese
         {
             get
             {
                 return T._("中文");
             }
         }

         public string sEnglish
         {
             get
             {
                 return T._("英文");
             }
         }

         public string sAlarm
         {
             get
             {
                 return T._("报警");
             }
         }

         public string sNoAlarm
         {
             get
             {
                 return T._("无报警");
             }
         }

         public string sSinglAlarm
         {
             get
             {
                 return T._("单报警");
             }
         }

         public string sMultiAlarm
         {
             get
             {
                 return T._("多重报警");
             }
         }

         public string sAlarmValue
         {
             get
             {
                 return T._("报警阈值");
             }
         }

         public string sAlarmType
         {
             get
             {
                 return T._("报警类型");
             }
         }

         public string sAlarmDelay
         {
             get
             {
                 return T._("报警延时");
             }
         }

         public string sSingle
         {
             get
             {
                 return T._("单一");
             }
         }

         public string sAccumulate
         {
             get
             {
                 return T._("累积");
             }
         }

         public string sTemp
         {
             get
             {
                 return T._("温度");
             }
         }

         public string sHumi
         {
             get
             {
                 return T._("湿度");
             }
         }


         public string sUpper
         {
             get
             {
                 return T._("上限");
             }
         }

         public string sLower
         {
             get
             {
                 return T._("下限");
             }
         }

         /// <summary>
         /// Composite labels reuse the translated parts, e.g. "Upper(Temperature)" in English, so
         /// only the parts need a translation entry.
         /// </summary>
         public string sTempUpper
         {
             get
             {
                 return sUpper + "(" + sTemp + ")";
             }
         }

         public string sTempLower
         {
             get
             {
                 return sLower + "(" + sTemp + ")";
             }
         }

         public string sHumiUpper
         {
             get
             {
                 return sUpper + "(" + sHumi + ")";
             }
         }

         public string sHumiLower
         {
             get
             {
                 return sLower + "(" + sHumi + ")";
             }
         }

         /// <summary>
         /// The numbered labels name separate alarm levels and are translated one by one; the colon
         /// is part of the translation key.
         /// </summary>
         public string sTempHeight3
         {
             get
             {
                 return T._("高于3:") + "(" + sTemp + ")";
             }
         }

         public string sTempHeight2
         {
             get
             {
                 return T._("高于2:") + "(" + sTemp + ")";
             }
         }

         public string sTempHeight1
         {
             get
             {
                 return T._("高于1:") + "(" + sTemp + ")";
             }
         }

         public string sTempLow2
         {
             get
             {
                 return T._("低于2:") + "(" + sTemp + ")";
             }
         }

         public string sTempLow1
         {
             get
             {
                 return T._("低于1:") + "(" + sTemp + ")";
             }
         }

         public string sHumiHeight1
         {
             get
             {
                 return T._("高于1:") + "(" + sHumi + ")";
             }
         }

         public string sHumiLow1
         {
             get
             {
                 return T._("低于1:") + "(" + sHumi + ")";
             }
         }

         public string sSaveParmaters
         {
             get
             {
                 return T._("保存参数");
             }
         }
         public string sExportTemplate
         {
             get
             {
                 return T._("导出模板");
             }
         }

         public string sImportTemplate
         {
             get
             {
                 return T._("插入模板");
             }
         }

         public string sError
         {
             get
             {
                 return T._("错误");
             }
         }
    }
}
