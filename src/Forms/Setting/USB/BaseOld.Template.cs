/*
 * Reads a device configuration template from an XML string into a USBParameters object and copies
 * that object's values onto the settings form's controls. It also holds handlers that filter
 * keystrokes, cap text length and clamp the start delay. newRcCfg builds the object one element at
 * a time, and assignmentFromTemplate takes such an object and sets each control, with the alarm
 * mode deciding which alarm controls get filled. The other handlers react to user edits: the time
 * zone handler recomputes the timing start picker from Parameters.TimingStartUniversal, and the
 * travel description click and leave handlers share the sUser flag. The start delay clamp runs
 * only while loadFinish is true, so values set while it is false are not clamped.
 */
using System;

using System.Collections.Generic;

using System.Data;

using System.Windows.Forms;
using Belsavia.Logger.Utility;
using LanroVel.Controls;
using LanroVel.Forms.Main;
using LanroVel.Models;
using LanroVel.Utils;
using Microsoft.VisualBasic;
using System.Windows.Forms.VisualStyles;
using System.Runtime.InteropServices;
using System.Device.Location;
using System.Timers;
using System.Text;
using System.Xml;
using Belsavia.Logger.LoggerClass;
using System.Text.RegularExpressions;

namespace LanroVel.Forms.Setting.USB
{
    public partial class BaseOld : Form
    {
        /// <summary>
        /// Builds a USBParameters flagged as a template from an XML string. Each setting is looked
        /// up with a "//Name" XPath, which finds the first element of that name at any depth in
        /// document order. When an element is absent, its field keeps whatever the USBParameters
        /// constructor set, so a template may list only some settings. Numeric texts go through
        /// Convert, which throws on empty or non-numeric text and sends control to the catch below.
        /// </summary>
        private LanroVel.Models.USBParameters newRcCfg(string xmlStr)
        {
            // Created outside the try so the catch can still return the object as filled so far.
            LanroVel.Models.USBParameters usbTemplate = new LanroVel.Models.USBParameters();
            try
            {
                // Set before anything is parsed, so even a template whose XML fails to load comes
                // back with Template true.
                usbTemplate.Template = true;
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, DTDs and external entities referenced by the XML are not
                // fetched while loading.
                xmlDoc.XmlResolver = null;
                //根元素
                xmlDoc.LoadXml(xmlStr);
                XmlNode root = xmlDoc.SelectSingleNode("Parameter");

                //节点：IntervalType
                XmlNode node;
                node = xmlDoc.SelectSingleNode("//IntervalType ");
                if (node != null)
                {
                    // For example <IntervalType>1</IntervalType> gives 1, while text such as "1.0"
                    // or an empty element throws and jumps to the catch.
                    usbTemplate.IntervalType = Convert.ToInt32(node.InnerText);
                }
                //节点：IntervalValue
                node = xmlDoc.SelectSingleNode("//IntervalValue ");
                if (node != null)
                {
                    // IntervalValue is used only in interval mode and IntervalDay only in cycle
                    // mode when the template is applied, but both are read whenever present.
                    usbTemplate.IntervalValue = Convert.ToInt32(node.InnerText);
                }
                //节点：IntervalDay
                node = xmlDoc.SelectSingleNode("//IntervalDay");
                if (node != null)
                {
                    usbTemplate.IntervalDay = Convert.ToInt32(node.InnerText);
                }
                //节点：startmode
                node = xmlDoc.SelectSingleNode("//StartMode");
                if (node != null)
                {
                    // A StartMode value of 2 is the only case in which assignmentFromTemplate also
                    // loads TimingStart into the start time picker.
                    usbTemplate.StartModelValue = Convert.ToInt32(node.InnerText);
                }
                //节点：dcDelayTime
                node = xmlDoc.SelectSingleNode("//DelayTime");
                if (node != null)
                {
                    // DelayTime is kept as a plain integer and later turned into a picker value by
                    // GetDateTimeBySeconds.
                    usbTemplate.DelayTimeValue = Convert.ToInt32(node.InnerText);
                }
                //节点：dtTimingStart
                node = xmlDoc.SelectSingleNode("//TimingStart");
                if (node != null)
                {
                    // Convert.ToDateTime parses with the current culture, so the same date text
                    // can read differently, or fail, under different regional settings.
                    usbTemplate.TimingStart = Convert.ToDateTime(node.InnerText);
                }
                //节点：PasswordAllow
                node = xmlDoc.SelectSingleNode("//PasswordAllow");
                if (node != null)
                {
                    // PasswordAllow stays an int here. When applied, any nonzero value checks the
                    // password box, but only exactly 1 copies the password text.
                    usbTemplate.PasswordAllowValue = Convert.ToInt32(node.InnerText);
                }
                //节点：Password
                node = xmlDoc.SelectSingleNode("//Password");
                if (node != null)
                {
                    // Text values such as the password are taken as they are, without trimming,
                    // and an empty element gives an empty string, not null.
                    usbTemplate.Password = node.InnerText;
                }
                //节点：CsvAllow
                node = xmlDoc.SelectSingleNode("//CsvAllowValue");
                // The element name here is CsvAllowValue, unlike its neighbours that drop the
                // Value suffix, so the XML must use that exact name.
                if (node != null)
                {
                    usbTemplate.CsvAllowValue = Convert.ToInt32(node.InnerText);
                }
                //节点：PauseAllow
                node = xmlDoc.SelectSingleNode("//PauseAllow");
                if (node != null)
                {
                    usbTemplate.PauseAllowValue = Convert.ToInt32(node.InnerText);
                }
                //节点：RepeatedlyStartAllowed
                node = xmlDoc.SelectSingleNode("//RepeatedlyStart");
                if (node != null)
                {
                    usbTemplate.RepeatedlyStartValue = Convert.ToInt32(node.InnerText);
                }
                //节点：TemporaryPDF
                node = xmlDoc.SelectSingleNode("//TemporaryPDF");
                if (node != null)
                {
                    usbTemplate.TemporaryPdfValue = Convert.ToInt32(node.InnerText);
                }
                //节点：RegulateT
                node = xmlDoc.SelectSingleNode("//RegulateT");
                if (node != null)
                {
                    // Convert.ToSingle also follows the current culture's decimal and group
                    // separators, so a calibration value written with '.' may parse differently or
                    // fail under another culture.
                    usbTemplate.RegulateTValue = Convert.ToSingle(node.InnerText);
                }
                //节点：RegulateH
                node = xmlDoc.SelectSingleNode("//RegulateH");
                if (node != null)
                {
                    usbTemplate.RegulateHValue = Convert.ToSingle(node.InnerText);
                }
                //节点：TimeZoneHour
                node = xmlDoc.SelectSingleNode("//TimeZoneHour");
                if (node != null)
                {
                    // Hour and minute offsets are read into separate fields, and the form later
                    // shows the zone only through TimeZoneDesc.
                    usbTemplate.TimeZoneHour = Convert.ToInt32(node.InnerText);
                }
                //节点：TimeZoneMintue
                node = xmlDoc.SelectSingleNode("//TimeZoneMintue");
                if (node != null)
                {
                    usbTemplate.TimeZoneMintue = Convert.ToInt32(node.InnerText);
                }

                //节点：PdfLanguage
                node = xmlDoc.SelectSingleNode("//PdfLanguage");
                if (node != null)
                {
                    usbTemplate.PdfLanguageValue = Convert.ToInt32(node.InnerText);
                }
                //节点：AllowCycle
                node = xmlDoc.SelectSingleNode("//AllowCycle");
                if (node != null)
                {
                    usbTemplate.AllowCycleValue = Convert.ToInt32(node.InnerText);
                }

                //节点：StopMode By Button
                node = xmlDoc.SelectSingleNode("//StopByButton");
                if (node != null)
                {
                    // StopByButton and StopBySoftware are independent flags, and each is later
                    // shown in its own checkbox through Convert.ToBoolean, where nonzero means
                    // checked.
                    usbTemplate.StopModeSetByButtonValue = Convert.ToInt32(node.InnerText);
                }

                //节点：StopMode By Software
                node = xmlDoc.SelectSingleNode("//StopBySoftware");
                if (node != null)
                {
                    usbTemplate.StopModeSetBySoftwareValue = Convert.ToInt32(node.InnerText);
                }

                //AlarmMode
                node = xmlDoc.SelectSingleNode("//AlarmMode");
                if (node != null)
                {
                    // AlarmMode decides which of the select, limit, type and delay values below
                    // the form uses: 0 means none, 1 only the first upper and first lower
                    // temperature entries, and any other value all of them.
                    usbTemplate.AlarmModeTempValue = Convert.ToInt32(node.InnerText);
                }

                //TempAlarmUpperSelectState3
                node = xmlDoc.SelectSingleNode("//TempAlarmUpperSelectState3");
                if (node != null)
                {
                    // Element names carry a 1-based suffix while the arrays are 0-based, so
                    // TempAlarmUpperSelectState3 goes to index 2 and ...1 to index 0. Upper
                    // temperature uses three slots, lower temperature two and humidity one, and
                    // every later group follows the same layout.
                    usbTemplate.TempAlarmUpperSelectState[2] = Convert.ToInt32(node.InnerText);
                }
                //TempAlarmUpperSelectState2
                node = xmlDoc.SelectSingleNode("//TempAlarmUpperSelectState2");
                if (node != null)
                {
                    usbTemplate.TempAlarmUpperSelectState[1] = Convert.ToInt32(node.InnerText);
                }
                //TempAlarmUpperSelectState1
                node = xmlDoc.SelectSingleNode("//TempAlarmUpperSelectState1");
                if (node != null)
                {
                    usbTemplate.TempAlarmUpperSelectState[0] = Convert.ToInt32(node.InnerText);
                }
                //TempAlarmLowerSelectState1
                node = xmlDoc.SelectSingleNode("//TempAlarmLowerSelectState1");
                if (node != null)
                {
                    usbTemplate.TempAlarmLowerSelectState[0] = Convert.ToInt32(node.InnerText);
                }
                //TempAlarmLowerSelectState2
                node = xmlDoc.SelectSingleNode("//TempAlarmLowerSelectState2");
                if (node != null)
                {
                    usbTemplate.TempAlarmLowerSelectState[1] = Convert.ToInt32(node.InnerText);
                }
                //HumiAlarmUpperSelectState
                node = xmlDoc.SelectSingleNode("//HumiAlarmUpperSelectState");
                if (node != null)
                {
                    // Humidity has a single upper and a single lower slot, so only index 0 of each
                    // humidity array is written.
                    usbTemplate.HumiAlarmUpperSelectState[0] = Convert.ToInt32(node.InnerText);
                }
                //HumiAlarmLowerSelectState
                node = xmlDoc.SelectSingleNode("//HumiAlarmLowerSelectState");
                if (node != null)
                {
                    usbTemplate.HumiAlarmLowerSelectState[0] = Convert.ToInt32(node.InnerText);
                }

                //UpperLimitTemp3
                node = xmlDoc.SelectSingleNode("//UpperLimitTemp3");
                if (node != null)
                {
                    // Limits are floats. In multiple-alarm mode, a limit exactly equal to one of
                    // the unused markers from the Unsed... functions is shown as an empty box
                    // instead of a number.
                    usbTemplate.UpperLimitTempValue[2] = Convert.ToSingle(node.InnerText);
                }
                //UpperLimitTemp2
                node = xmlDoc.SelectSingleNode("//UpperLimitTemp2");
                if (node != null)
                {
                    usbTemplate.UpperLimitTempValue[1] = Convert.ToSingle(node.InnerText);
                }
                //UpperLimitTemp1
                node = xmlDoc.SelectSingleNode("//UpperLimitTemp1");
                if (node != null)
                {
                    usbTemplate.UpperLimitTempValue[0] = Convert.ToSingle(node.InnerText);
                }
                //LowerLimitTemp1
                node = xmlDoc.SelectSingleNode("//LowerLimitTemp1");
                if (node != null)
                {
                    usbTemplate.LowerLimitTempValue[0] = Convert.ToSingle(node.InnerText);
                }
                //LowerLimitTemp2
                node = xmlDoc.SelectSingleNode("//LowerLimitTemp2");
                if (node != null)
                {
                    usbTemplate.LowerLimitTempValue[1] = Convert.ToSingle(node.InnerText);
                }

                //UpperLimitHumi
                node = xmlDoc.SelectSingleNode("//UpperLimitHumi");
                if (node != null)
                {
                    usbTemplate.UpperLimitHumiValue[0] = Convert.ToSingle(node.InnerText);
                }

                //LowerLimitHumi
                node = xmlDoc.SelectSingleNode("//LowerLimitHumi");
                if (node != null)
                {
                    usbTemplate.LowerLimitHumiValue[0] = Convert.ToSingle(node.InnerText);
                }

                //AlarmTypeUpperTemp3
                node = xmlDoc.SelectSingleNode("//AlarmTypeUpperTemp3");
                if (node != null)
                {
                    // Alarm type codes are stored as ints, but assignmentFromTemplate shows them
                    // through the matching ...Desc arrays rather than through these values.
                    usbTemplate.AlarmTypeUpperTempValue[2] = Convert.ToInt32(node.InnerText);
                }
                //AlarmTypeUpperTemp2
                node = xmlDoc.SelectSingleNode("//AlarmTypeUpperTemp2");
                if (node != null)
                {
                    usbTemplate.AlarmTypeUpperTempValue[1] = Convert.ToInt32(node.InnerText);
                }
                //AlarmTypeUpperTemp1
                node = xmlDoc.SelectSingleNode("//AlarmTypeUpperTemp1");
                if (node != null)
                {
                    usbTemplate.AlarmTypeUpperTempValue[0] = Convert.ToInt32(node.InnerText);
                }

                //AlarmTypeLowerTemp1
                node = xmlDoc.SelectSingleNode("//AlarmTypeLowerTemp1");
                if (node != null)
                {
                    usbTemplate.AlarmTypeLowerTempValue[0] = Convert.ToInt32(node.InnerText);
                }
                //AlarmTypeLowerTemp2
                node = xmlDoc.SelectSingleNode("//AlarmTypeLowerTemp2");
                if (node != null)
                {
                    usbTemplate.AlarmTypeLowerTempValue[1] = Convert.ToInt32(node.InnerText);
                }

                //AlarmTypeUpperHumi
                node = xmlDoc.SelectSingleNode("//AlarmTypeUpperHumi");
                if (node != null)
                {
                    usbTemplate.AlarmTypeUpperHumiValue[0] = Convert.ToInt32(node.InnerText);
                }
                //AlarmTypeLowerHumi
                node = xmlDoc.SelectSingleNode("//AlarmTypeLowerHumi");
                if (node != null)
                {
                    usbTemplate.AlarmTypeLowerHumiValue[0] = Convert.ToInt32(node.InnerText);
                }

                //AlarmDelayUpperTemp3
                node = xmlDoc.SelectSingleNode("//AlarmDelayUpperTemp3");
                if (node != null)
                {
                    // Delays are stored as read, and the form multiplies each by 10 when it fills
                    // the matching delay control.
                    usbTemplate.AlarmDelayUpperTempValue[2] = Convert.ToInt32(node.InnerText);
                }
                //AlarmDelayUpperTemp2
                node = xmlDoc.SelectSingleNode("//AlarmDelayUpperTemp2");
                if (node != null)
                {
                    usbTemplate.AlarmDelayUpperTempValue[1] = Convert.ToInt32(node.InnerText);
                }
                //AlarmDelayUpperTemp1
                node = xmlDoc.SelectSingleNode("//AlarmDelayUpperTemp1");
                if (node != null)
                {
                    usbTemplate.AlarmDelayUpperTempValue[0] = Convert.ToInt32(node.InnerText);
                }

                //AlarmDelayLowerTemp1
                node = xmlDoc.SelectSingleNode("//AlarmDelayLowerTemp1");
                if (node != null)
                {
                    usbTemplate.AlarmDelayLowerTempValue[0] = Convert.ToInt32(node.InnerText);
                }
                //AlarmDelayLowerTemp2
                node = xmlDoc.SelectSingleNode("//AlarmDelayLowerTemp2");
                if (node != null)
                {
                    usbTemplate.AlarmDelayLowerTempValue[1] = Convert.ToInt32(node.InnerText);
                }

                //AlarmDelayUpperHumi
                node = xmlDoc.SelectSingleNode("//AlarmDelayUpperHumi");
                if (node != null)
                {
                    usbTemplate.AlarmDelayUpperHumiValue[0] = Convert.ToInt32(node.InnerText);
                }

                //AlarmDelayLowerHumi
                node = xmlDoc.SelectSingleNode("//AlarmDelayLowerHumi");
                if (node != null)
                {
                    usbTemplate.AlarmDelayLowerHumiValue[0] = Convert.ToInt32(node.InnerText);
                }
                //ProbeType
                node = xmlDoc.SelectSingleNode("//ProbeType");
                if (node != null)
                {
                    // ProbeType lands in SensorTypeValue, which becomes the probe combo box's
                    // SelectedIndex, so it is a zero-based position in that list.
                    usbTemplate.SensorTypeValue = Convert.ToInt32(node.InnerText);
                }

                //节点：TempUnit
                node = xmlDoc.SelectSingleNode("//TempUnit");
                if (node != null)
                {
                    // SensorTempUnitVAL is parsed here, yet the unit combo box is filled from
                    // Consts.Public.Sensor1Unit rather than from this value.
                    usbTemplate.SensorTempUnitVAL = Convert.ToInt32(node.InnerText);
                }

                //节点：Illumination
                node = xmlDoc.SelectSingleNode("//Illumination");
                if (node != null)
                {
                    usbTemplate.IlluminationValue = Convert.ToInt32(node.InnerText);
                }

                //TravelId
                node = xmlDoc.SelectSingleNode("//TravelID");
                if (node != null)
                {
                    // TravelID goes into TravelNum unchanged, because the key filter on
                    // lboxTravelId only sees typed keys.
                    usbTemplate.TravelNum = node.InnerText;
                }
                //TravelDesc
                node = xmlDoc.SelectSingleNode("//TravelDesc");
                if (node != null)
                {
                    usbTemplate.TravelDesc = node.InnerText;
                }
                //DeviceName
                node = xmlDoc.SelectSingleNode("//DeviceName");
                if (node != null)
                {
                    // DeviceName is copied at full length, and the 24-byte cap is applied only by
                    // txtDeviceName_TextChanged when the name is edited on the form.
                    usbTemplate.DeviceName = node.InnerText;
                }

                //LEDFlashing
                node = xmlDoc.SelectSingleNode("//LEDFlashingValue");
                if (node != null)
                {
                    // LEDFlashingValue likewise becomes a SelectedIndex, a zero-based position in
                    // the LED flashing list.
                    usbTemplate.LEDFlashingValue = Convert.ToInt32(node.InnerText);
                }
                // Reached only when every element that is present converted without an exception.
                return usbTemplate;
            }
            catch (Exception ex)
            {
                // Any parse failure, such as malformed XML or a number that Convert cannot read,
                // ends parsing here. Fields read before the failing element keep their values and
                // every later one stays at its default, so the caller gets a partly filled
                // template and the failure message is shown to the user.
                Utils.Message.ShowInfo(ex.Message, true);
                return usbTemplate;
            }
        }

        /// <summary>
        /// Copies a parsed template onto the form's controls. Values already in display form (the
        /// Desc properties and TimeZoneDesc) go to combo box Text, and numeric codes go either to
        /// SelectedIndex or, through Convert.ToBoolean, to checkboxes, where any nonzero int counts
        /// as checked. The alarm section branches on AlarmModeTempValue and fills only the controls
        /// that mode uses.
        /// </summary>
        private void assignmentFromTemplate(LanroVel.Models.USBParameters usbTemplate)
        {
            //模板：设备名称
            txtDeviceName.Text = usbTemplate.DeviceName;
            //模板：记录模式
            if (usbTemplate.IntervalType == 1)
            {
                // Interval mode shows only IntervalValue and ignores IntervalDay. IntervalType
                // values such as 0 or 2 both fall to the else branch.
                rbtnInterval.Checked = true;
                intervalHMS1.Value = usbTemplate.IntervalValue;
            }
            else
            {
                rbtnCycle.Checked = true;
                // Cycle mode shows the day count as text, so IntervalDay 7 sets the box to "7",
                // and IntervalValue is ignored.
                cbxCycle.Text = usbTemplate.IntervalDay.ToString();
            }

            //模板：启动延迟
            dtpStartDelay.Value = LanroVel.Consts.Public.GetDateTimeBySeconds(usbTemplate.DelayTimeValue);

            //模板：启动模式
            lcbxStartMode.Text = usbTemplate.StartModelDesc;
            if (usbTemplate.StartModelValue == 2)
            {
                // Only start mode 2 touches the timing start text and picker, so for any other
                // mode the picker keeps its previous value.
                refreshStartTimeText(usbTemplate.TimeZoneDesc);
                dtpTimingStart.Value = Convert.ToDateTime(usbTemplate.TimingStart);
            }
            //模板：温度单位
            lcbxTempUnit.Text = LanroVel.Consts.Public.Sensor1Unit;
            //模板：允许循环记录
            lcbxAllowCycle.Text = usbTemplate.AllowCycleDesc;
            //模板：可否暂停
            lcbxPauseAllow.Text = usbTemplate.PauseAllowDesc;
            //模板：PDF语言
            lcbxLanguage.Text = usbTemplate.PdfLanguageDesc;
            //模板：可否恢复
            lcbxRepeatedly.Text = usbTemplate.RepeatedlyStartDesc;

            // No condition applies here, so the illumination description is assigned whatever the
            // template held.
            lcbxIllumination.Text = usbTemplate.IlluminationDesc;

            //模板：保护密码
            chkPassword.Checked = Convert.ToBoolean(usbTemplate.PasswordAllowValue);
            // Convert.ToBoolean makes any nonzero value check the box, but the password is copied
            // only when the value is exactly 1. A value of 2 checks the box and leaves txtPassword
            // as it was, and with 0 any earlier password text also stays in the box.
            if (usbTemplate.PasswordAllowValue == 1)
            {
                txtPassword.Text = usbTemplate.Password;
            }
            //模板：允许CSV
            chkCSV.Checked = Convert.ToBoolean(usbTemplate.CsvAllowValue);

            //模板：按键结束记录
            chkStopByButton.Checked = Convert.ToBoolean(usbTemplate.StopModeSetByButtonValue);
            //模板：软件结束记录
            chkStopBySoftware.Checked = Convert.ToBoolean(usbTemplate.StopModeSetBySoftwareValue);

            //模板：生成查看报告
            lcbxTemporaryPdf.Text = usbTemplate.TemporaryPdfDesc;
            //模板：温度校准
            ludRegulateSensor1.Value = (decimal)usbTemplate.RegulateTValue;

            //模板：湿度校准
            ludRegulateSensor2.Value = (decimal)usbTemplate.RegulateHValue;

            //模板：时区
            lcbxTimeZone.Text = usbTemplate.TimeZoneDesc;

            //模板：旅程ID
            lboxTravelId.Value = usbTemplate.TravelNum;

            //模板：旅程描述信息
            txtTravelDesc.Text = usbTemplate.TravelDesc;

            //模板：探头类型
            lcbxProbeMode.SelectedIndex = usbTemplate.SensorTypeValue;

            //模板：LED闪烁频率
            lcbxLEDFlashing.SelectedIndex = usbTemplate.LEDFlashingValue;

            //模板：报警模式  & //模板：报警设置

            if (usbTemplate.AlarmModeTempValue == 0)  //无警告
            {
                //按钮 无警告
                this.rdbNoAlarm.Checked = true;
            }
            else if (usbTemplate.AlarmModeTempValue == 1)  //单一警告
            {
                //按钮 单一警告
                this.rdbSinglAlarm.Checked = true;

                // Single mode uses only the first upper and first lower temperature alarms, so the
                // other temperature checkboxes and both humidity checkboxes are forced off
                // whatever the template says.
                chkTempAlarmH3.Checked = false;
                chkTempAlarmH2.Checked = false;
                chkTempAlarmH1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[0]);
                chkTempAlarmL1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[0]);
                chkTempAlarmL2.Checked = false;

                chkHumiAlarmH1.Checked = false;
                chkHumiAlarmL1.Checked = false;

                //UpperLimitTemp1
                txtTempAlarmValueH1.Text = usbTemplate.UpperLimitTempValue[0].ToString();
                //LowerLimitTemp1
                txtTempAlarmValueL1.Text = usbTemplate.LowerLimitTempValue[0].ToString();

                //AlarmTypeUpperTemp1
                cbxTempAlarmH1.Text = usbTemplate.AlarmTypeUpperTempDesc[0];
                //AlarmTypeLowerTemp1
                cbxTempAlarmL1.Text = usbTemplate.AlarmTypeLowerTempDesc[0];

               //赋值  按钮 单一警告 值
                adbTempAlarmDelayH1.Value = usbTemplate.AlarmDelayUpperTempValue[0] * 10;
                // Delay controls show ten times the stored value, so a stored 3 becomes 30. In
                // this mode, limits are written straight to text without the unused-marker check
                // that multiple mode applies.
                adbTempAlarmDelayL1.Value = usbTemplate.AlarmDelayLowerTempValue[0] * 10;
            }
            else  //多重警告
            {
                //按钮 多重警告
                this.rdbMultipleAlarm.Checked = true;

                // Multiple mode maps every slot: upper temperature indices 2, 1, 0 go to H3, H2,
                // H1, lower temperature 0 and 1 go to L1 and L2, and humidity index 0 goes to H1
                // and L1.
                chkTempAlarmH3.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[2]);
                chkTempAlarmH2.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[1]);
                chkTempAlarmH1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmUpperSelectState[0]);
                chkTempAlarmL1.Checked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[0]);
                chkTempAlarmL2.Checked = Convert.ToBoolean(usbTemplate.TempAlarmLowerSelectState[1]);

                chkHumiAlarmH1.Checked = Convert.ToBoolean(usbTemplate.HumiAlarmUpperSelectState[0]);
                chkHumiAlarmL1.Checked = Convert.ToBoolean(usbTemplate.HumiAlarmLowerSelectState[0]);

                //UpperLimitTemp3
                if ( usbTemplate.UpperLimitTempValue[2] == LanroVel.Consts.Public.UnsedUpperSensor1(usbTemplate)
                    || usbTemplate.UpperLimitTempValue[2] == LanroVel.Consts.Public.UnsedLowerSensor1(usbTemplate))
                {
                    // A limit equal to either sensor 1 unused marker, computed from this template,
                    // means the slot has no limit, so the box is cleared instead of showing the
                    // marker number. The comparison is exact float equality.
                    txtTempAlarmValueH3.Text = "";
                }
                else
                {
                    // Any other value is shown through float ToString in the current culture, so a
                    // stored 25.5 appears as its culture's text for 25.5.
                    txtTempAlarmValueH3.Text = usbTemplate.UpperLimitTempValue[2].ToString();
                }
                //UpperLimitTemp2
                if (usbTemplate.UpperLimitTempValue[1] == LanroVel.Consts.Public.UnsedUpperSensor1(usbTemplate)
                    || usbTemplate.UpperLimitTempValue[1] == LanroVel.Consts.Public.UnsedLowerSensor1(usbTemplate))
                {
                    txtTempAlarmValueH2.Text = "";
                }
                else
                {
                    txtTempAlarmValueH2.Text = usbTemplate.UpperLimitTempValue[1].ToString();
                }
                //UpperLimitTemp1
                if (usbTemplate.UpperLimitTempValue[0] == LanroVel.Consts.Public.UnsedUpperSensor1(usbTemplate)
                    || usbTemplate.UpperLimitTempValue[0] == LanroVel.Consts.Public.UnsedLowerSensor1(usbTemplate))
                {
                    txtTempAlarmValueH1.Text = "";
                }
                else
                {
                    txtTempAlarmValueH1.Text = usbTemplate.UpperLimitTempValue[0].ToString();
                }
                //LowerLimitTemp1
                if (usbTemplate.LowerLimitTempValue[0] == LanroVel.Consts.Public.UnsedUpperSensor1(usbTemplate)
                    || usbTemplate.LowerLimitTempValue[0] == LanroVel.Consts.Public.UnsedLowerSensor1(usbTemplate))
                {
                    txtTempAlarmValueL1.Text = "";
                }
                else
                {
                    txtTempAlarmValueL1.Text = usbTemplate.LowerLimitTempValue[0].ToString();
                }
               
                //LowerLimitTemp2
                if (usbTemplate.LowerLimitTempValue[1] == LanroVel.Consts.Public.UnsedUpperSensor1(usbTemplate)
                    || usbTemplate.LowerLimitTempValue[1] == LanroVel.Consts.Public.UnsedLowerSensor1(usbTemplate))
                {
                    txtTempAlarmValueL2.Text = "";
                }
                else
                {
                    txtTempAlarmValueL2.Text = usbTemplate.LowerLimitTempValue[1].ToString();
                }
                //UpperLimitHumi
                if (usbTemplate.UpperLimitHumiValue[0] == LanroVel.Consts.Public.UnsedUpperSensor2(usbTemplate)
                    || usbTemplate.UpperLimitHumiValue[0] == LanroVel.Consts.Public.UnsedLowerSensor2(usbTemplate))
                {
                    // Humidity limits are tested against the sensor 2 markers instead of the
                    // sensor 1 markers used for temperature.
                    txtHumiAlarmValueH1.Text = "";
                }
                else
                {
                    txtHumiAlarmValueH1.Text = usbTemplate.UpperLimitHumiValue[0].ToString();
                }

                //LowerLimitHumi1
                if (usbTemplate.LowerLimitHumiValue[0] == LanroVel.Consts.Public.UnsedUpperSensor2(usbTemplate)
                    || usbTemplate.LowerLimitHumiValue[0] == LanroVel.Consts.Public.UnsedLowerSensor2(usbTemplate))
                {
                    txtHumiAlarmValueL1.Text = "";
                }
                else
                {
                    txtHumiAlarmValueL1.Text = usbTemplate.LowerLimitHumiValue[0].ToString();
                }

                //AlarmTypeUpperTemp3
                cbxTempAlarmH3.Text = usbTemplate.AlarmTypeUpperTempDesc[2];
                //AlarmTypeUpperTemp2
                cbxTempAlarmH2.Text = usbTemplate.AlarmTypeUpperTempDesc[1];
                //AlarmTypeUpperTemp1
                cbxTempAlarmH1.Text = usbTemplate.AlarmTypeUpperTempDesc[0];
                //AlarmTypeLowerTemp1
                cbxTempAlarmL1.Text = usbTemplate.AlarmTypeLowerTempDesc[0];
                //AlarmTypeLowerTemp2
                cbxTempAlarmL2.Text = usbTemplate.AlarmTypeLowerTempDesc[1];
                //AlarmTypeUpperHumi
                cbxHumiAlarmH1.Text = usbTemplate.AlarmTypeUpperHumiDesc[0];
                //AlarmTypeLowerHumi
                cbxHumiAlarmL1.Text = usbTemplate.AlarmTypeLowerHumiDesc[0];

                //赋值  按钮 多重警告 值
                adbTempAlarmDelayH3.Value = usbTemplate.AlarmDelayUpperTempValue[2] * 10;
                // Each delay control gets ten times its stored value, so stored values 1, 2 and 3
                // for H1, H2 and H3 show as 10, 20 and 30.
                adbTempAlarmDelayH2.Value = usbTemplate.AlarmDelayUpperTempValue[1] * 10;
                adbTempAlarmDelayH1.Value = usbTemplate.AlarmDelayUpperTempValue[0] * 10;
                adbTempAlarmDelayL1.Value = usbTemplate.AlarmDelayLowerTempValue[0] * 10;
                adbTempAlarmDelayL2.Value = usbTemplate.AlarmDelayLowerTempValue[1] * 10;
                adbHumiAlarmDelayH1.Value = usbTemplate.AlarmDelayUpperHumiValue[0] * 10;
                adbHumiAlarmDelayL1.Value = usbTemplate.AlarmDelayLowerHumiValue[0] * 10;
            }
        }

        /// <summary>
        /// When another zone is picked, the start time text is refreshed and the stored universal
        /// start time, Parameters.TimingStartUniversal, is converted to local time for that zone.
        /// UTCToLocalTime writes its result through the ref argument, which then becomes the picker
        /// value.
        /// </summary>
        private void lcbxTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshStartTimeText(lcbxTimeZone.Text);
            DateTime tempDateTime = default(DateTime);
            // The zone value from GetTimeZoneValueOrDSC is turned into an int before the
            // conversion, and because there is no try block here, a value Convert cannot read
            // propagates out of the handler.
            Parameters.UTCToLocalTime(Convert.ToInt32(Parameters.GetTimeZoneValueOrDSC(0, lcbxTimeZone.Text)), Parameters.TimingStartUniversal, ref tempDateTime);
            dtpTimingStart.Value = tempDateTime;
        }
        private void txtPassword_Click(object sender, EventArgs e)
        {
            // Selecting everything on click lets a click followed by typing replace the whole
            // password.
            this.txtPassword.SelectAll();
        }

        /// <summary>
        /// Lays out the cycle row whenever the panel resizes. The cycle radio button, combo box and
        /// label all start at half the panel width plus txtPassword.Left, so a width of 600 with
        /// txtPassword.Left at 12 gives 312.
        /// </summary>
        private void panel1SizeChanged(object sender, EventArgs e)
        {
            int t = panel1.Width / 2 + txtPassword.Left;
            rbtnCycle.Left = t;
            cbxCycle.Left =  t;
            lbCycel.Left = t;
            // Reads cbxCycle.Left after it was set just above, so this line must stay after that
            // assignment. It puts label2 5 pixels past the combo box's right edge.
            label2.Left = cbxCycle.Left + cbxCycle.Width + 5;
        }

        /// <summary>
        /// sUser marks that the user is already editing the description. Only the first click after
        /// entering the box trims and selects the text, and later clicks leave the caret where the
        /// user put it.
        /// </summary>
        private void travelDescClick(object sender, EventArgs e)
        {

            //如果不是用户编辑文本框准备的话
            if (!sUser)
            {
                this.sUser = true;
                // Trimming before SelectAll makes the selection cover exactly the trimmed text.
                this.txtTravelDesc.Text = this.txtTravelDesc.Text.Trim();
                this.txtTravelDesc.SelectAll();
            }
        }

        private void travelDescLeave(object sender, EventArgs e)
        {
            // Clearing the flag makes the next click after returning to the box trim and select
            // again.
            sUser = false;
        }

        /// <summary>
        /// Lets through only ASCII letters, digits, backspace (0x08), hyphen, comma, period and
        /// space. Setting Handled to true swallows any other typed character, including accented
        /// and non-Latin letters.
        /// </summary>
        private void travelDescKeyPress(object sender, KeyPressEventArgs e)
        {
            if ((((e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z')) ||
                            ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 0x08)) ||
                            (e.KeyChar == '-') || (e.KeyChar == ',') || (e.KeyChar == '.') || (e.KeyChar == ' '))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Keystroke filter for signed decimal numbers, shared by any TextBox it is attached to,
        /// which it reads from sender. Digits and backspace pass, apart from the zero rule below.
        /// Every other key starts out blocked, and only the cases in the switch can reopen it.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != 0x08)
            {
                e.Handled = true;
                switch (e.KeyChar)
                {
                    case '-':
                        //可以输入负号如果光标在还是在最前面,并且输入文本第一个字符不是为负号
                        if (!(txtBox.SelectionStart == 0 && !txtBox.Text.StartsWith("-")))
                            break;
                        // A minus passes only with the caret at the start and no minus already
                        // there. Typing '-' before "12" gives "-12", but a second '-', or one
                        // typed mid-text, is dropped.
                        e.Handled = false;
                        break;

                    case '.':
                        if (!(txtBox.Text != "" && txtBox.Text != "-" && !txtBox.Text.Contains(".")))
                            break;
                        // A point needs text that is not empty, not just a sign, and has no point
                        // yet. So "3" accepts it, while "", "-" and "3.1" do not.
                        e.Handled = false;
                        break;
                    case ',':
                        // A comma is refused with a message, since only '.' is accepted as the
                        // decimal separator here.
                        Utils.Message.ShowInfo(T._("必须使用 . 作为小数分隔符 "), true);
                        e.Handled = true;
                        break;
                }
            }
            else
            {
                //"00"未和"-00"不能输入0. 
                if (e.KeyChar == '0' && ((txtBox.Text == ("0")) || (txtBox.Text == ("-0"))))
                {
                    // Blocks a second leading zero: with the text "0" or "-0", another '0' is
                    // ignored. The check looks at the whole text, not at the caret, so "0" with
                    // the caret before it also refuses '0', while "10" accepts it.
                    e.Handled = true;
                }
            }
        }

        private void panel10_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel11_Paint(object sender, PaintEventArgs e)
        {
        }

        private void txtTempAlarmValueL1_TextChanged(object sender, EventArgs e)
        {

        }

        private void tlpAlarm_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnSave_Click(object sender, EventArgs e)
        {

        }

        private void tlpPar_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnExport_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Caps the device name at 24 UTF-8 bytes. The loop adds up each character's byte count and
        /// counts how many leading characters still fit. If the total passes 24, the text is cut to
        /// those characters and the caret is placed at the end. For example, ten CJK characters at
        /// 3 bytes each total 30; the first 8 reach exactly 24, so the name is cut to 8 characters.
        /// </summary>
        private void txtDeviceName_TextChanged(object sender, EventArgs e)
        {
            // Any exception is swallowed here, which leaves the text as typed.
            try
            {
                int iCount = 0;
                int index = 0;
                string text = this.txtDeviceName.Text;
                for (int ii = 0; ii < text.Length; ii++)
                {
                    char oneC = text[ii];
                    iCount += System.Text.Encoding.GetEncoding("utf-8").GetByteCount(oneC.ToString());
                    if (iCount <= 24)
                    {
                        index++;
                    }
                }
                if (iCount > 24)
                {
                    // Setting Text raises TextChanged again, but on that pass the shortened text
                    // is at most 24 bytes, so nothing more is cut.
                    this.txtDeviceName.Text = (this.txtDeviceName.Text).Remove(index);
                    this.txtDeviceName.Select(index, 0);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clamps the start delay picker only when loadFinish is true and
        /// Parameters.IsCheckDelayTime() returns true. Values set while loadFinish is false are
        /// left as they are, and any exception is swallowed.
        /// </summary>
        private void dtpStartDelay_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (loadFinish)
                {
                    if (Parameters.IsCheckDelayTime())
                    {
                        // The limit is DelayTimeMaxValue * 10, compared with the picker's time
                        // converted by GetSeconsByDateTimeHMS. A maximum of 360 allows 3600, so
                        // 5400 is pulled back to 3600. Setting Value raises this handler again,
                        // which then finds the value equal, not greater, and stops.
                        if ((int)Consts.Public.GetSeconsByDateTimeHMS(dtpStartDelay.Value) > Parameters.DelayTimeMaxValue * 10)
                        {
                            dtpStartDelay.Value = Consts.Public.GetDateTimeBySeconds(Parameters.DelayTimeMaxValue * 10);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Accepts a key only if it is an ASCII letter or digit, or backspace (code 8). Everything
        /// else is swallowed, including '-' and space, which the description box allows. The
        /// pattern is unanchored, but it is matched against a single character, so it decides on
        /// that character alone.
        /// </summary>
        private void lboxTravelId_InputKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                //  然后以一个字符为单位进行循环判断并给出处理结果   
                if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[0-9a-zA-Z]"))
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void refreshStartTimeText(string zoneStr)
        {
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, when disposing
            // is true, and base.Dispose then releases the form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
