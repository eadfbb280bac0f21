using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Controls;
using System.Xml;
using static LanroVel.WPF.Data.ComBoxItemSource;

namespace LanroVel.WPF.Data
{
    public static class DataProvider
    {
        /// <summary>
        /// 默认小数位为1,按指定小数位截断后格式化
        /// </summary>
        public static string ToStringEx(this double dValue, int points = 1)
        {
            try
            {
                // The format is "0" plus ".0" for the first decimal and one "0" for each further
                // decimal. For example, points = 3 gives "0.000" and points = 0 gives "0". A
                // negative points value also gives "0".
                string strFormat = "0";

                for (int i = 1; i <= points; i++)
                {
                    if (i == 1)
                    {
                        strFormat += ".0";
                    }
                    else
                    {
                        strFormat += "0";
                    }
                }

                double temp = Math.Pow(10, points);
                // Scale, truncate and scale back, so the value is cut toward zero and never
                // rounded. For example, 23.47 with 1 point gives 234.7, then 234, then 23.4; -1.26
                // with 1 point gives -1.2.
                double value = Math.Truncate(dValue * temp)/temp;

                return value.ToString(strFormat);
            }
            catch (Exception)
            {
                // Only an exception from the formatting above gets here. A NaN or infinite input
                // does not throw, so it never reaches this fallback.
                return dValue.ToString(Default.OneDecimalPoint);
            }
        }

        /// <summary>
        /// 秒数转换为当天时间
        /// </summary>
        /// <param name="seconds">秒数</param>
        /// <returns></returns>
        public static DateTime SecondsToDateTime(int seconds)
        {
            try
            {
                // The guard turns a negative hour into 0. Any value from 86400 upward gives an
                // hour of 24 or more, so the DateTime constructor throws and the catch returns
                // Default.ZeroDateTime2.
                var hour = seconds / 3600 >= 0 ? seconds / 3600 : 0;
                var minute = seconds % 3600 / 60 >= 0 ? seconds % 3600 / 60 : 0;
                // For a negative input this remainder stays negative, for example -5 % 60 = -5.
                // The constructor then throws and the catch below handles it. Example: 3725
                // seconds gives 01:02:05 today.
                var second = seconds % 60;

                // DateTime.Now is read three times. A call made right at midnight can therefore
                // mix the parts of two different days.
                var dTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second);
                return dTime;
            }
            catch (Exception)
            {
                return Default.ZeroDateTime2;
            }
        }

        public static List<ComboxItem> GetComboBoxItemsSource(List<string> stringList)
        {
            // IDs start at 0 and follow list order, so an item's ID equals the index of its string
            // in stringList. Duplicate strings still get their own IDs.
            var key = 0;

            var comboBoxItems = new List<ComboxItem>();
            stringList.ForEach(s =>
            {
                comboBoxItems.Add(new ComboxItem { ID = key++, Name = s });
            });

            return comboBoxItems;
        }

        /// <summary>  
        /// 返回Grid中的TextBlock
        /// </summary>   
        /// <param name="parentGrid" type="Grid">  
        ///     <para>  
        ///         Grid to Search  
        ///     </para>  
        /// </param>  
        /// <param name="colIndex" type="int">  
        ///     <para>  
        ///         Column Index  
        ///     </para>  
        /// </param>  
        /// <param name="rowIndex" type="int">  
        ///     <para>  
        ///         Row Index  
        ///     </para>  
        /// </param>  
        /// <returns>  
        /// Null or the TextBlock   
        /// </returns>  
        public static TextBlock GetTextBlock(Grid parentGrid, int colIndex, int rowIndex)
        {
            try
            {
                TextBlock foundChild = null;
                for (int i = 0; i < parentGrid.Children.Count; i++)
                {
                    if (parentGrid.Children[i] is TextBlock)
                    {
                        int childRow = (int)(parentGrid.Children[i] as TextBlock).GetValue(Grid.RowProperty);
                        int childCol = (int)(parentGrid.Children[i] as TextBlock).GetValue(Grid.ColumnProperty);
                        if (childCol == colIndex && childRow == rowIndex)
                        {
                            foundChild = parentGrid.Children[i] as TextBlock;
                            break;
                        }
                    }

                }


                return foundChild;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Strips the "天" or "days" suffix before parsing, so "30天" and "30days" both give 2. A
        /// result of 0 comes only from an empty string. A day count that is not listed falls back
        /// to 1. Text that is not numeric and not empty makes int.Parse throw to the caller.
        /// </summary>
        public static int GetIntervalByDays(string days)
        {
            days = days.Replace("天", "");
            days = days.Replace("days", "");

            if (days == "")
            {
                return 0;
            }

            switch (int.Parse(days))
            {
                case 6:
                    return 1;
                case 15:
                    return 1;
                case 30:
                    return 2;
                case 60:
                    return 3;
                case 90:
                    return 5;
                case 120:
                    return 6;
                case 150:
                    return 10;
                case 180:
                    return 12;
                default:
                    return 1;
            }
        }


        /// <summary>
        /// Returns true only when serial fits the rules for modelValue. An unknown modelValue
        /// returns false. serialNum is always set to serial, whether the check passes or fails.
        /// Every case checks the length of 12 before calling Substring, so the fixed offsets below
        /// cannot throw on a short string. A null serial still throws.
        /// </summary>
        public static bool SetUSBSerialNum(string serial, int modelValue, out string serialNum)
        {
            var IA = 0;
            var intMax = 99999;
            var IB = 0;
            serialNum = serial;
            switch (modelValue)
            {
                case 21: //TMM TMA
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "TMM")
                    {
                        return false;
                    }

                    // Checks positions 3 through 9 for digits. Position 10 is covered by the
                    // TryParse range check that follows, and position 11 is not tested on its own.
                    // The same index range applies in the TM1 and HM1 cases.
                    for (var i = 3; i <= serial.Length - 3; i++)
                    {
                        if (!int.TryParse(serial.Substring(i, 1), out IA))
                        {
                            return false;
                        }
                    }
                    // Parses the last 5 characters, positions 7 to 11. If the parse fails, IA
                    // becomes 0 and is rejected by the lower bound of 1. A leading sign, as in
                    // "-0001", is accepted by int.TryParse, and the range check then handles the
                    // result.
                    int.TryParse(serial.Substring(7, serial.Length - 7), out IA);
                    if (IA < 1 || IA > intMax)
                    {
                        return false;
                    }
                    break;

                case 267:  // S1
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 2) != "S1")
                    {
                        return false;
                    }

                    // Checks positions 2 through 10. Position 11 is checked only through the tail
                    // parse below.
                    for (var i = 2; i <= serial.Length - 2; i++)
                    {
                        if (!int.TryParse(serial.Substring(i, 1), out IA))
                        {
                            return false;
                        }
                    }
                    int.TryParse(serial.Substring(7, serial.Length - 7), out IA);
                    // The S1 tail is still 5 characters long, but its upper limit is 9999. A tail
                    // of 10000 to 99999 is rejected even though it parses.
                    intMax = 9999;
                    if (IA < 1 || IA > intMax)
                    {
                        return false;
                    }
                    break;

                case 51:    //EL
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 2) != "EL")
                    {
                        return false;
                    }
                    // For EL, M03 and M04, every character after the prefix up to position 11 must
                    // be a single digit. No range check is applied to the tail.
                    for (var i = 2; i <= 11; i++)
                    {
                        if (!int.TryParse(serial.Substring(i, 1), out IB))
                        {
                            return false;
                        }
                    }
                    break;

                case 307:    //EL
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 2) != "EL")
                    {
                        return false;
                    }
                    for (var i = 2; i <= 11; i++)
                    {
                        if (!int.TryParse(serial.Substring(i, 1), out IB))
                        {
                            return false;
                        }
                    }
                    break;

                case 8243:    //M03
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "M03")
                    {
                        return false;
                    }
                    for (var i = 3; i <= 11; i++)
                    {
                        if (!int.TryParse(serial.Substring(i, 1), out IB))
                        {
                            return false;
                        }
                    }
                    break;

                case 8499:    //M04
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "M04")
                    {
                        return false;
                    }
                    for (var i = 3; i <= 11; i++)
                    {
                        if (!int.TryParse(serial.Substring(i, 1), out IB))
                        {
                            return false;
                        }
                    }
                    break;

                case 4116:  //TM1
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    // Unlike the other cases, this one tests for the matching prefix and falls
                    // through to return false when it is absent.
                    if (serial.Substring(0, 3) == "TM1")
                    {
                        var ia = 0;
                        for (var i = 3; i <= serial.Length - 3; i++)
                        {
                            if (!int.TryParse(serial.Substring(i, 1), out ia))
                            {
                                return false;
                            }
                        }
                        var ib = 0;
                        // The result goes into the local ib, not IA. The per-digit loop above uses
                        // the separate local ia.
                        int.TryParse(serial.Substring(7, serial.Length - 7), out ib);
                        intMax = 99999;
                        if (ib < 1 || ib > intMax)
                        {
                            return false;
                        }
                        break;
                    }

                    return false;

                case 4372:  //HM1
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) == "HM1")
                    {
                        var ia = 0;
                        for (var i = 3; i <= serial.Length - 3; i++)
                        {
                            if (!int.TryParse(serial.Substring(i, 1), out ia))
                            {
                                return false;
                            }
                        }
                        int.TryParse(serial.Substring(7, serial.Length - 7), out IA);
                        intMax = 99999;
                        if (IA < 1 || IA > intMax)
                        {
                            return false;
                        }
                        break;
                    }

                    return false;

                case 18:    //EF1
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "EF1")
                    {
                        return false;
                    }
                    // EF1 and EF2 never check single digits. Only the prefix and the tail range
                    // from 1 to 99999 are tested.
                    int.TryParse(serial.Substring(7, serial.Length - 7), out IA);
                    intMax = 99999;
                    if (IA < 1 || IA > intMax)
                    {
                        return false;
                    }
                    break;

                case 19:    //EF2
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Substring(0, 3) != "EF2")
                    {
                        return false;
                    }
                    int.TryParse(serial.Substring(7, serial.Length - 7), out IA);
                    intMax = 99999;
                    if (IA < 1 || IA > intMax)
                    {
                        return false;
                    }
                    break;

                case 4101:  //TM
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    // Trim is applied only to take the prefix. The length check above and
                    // CheckSerial both work on the untrimmed string, so a padded serial can fail
                    // the length test.
                    if (serial.Trim().Substring(0, 2) != "TM")
                    {
                        return false;
                    }

                    // This and the cases below share CheckSerial: position 5 must be '1' to '9' or
                    // 'A' to 'C', and the 5-character tail must parse to a value from 1 to 99999.
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 12293:  //EFI
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EFI")
                    {
                        return false;
                    }

                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 12294:  //EF3
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EF3")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 16392:  //EM2
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EM2")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 12296:  //EF4
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EF4")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                // Cases 16392 and 17160 both require the "EM2" prefix, so the same serial passes
                // for either model value.
                case 17160:  //EM2
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EM2")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 16648:  //EM6
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EM6")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 16904:  //EM5
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EM5")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 1:  //PR1
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "PR1")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 257:  //EMN
                    if (serial.Length != 12)
                    {
                       return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EMN")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 513:  //EMM
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EMM")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 17416:  //EMO
                    if (serial.Length != 12)
                    {
                       return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EMO")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 17672:  //EMQ
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EMQ")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                case 45216:  //CM1
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM1")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 45984:  //CM3
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM3")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 45472:  //CM2
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM2")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 46240:  //CM4
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM4")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 53256:  //CMA
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CMA")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 13064:  //EF8
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EF8")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 46496:  //CM5
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM5")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 49313:  //CM6
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM6")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 49569:  //CM7
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM7")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 50081:  //CM8
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM8")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 50337:  //CM9
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CM9")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 46752:  //CMB
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "CMB")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;

                case 13318:  //EMX
                    if (serial.Length != 12)
                    {
                        return false;
                    }
                    if (serial.Trim().Substring(0, 3) != "EMX")
                    {
                        return false;
                    }
                    if (!CheckSerial(serial))
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }

            serialNum = serial;
            return true;
        }


        /// <summary>
        /// COM-port serials must be exactly 10 characters long. Each model value allows only one
        /// first character. A null serial is caught and returns false, and serialNum is set to
        /// serial even on failure.
        /// </summary>
        public static bool SetCOMSerialNum(string serial, int modelValue, out string serialNum)
        {
            var ia = 0;
            serialNum = serial;
            try
            {
                if (serial.Length != 10)
                {
                    return false;
                }
                switch (modelValue)
                {
                    case 40: //M52
                        if (serial.Substring(0, 1) != "5")
                        {
                            return false;
                        }
                        break;
                    case 41: //M52
                        if (serial.Substring(0, 1) != "6")
                        {
                            return false;
                        }
                        break;
                    case 42: //M57
                        if (serial.Substring(0, 1) != "7")
                        {
                            return false;
                        }
                        break;
                    case 43: //M56
                        if (serial.Substring(0, 1) != "A")
                        {
                            return false;
                        }
                        break;
                    case 44: //M58
                        if (serial.Substring(0, 1) != "B")
                        {
                            return false;
                        }
                        break;
                    case 45: //M58
                        if (serial.Substring(0, 1) != "C")
                        {
                            return false;
                        }
                        break;
                    case 46: //M58
                        if (serial.Substring(0, 1) != "D")
                        {
                            return false;
                        }
                        break;
                    case 50: //M56T
                        if (serial.Substring(0, 1) != "E")
                        {
                            return false;
                        }
                        break;
                    case 61: //M53H
                        if (serial.Substring(0, 1) != "F")
                        {
                            return false;
                        }
                        break;
                    // Cases 61 and 63 both require 'F', so one serial is valid for either model.
                    case 63: //M53H
                        if (serial.Substring(0, 1) != "F")
                        {
                            return false;
                        }
                        break;
                    case 62: //M53H
                        if (serial.Substring(0, 1) != "G")
                        {
                            return false;
                        }
                        break;
                    case 80: //M53H
                        if (serial.Substring(0, 1) != "H")
                        {
                            return false;
                        }
                        break;
                    default:
                        return false;
                }
                // Positions 1 and 2 must be decimal digits.
                for (var i = 1; i <= 2; i++)
                {
                    if (!int.TryParse(serial.Substring(i, 1), out ia))//for loope
                    {
                        return false;

                    }
                }
                string obj = serial.Substring(3, 1);
                var asciiEncoding = new ASCIIEncoding();
                byte[] byteArray = asciiEncoding.GetBytes(obj);
                // Holds the byte of the character at position 3. A character outside ASCII encodes
                // as '?', so it still yields one byte.
                var code = byteArray[0];
                // The conditions joined by && cannot all hold for a single byte value, so this
                // branch never returns and position 3 is not limited.
                if (code <= 49 && code >= 57 && code <= 65 && code >= 67)
                {
                    return false;
                }
                // Checks only position 5. Positions 4 and 6 to 9 are not validated.
                for (var i = 5; i <= 5; i++)
                {
                    if (!int.TryParse(serial.Substring(i, 1), out ia))//for loope
                    {
                        return false;

                    }
                }
                serialNum = serial;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Expects a serial of at least 12 characters, which the callers check first. Position 5
        /// must be ASCII 49 to 57 ('1' to '9') or 65 to 67 ('A' to 'C'). '0' is rejected.
        /// </summary>
        private static bool CheckSerial(string serial)
        {
            var intMax = 99999;
            // Encoding.Default is the system ANSI code page. A character outside ASCII can give a
            // first byte outside both ranges, and the check then rejects it.
            var ss = Encoding.Default.GetBytes(serial.Substring(5, 1));
            var code = ss[0];
            if (code < 49 || code > 57)
            {
                if (code < 65 || code > 67)
                {
                    return false;
                }
            }

            var ib = 0;
            // The tail and its length both come from the untrimmed string, so the offsets match
            // the callers' length check. int.TryParse accepts leading or trailing spaces in it.
            int.TryParse(serial.Substring(7, serial.Length - 7), out ib);
            if (ib < 1 || ib > intMax)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads a template file as GB2312 text, decrypts it with the "ecfg" key and maps the XML
        /// onto USB settings. Any error returns the default USBParameters, so the caller cannot
        /// tell a failed read from an empty template.
        /// </summary>
        public static USBParameters USBDecodeEcfg(string path)
        {
            USBParameters usbParameters = new USBParameters();
            ParameterTemplate parameterTemplate = new ParameterTemplate();
            try
            {
                var sr = new StreamReader(path, Encoding.GetEncoding("GB2312"));
                var sChar = sr.ReadToEnd().ToCharArray();
                // Decryption runs on the characters after GB2312 decoding, not on raw bytes. The
                // file must therefore be read with the same code page it was written in.
                var xml = parameterTemplate.TextDecrypt(sChar, "ecfg");
                // If an exception is thrown before this line, the reader is never closed, because
                // it is not in a using block.
                sr.Close();
                usbParameters = USBNewRcCfg(xml);

                return usbParameters;
            }
            catch (Exception)
            {
                return usbParameters;
            }
        }

        /// <summary>
        /// Follows the same steps as USBDecodeEcfg, but produces COM settings. It also returns the
        /// default object on any error.
        /// </summary>
        public static COMParameters COMDecodeEcfg(string path)
        {
            var deviceParameter = new COMParameters();
            ParameterTemplate parameterTemplate = new ParameterTemplate();
            try
            {
                StreamReader sr = new StreamReader(path, Encoding.GetEncoding("GB2312"));
                var result = sr.ReadToEnd();
                var sChar = result.ToCharArray();
                var xml = parameterTemplate.TextDecrypt(sChar, "ecfg");
                sr.Close();
                deviceParameter = COMNewRcCfg(xml);

                return deviceParameter;
            }
            catch (Exception)
            {
                return deviceParameter;
            }
        }

        /// <summary>
        /// Fields are read one after another. A bad value, such as a non-numeric number or an
        /// unparsable date, throws, and the object is returned with only the fields read before
        /// that point. Nodes that are missing keep their default values.
        /// </summary>
        private static USBParameters USBNewRcCfg(string xmlStr)
        {
            var deviceParameter = new USBParameters();
            try
            {
                // The flag is set before parsing, so even a failed parse returns an object marked
                // as coming from a template.
                deviceParameter.Template = true;
                var xmlDoc = new XmlDocument();
                // A null resolver stops LoadXml from fetching external DTDs or entities named in
                // the file.
                xmlDoc.XmlResolver = null;
        
                xmlDoc.LoadXml(xmlStr);
                var modelValueNode = xmlDoc.SelectSingleNode(@"//ModelValue");
                if (modelValueNode != null)
                {
                    // The "//" searches match the first element with that name anywhere in the
                    // document, not only directly under Parameter.
                    deviceParameter.ModelValue = Convert.ToInt32(modelValueNode.InnerText);
                }
                // The trailing space in the path is allowed by XPath, so it still matches
                // IntervalType.
                var intervalTypeNode = xmlDoc.SelectSingleNode(@"//IntervalType ");
                if (intervalTypeNode != null)
                {
                    deviceParameter.IntervalType = Convert.ToInt32(intervalTypeNode.InnerText);
                }
                var intervalValueNode = xmlDoc.SelectSingleNode(@"//IntervalValue ");
                if (intervalValueNode != null)
                {
                    deviceParameter.IntervalValue = Convert.ToInt32(intervalValueNode.InnerText);
                }
                var intervalDayNode = xmlDoc.SelectSingleNode(@"//IntervalDay");
                if (intervalDayNode != null)
                {
                    deviceParameter.IntervalDay = Convert.ToInt32(intervalDayNode.InnerText);
                }
                var startModeNode = xmlDoc.SelectSingleNode(@"//StartMode");
                if (startModeNode != null)
                {
                    deviceParameter.StartModelValue = Convert.ToInt32(startModeNode.InnerText);
                }
                var delayTimeNode = xmlDoc.SelectSingleNode(@"//DelayTime");
                if (delayTimeNode != null)
                {
                    deviceParameter.DelayTimeValue = Convert.ToInt32(delayTimeNode.InnerText);
                }
                var timingStartNode = xmlDoc.SelectSingleNode(@"//TimingStart");
                if (timingStartNode != null)
                {
                    // Convert.ToDateTime parses using the current culture. A template written
                    // under another culture's date format may throw here and stop the fields that
                    // follow.
                    deviceParameter.TimingStart = Convert.ToDateTime(timingStartNode.InnerText);
                }
                var passwordAllowNode = xmlDoc.SelectSingleNode(@"//PasswordAllow");
                if (passwordAllowNode != null)
                {
                    deviceParameter.PasswordAllowValue = Convert.ToInt32(passwordAllowNode.InnerText);
                }
                // "//Password" matches only elements named exactly Password, not PasswordAllow,
                // because XPath name tests are exact.
                var passwordNode = xmlDoc.SelectSingleNode(@"//Password");
                if (passwordNode != null)
                {
                    deviceParameter.Password = passwordNode.InnerText;
                }
                var csvAllowValueNode = xmlDoc.SelectSingleNode(@"//CsvAllowValue");
                if (csvAllowValueNode != null)
                {
                    deviceParameter.CsvAllowValue = Convert.ToInt32(csvAllowValueNode.InnerText);
                }
                var pauseAllowNode = xmlDoc.SelectSingleNode(@"//PauseAllow");
                if (pauseAllowNode != null)
                {
                    deviceParameter.PauseAllowValue = Convert.ToInt32(pauseAllowNode.InnerText);
                }
                var repeatedlyStartNode = xmlDoc.SelectSingleNode(@"//RepeatedlyStart");
                if (repeatedlyStartNode != null)
                {
                    deviceParameter.RepeatedlyStartValue = Convert.ToInt32(repeatedlyStartNode.InnerText);
                }
                var TemporaryPDFNode = xmlDoc.SelectSingleNode(@"//TemporaryPDF");
                if (TemporaryPDFNode != null)
                {
                    deviceParameter.TemporaryPdfValue = Convert.ToInt32(TemporaryPDFNode.InnerText);
                }
                #region 校准
                var regulateTNode = xmlDoc.SelectSingleNode(@"//RegulateT");
                if (regulateTNode != null)
                {
                    // Convert.ToSingle also uses the current culture. A decimal comma or point
                    // that does not match the culture can throw or misread the value.
                    deviceParameter.RegulateTValue = Convert.ToSingle(regulateTNode.InnerText);
                }
                var regulateHNode = xmlDoc.SelectSingleNode(@"//RegulateH");
                if (regulateHNode != null)
                {
                    deviceParameter.RegulateHValue = Convert.ToSingle(regulateHNode.InnerText);
                }
                #endregion
                var timeZoneHourNode = xmlDoc.SelectSingleNode(@"//TimeZoneHour");
                if (timeZoneHourNode != null)
                {
                    deviceParameter.TimeZoneHour = Convert.ToInt32(timeZoneHourNode.InnerText);
                }
                var timeZoneMintueNode = xmlDoc.SelectSingleNode(@"//TimeZoneMintue");
                if (timeZoneMintueNode != null)
                {
                    deviceParameter.TimeZoneMintue = Convert.ToInt32(timeZoneMintueNode.InnerText);
                }
                var pdfLanguageNode = xmlDoc.SelectSingleNode(@"//PdfLanguage");
                if (pdfLanguageNode != null)
                {
                    deviceParameter.PdfLanguageValue = Convert.ToInt32(pdfLanguageNode.InnerText);
                }
                var allowCycleNode = xmlDoc.SelectSingleNode(@"//AllowCycle");
                if (allowCycleNode != null)
                {
                    deviceParameter.AllowCycleValue = Convert.ToInt32(allowCycleNode.InnerText);
                }
                var stopByButtonNode = xmlDoc.SelectSingleNode(@"//StopByButton");
                if (stopByButtonNode != null)
                {
                    deviceParameter.StopModeSetByButtonValue = Convert.ToInt32(stopByButtonNode.InnerText);
                }
                var stopBySoftwareNode = xmlDoc.SelectSingleNode(@"//StopBySoftware");
                if (stopBySoftwareNode != null)
                {
                    deviceParameter.StopModeSetBySoftwareValue = Convert.ToInt32(stopBySoftwareNode.InnerText);
                }
                var alarmModeNode = xmlDoc.SelectSingleNode(@"//AlarmMode");
                if (alarmModeNode != null)
                {
                    deviceParameter.AlarmModeTempValue = Convert.ToInt32(alarmModeNode.InnerText);
                }
                var tempAlarmUpperSelectState3Node = xmlDoc.SelectSingleNode(@"//TempAlarmUpperSelectState3");
                if (tempAlarmUpperSelectState3Node != null)
                {
                    // The array indices are 0-based, while the XML names are numbered from 1, so
                    // State3 goes into index 2. The arrays must already exist with enough slots,
                    // or this line throws.
                    deviceParameter.TempAlarmUpperSelectState[2] = Convert.ToInt32(tempAlarmUpperSelectState3Node.InnerText);
                }
                var tempAlarmUpperSelectState2Node = xmlDoc.SelectSingleNode(@"//TempAlarmUpperSelectState2");
                if (tempAlarmUpperSelectState2Node != null)
                {
                    deviceParameter.TempAlarmUpperSelectState[1] = Convert.ToInt32(tempAlarmUpperSelectState2Node.InnerText);
                }
                var tempAlarmUpperSelectState1Node = xmlDoc.SelectSingleNode(@"//TempAlarmUpperSelectState1");
                if (tempAlarmUpperSelectState1Node != null)
                {
                    deviceParameter.TempAlarmUpperSelectState[0] = Convert.ToInt32(tempAlarmUpperSelectState1Node.InnerText);
                }
                var tempAlarmLowerSelectState1Node = xmlDoc.SelectSingleNode(@"//TempAlarmLowerSelectState1");
                if (tempAlarmLowerSelectState1Node != null)
                {
                    deviceParameter.TempAlarmLowerSelectState[0] = Convert.ToInt32(tempAlarmLowerSelectState1Node.InnerText);
                }
                var tempAlarmLowerSelectState2Node = xmlDoc.SelectSingleNode(@"//TempAlarmLowerSelectState2");
                if (tempAlarmLowerSelectState2Node != null)
                {
                    deviceParameter.TempAlarmLowerSelectState[1] = Convert.ToInt32(tempAlarmLowerSelectState2Node.InnerText);
                }
                var humiAlarmUpperSelectStateNode = xmlDoc.SelectSingleNode(@"//HumiAlarmUpperSelectState");
                if (humiAlarmUpperSelectStateNode != null)
                {
                    // Humidity has a single channel, so only index 0 is filled.
                    deviceParameter.HumiAlarmUpperSelectState[0] = Convert.ToInt32(humiAlarmUpperSelectStateNode.InnerText);
                }
                var humiAlarmLowerSelectStateNode = xmlDoc.SelectSingleNode(@"//HumiAlarmLowerSelectState");
                if (humiAlarmLowerSelectStateNode != null)
                {
                    deviceParameter.HumiAlarmLowerSelectState[0] = Convert.ToInt32(humiAlarmLowerSelectStateNode.InnerText);
                }
                var upperLimitTemp3Node = xmlDoc.SelectSingleNode(@"//UpperLimitTemp3");
                if (upperLimitTemp3Node != null)
                {
                    deviceParameter.UpperLimitTempValue[2] = Convert.ToSingle(upperLimitTemp3Node.InnerText);
                }
                var upperLimitTemp2Node = xmlDoc.SelectSingleNode(@"//UpperLimitTemp2");
                if (upperLimitTemp2Node != null)
                {
                    deviceParameter.UpperLimitTempValue[1] = Convert.ToSingle(upperLimitTemp2Node.InnerText);
                }
                var upperLimitTemp1Node = xmlDoc.SelectSingleNode(@"//UpperLimitTemp1");
                if (upperLimitTemp1Node != null)
                {
                    deviceParameter.UpperLimitTempValue[0] = Convert.ToSingle(upperLimitTemp1Node.InnerText);
                }
                var lowerLimitTemp1Node = xmlDoc.SelectSingleNode(@"//LowerLimitTemp1");
                if (lowerLimitTemp1Node != null)
                {
                    deviceParameter.LowerLimitTempValue[0] = Convert.ToSingle(lowerLimitTemp1Node.InnerText);
                }
                var lowerLimitTemp2Node = xmlDoc.SelectSingleNode(@"//LowerLimitTemp2");
                if (lowerLimitTemp2Node != null)
                {
                    deviceParameter.LowerLimitTempValue[1] = Convert.ToSingle(lowerLimitTemp2Node.InnerText);
                }
                var upperLimitHumiNode = xmlDoc.SelectSingleNode(@"//UpperLimitHumi");
                if (upperLimitHumiNode != null)
                {
                    deviceParameter.UpperLimitHumiValue[0] = Convert.ToSingle(upperLimitHumiNode.InnerText);
                }
                var lowerLimitHumiNode = xmlDoc.SelectSingleNode(@"//LowerLimitHumi");
                if (lowerLimitHumiNode != null)
                {
                    deviceParameter.LowerLimitHumiValue[0] = Convert.ToSingle(lowerLimitHumiNode.InnerText);
                }
                var alarmTypeUpperTemp3Node = xmlDoc.SelectSingleNode(@"//AlarmTypeUpperTemp3");
                if (alarmTypeUpperTemp3Node != null)
                {
                    deviceParameter.AlarmTypeUpperTempValue[2] = Convert.ToInt32(alarmTypeUpperTemp3Node.InnerText);
                }
                var alarmTypeUpperTemp2Node = xmlDoc.SelectSingleNode(@"//AlarmTypeUpperTemp2");
                if (alarmTypeUpperTemp2Node != null)
                {
                    deviceParameter.AlarmTypeUpperTempValue[1] = Convert.ToInt32(alarmTypeUpperTemp2Node.InnerText);
                }
                var alarmTypeUpperTemp1Node = xmlDoc.SelectSingleNode(@"//AlarmTypeUpperTemp1");
                if (alarmTypeUpperTemp1Node != null)
                {
                    deviceParameter.AlarmTypeUpperTempValue[0] = Convert.ToInt32(alarmTypeUpperTemp1Node.InnerText);
                }
                var alarmTypeLowerTemp1Node = xmlDoc.SelectSingleNode(@"//AlarmTypeLowerTemp1");
                if (alarmTypeLowerTemp1Node != null)
                {
                    deviceParameter.AlarmTypeLowerTempValue[0] = Convert.ToInt32(alarmTypeLowerTemp1Node.InnerText);
                }
                var alarmTypeLowerTemp2Node = xmlDoc.SelectSingleNode(@"//AlarmTypeLowerTemp2");
                if (alarmTypeLowerTemp2Node != null)
                {
                    deviceParameter.AlarmTypeLowerTempValue[1] = Convert.ToInt32(alarmTypeLowerTemp2Node.InnerText);
                }
                var alarmTypeUpperHumiNode = xmlDoc.SelectSingleNode(@"//AlarmTypeUpperHumi");
                if (alarmTypeUpperHumiNode != null)
                {
                    deviceParameter.AlarmTypeUpperHumiValue[0] = Convert.ToInt32(alarmTypeUpperHumiNode.InnerText);
                }
                var alarmTypeLowerHumiNode = xmlDoc.SelectSingleNode(@"//AlarmTypeLowerHumi");
                if (alarmTypeLowerHumiNode != null)
                {
                    deviceParameter.AlarmTypeLowerHumiValue[0] = Convert.ToInt32(alarmTypeLowerHumiNode.InnerText);
                }
                var alarmDelayUpperTemp3Node = xmlDoc.SelectSingleNode(@"//AlarmDelayUpperTemp3");
                if (alarmDelayUpperTemp3Node != null)
                {
                    deviceParameter.AlarmDelayUpperTempValue[2] = Convert.ToInt32(alarmDelayUpperTemp3Node.InnerText);
                }
                var alarmDelayUpperTemp2Node = xmlDoc.SelectSingleNode(@"//AlarmDelayUpperTemp2");
                if (alarmDelayUpperTemp2Node != null)
                {
                    deviceParameter.AlarmDelayUpperTempValue[1] = Convert.ToInt32(alarmDelayUpperTemp2Node.InnerText);
                }
                var alarmDelayUpperTemp1Node = xmlDoc.SelectSingleNode(@"//AlarmDelayUpperTemp1");
                if (alarmDelayUpperTemp1Node != null)
                {
                    deviceParameter.AlarmDelayUpperTempValue[0] = Convert.ToInt32(alarmDelayUpperTemp1Node.InnerText);
                }
                var alarmDelayLowerTemp1Node = xmlDoc.SelectSingleNode(@"//AlarmDelayLowerTemp1");
                if (alarmDelayLowerTemp1Node != null)
                {
                    deviceParameter.AlarmDelayLowerTempValue[0] = Convert.ToInt32(alarmDelayLowerTemp1Node.InnerText);
                }
                var alarmDelayLowerTemp2Node = xmlDoc.SelectSingleNode(@"//AlarmDelayLowerTemp2");
                if (alarmDelayLowerTemp2Node != null)
                {
                    deviceParameter.AlarmDelayLowerTempValue[1] = Convert.ToInt32(alarmDelayLowerTemp2Node.InnerText);
                }
                var alarmDelayUpperHumiNode = xmlDoc.SelectSingleNode(@"//AlarmDelayUpperHumi");
                if (alarmDelayUpperHumiNode != null)
                {
                    deviceParameter.AlarmDelayUpperHumiValue[0] = Convert.ToInt32(alarmDelayUpperHumiNode.InnerText);
                }
                var alarmDelayLowerHumiNode = xmlDoc.SelectSingleNode(@"//AlarmDelayLowerHumi");
                if (alarmDelayLowerHumiNode != null)
                {
                    deviceParameter.AlarmDelayLowerHumiValue[0] = Convert.ToInt32(alarmDelayLowerHumiNode.InnerText);
                }
                var probeTypeNode = xmlDoc.SelectSingleNode(@"//ProbeType");
                if (probeTypeNode != null)
                {
                    deviceParameter.SensorTypeValue = Convert.ToInt32(probeTypeNode.InnerText);
                }
                var tempUnitNode = xmlDoc.SelectSingleNode(@"//TempUnit");
                if (tempUnitNode != null)
                {
                    deviceParameter.SensorTempUnitVAL = Convert.ToInt32(tempUnitNode.InnerText);
                }
                var illuminationNode = xmlDoc.SelectSingleNode(@"//Illumination");
                if (illuminationNode != null)
                {
                    deviceParameter.IlluminationValue = Convert.ToInt32(illuminationNode.InnerText);
                }
                var keyToneNode = xmlDoc.SelectSingleNode(@"//KeyTone");
                if (keyToneNode != null)
                {
                    deviceParameter.KeyToneAllowValue = Convert.ToInt32(keyToneNode.InnerText);
                }
                var alarmToneNode = xmlDoc.SelectSingleNode(@"//AlarmTone");
                if (alarmToneNode != null)
                {
                    deviceParameter.AlarmToneAllowValue = Convert.ToInt32(alarmToneNode.InnerText);
                }
                var alarmToneIntervalNode = xmlDoc.SelectSingleNode(@"//AlarmToneInterval");
                if (alarmToneIntervalNode != null)
                {
                    deviceParameter.AlarmToneInervalValue = Convert.ToInt32(alarmToneIntervalNode.InnerText);
                }
                var intervalShortendedNode = xmlDoc.SelectSingleNode(@"//IntervalShortended");
                if (intervalShortendedNode != null)
                {
                    deviceParameter.IntervalShortenedValue = Convert.ToInt32(intervalShortendedNode.InnerText);
                }
                var displayTimeNode = xmlDoc.SelectSingleNode(@"//DisplayTime");
                if (displayTimeNode != null)
                {
                    deviceParameter.DisplayTimeValue = Convert.ToInt32(displayTimeNode.InnerText);
                }
                var lightNode = xmlDoc.SelectSingleNode(@"//Light");
                if (lightNode != null)
                {
                    deviceParameter.LightValue = Convert.ToInt32(lightNode.InnerText);
                }


                var travelIDNode = xmlDoc.SelectSingleNode(@"//TravelID");
                if (travelIDNode != null)
                {
                    deviceParameter.TravelNum = travelIDNode.InnerText;
                }
                var travelDescNode = xmlDoc.SelectSingleNode(@"//TravelDesc");
                if (travelDescNode != null)
                {
                    deviceParameter.TravelDesc = travelDescNode.InnerText;
                }
                var deviceNameDescNode = xmlDoc.SelectSingleNode(@"//DeviceName");
                if (deviceNameDescNode != null)
                {
                    deviceParameter.DeviceName = deviceNameDescNode.InnerText;
                }
                return deviceParameter;
            }
            catch (Exception)
            {
                return deviceParameter;
            }
        }

        /// <summary>
        /// The COM form of the template reader. It returns whatever fields were set before any
        /// parse error, and the default object if the XML fails to load.
        /// </summary>
        private static COMParameters COMNewRcCfg(string xmlStr)
        {
            var deviceParameter = new COMParameters();
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xmlStr);
                // Set before parsing, so every COM result has IntervalType 1 whatever the file
                // contains. There is no IntervalType node read below.
                deviceParameter.IntervalType = 1;
                var modelValueNode = xmlDoc.SelectSingleNode(@"//ModelValue ");
                if (modelValueNode != null)
                {
                    deviceParameter.ModelValue = Convert.ToInt32(modelValueNode.InnerText);
                }
                var intervalValueNode = xmlDoc.SelectSingleNode(@"//IntervalValue ");
                if (intervalValueNode != null)
                {
                    deviceParameter.IntervalValue = Convert.ToInt32(intervalValueNode.InnerText);
                }
       

                // The value is parsed as an int, so a non-numeric address throws and stops the
                // fields after it.
                var newAddressNode = xmlDoc.SelectSingleNode(@"//Address");
              
                if (newAddressNode != null)
                {
                    deviceParameter.NewDeviceAddress = Convert.ToInt32(newAddressNode.InnerText);
                }
     


                var tempUnitNode = xmlDoc.SelectSingleNode(@"//TempUnit");
              
                if (tempUnitNode != null)
                {
                    deviceParameter.SensorTempUnitVAL = Convert.ToInt32(tempUnitNode.InnerText);
                }
           

                var delayTimeNode = xmlDoc.SelectSingleNode(@"//DelayTime");
           
                if (delayTimeNode != null)
                {
                    deviceParameter.DelayTimeValue = Convert.ToInt32(delayTimeNode.InnerText);
                }
          

                var regulateTNode = xmlDoc.SelectSingleNode(@"//RegulateT");
          
                if (regulateTNode != null)
                {
                    deviceParameter.RegulateTValue = Convert.ToSingle(regulateTNode.InnerText);
                }
            


                var regulateHNode = xmlDoc.SelectSingleNode(@"//RegulateH");
             
                if (regulateHNode != null)
                {
                    deviceParameter.RegulateHValue = Convert.ToSingle(regulateHNode.InnerText);
                }
              

                var buttonStopAllowNode = xmlDoc.SelectSingleNode(@"//StopByButtonAllow");
              
                if (buttonStopAllowNode != null)
                {
                    deviceParameter.ButtonStopAllowValue = Convert.ToInt32(buttonStopAllowNode.InnerText);
                }
                

                var keyToneNode = xmlDoc.SelectSingleNode(@"//KeyTone");
        
                if (keyToneNode != null)
                {
                    deviceParameter.KeyToneAllowValue = Convert.ToInt32(keyToneNode.InnerText);
                }
           

                var alarmToneNode = xmlDoc.SelectSingleNode(@"//AlarmTone");
            
                if (alarmToneNode != null)
                {
                    deviceParameter.AlarmToneAllowValue = Convert.ToInt32(alarmToneNode.InnerText);
                }
              

                var alarmToneIntervalNode = xmlDoc.SelectSingleNode(@"//AlarmToneInterval");
       
                if (alarmToneIntervalNode != null)
                {
                    deviceParameter.AlarmToneInervalValue = Convert.ToInt32(alarmToneIntervalNode.InnerText);
                }
                

                var upperLimitTemp1Node = xmlDoc.SelectSingleNode(@"//UpperLimitTemp1");
              
                if (upperLimitTemp1Node != null)
                {
                    deviceParameter.UpperLimitTempValue[0] = Convert.ToSingle(upperLimitTemp1Node.InnerText);
                }
             

                var lowerLimitTemp1Node = xmlDoc.SelectSingleNode(@"//LowerLimitTemp1");
              
                if (lowerLimitTemp1Node != null)
                {
                    deviceParameter.LowerLimitTempValue[0] = Convert.ToSingle(lowerLimitTemp1Node.InnerText);
                }
             
                var upperLimitHumiNode = xmlDoc.SelectSingleNode(@"//UpperLimitHumi");
              
                if (upperLimitHumiNode != null)
                {
                    deviceParameter.UpperLimitHumiValue[0] = Convert.ToSingle(upperLimitHumiNode.InnerText);
                }
              

                var lowerLimitHumiNode = xmlDoc.SelectSingleNode(@"//LowerLimitHumi");
            
                if (lowerLimitHumiNode != null)
                {
                    deviceParameter.LowerLimitHumiValue[0] = Convert.ToSingle(lowerLimitHumiNode.InnerText);
                }


                // The element name must be spelled "StroageMode" in the file. A correctly spelled
                // "StorageMode" element is not found.
                var StroageModelNode = xmlDoc.SelectSingleNode(@"//StroageMode");
               
                if (StroageModelNode != null)
                {
                    deviceParameter.StroageModelValue = Convert.ToInt32(StroageModelNode.InnerText);
                }


                // The element name "IntervalShortended" must match the file as written. The same
                // name is used in the USB reader.
                var intervalShortendedNode = xmlDoc.SelectSingleNode(@"//IntervalShortended");
               
                if (intervalShortendedNode != null)
                {
                    deviceParameter.IntervalShortenedValue = Convert.ToInt32(intervalShortendedNode.InnerText);
                }
             

                var displayTimeNode = xmlDoc.SelectSingleNode(@"//DisplayTime");
             
                if (displayTimeNode != null)
                {
                    deviceParameter.DisplayTimeValue = Convert.ToInt32(displayTimeNode.InnerText);
                }
               

                var probeTypeNode = xmlDoc.SelectSingleNode(@"//ProbeType");
              
                if (probeTypeNode != null)
                {
                    deviceParameter.SensorTypeValue = Convert.ToInt32(probeTypeNode.InnerText);
                }
                

                var travelIDNode = xmlDoc.SelectSingleNode(@"//TravelID");
               
                if (travelIDNode != null)
                {

                    deviceParameter.TravelNum = travelIDNode.InnerText;
                }
                

                var travelDescNode = xmlDoc.SelectSingleNode(@"//TravelDesc");
              
                if (travelDescNode != null)
                {
                    deviceParameter.TravelDesc = travelDescNode.InnerText;
                }
                  
                return deviceParameter;
            }
            catch (Exception)
            {

                return deviceParameter;
            }
        }
    }


}
