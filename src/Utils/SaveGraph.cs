using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LanroVel.Models;
using System.Drawing.Imaging;
using Microsoft.VisualBasic;
using System.Drawing.Drawing2D;
using LanroVel.Consts;
using System.Linq;
using LanroVel.Controls;

namespace LanroVel.Utils
{
    /// <summary>
    /// Renders one chart for a list of loggers into a frame bitmap. The constructor does all the
    /// work: it sets pens, derives axis parameters, and draws. SaveBtmp then only writes the result
    /// to a file.
    /// </summary>
    public class SaveGraph
    {
        #region 全局变量

        private List<LableAndText> lbtxt_C; //当前曲线显示的相关信息
        private bool curveZoomEnable;
        private float yAxisPracticalScaleT;
        private float yAxisPracticalScaleH;
        private int selectedStartID;
        private int selectedStopID;
        private int selectedRecordTotal;

        private int CurveShowType { get; set; }

        private int GraphWidth { get; set; }

        private int GraphHeight { get; set; }

        public Point FirstPoint { get; set; }

        public List<bool> CurveDisplayState { get; set; }

        DateTime statisticalMaxTimeT = Default.ZeroDateTime1;//温度最大值发生时间
		DateTime statisticalMinTimeT = Default.ZeroDateTime1;//温度最小值发生时间

        string statisticalMaxSerialT = string.Empty;//温度最大值记录仪ID
        string statisticalMinSerialT = string.Empty;//温度最小值记录仪ID

        /// <summary>
        /// 0表示以时间为横坐标,1表示以取样点为横坐标
        /// </summary>
        public int XAxisStyle { get; set; }

        
        public Pen CurvePen0 { get; set; }

        public Pen CurvePen1 { get; set; }

        public Pen CurvePen2 { get; set; }

        public Pen CurvePen3 { get; set; }

        public Pen CurvePen4 { get; set; }

        public Pen CurvePen5 { get; set; }

        public Pen CurvePen6 { get; set; }

        public Pen CurvePen7 { get; set; }

        public Pen CurvePen8 { get; set; }

        public Pen CurvePen9 { get; set; }

        /// <summary>
        /// 温度曲线或者Y轴
        /// </summary>
        public Pen NormalTemPen { get; set; }

        public Pen NormalHumPen { get; set; }

        /// <summary>
        /// 超过上限时的温度曲线
        /// </summary>
        public Pen AlarmUpTemPen { get; set; }

        /// <summary>
        /// 低于下限时的温度曲线
        /// </summary>
        public Pen AlarmDownTemPen { get; set; }

        /// <summary>
        /// 超过湿度上限时的湿度曲线
        /// </summary>
        public Pen AlarmUpHumPen { get; set; }

        /// <summary>
        /// 低于湿度下限时的湿度曲线
        /// </summary>
        public Pen AlarmDownHumPen { get; set; }

        /// <summary>
        /// 故障温度曲线
        /// </summary>
        public Pen ErrorTemPen { get; set; }

        /// <summary>
        /// 故障湿度曲线
        /// </summary>
        public Pen ErrorHumPen { get; set; }

        /// <summary>
        /// 画标记的笔
        /// </summary>
        public Pen MarkPen { get; set; }

        /// <summary>
        /// 标记序号的笔
        /// </summary>
        public Pen MarkDescPen { get; set; }

        /// <summary>
        /// 标记禁用
        /// </summary>
        public bool MarkDisable { get; set; }

        /// <summary>
        /// pause图标
        /// </summary>
        public Pen PausePen { get; set; }

        /// <summary>
        /// 坐标文字的笔
        /// </summary>
        private Font FrameFont { get; set; }

        /// <summary>
        /// 外边框的笔
        /// </summary>
        private Pen FramePen { get; set; }

        /// <summary>
        /// 外边框文字描述的笔
        /// </summary>
        public Pen FrameDescPen { get; set; }

        private StringFormat FrameDescFormat { get; set; }

        /// <summary>
        /// 线型图的背景颜色
        /// </summary>
        private Color BackGroundColor { get; set; }

        /// <summary>
        /// Y轴虚线
        /// </summary>
        private Pen DottedLineAxis { get; set; }

        /// <summary>
        /// 上限线或者下限线
        /// </summary>
        private Pen BreakLine { get; set; }



        /// <summary>
        /// 无法获取数据的时间段的笔
        /// </summary>
        public Pen NormalNoteTemPen { get; set; }

        /// <summary>
        /// 无法获取数据的时间段的笔
        /// </summary>
        public Pen NormalNoteHumPen { get; set; }

        /// <summary>
        /// 超过数据的时间段的笔
        /// </summary>
        public Pen AlarmUpNoteTemPen { get; set; }

        /// <summary>
        /// 超过数据的时间段的笔
        /// </summary>
        public Pen AlarmDownNoteTemPen { get; set; }

        /// <summary>
        /// 超过数据的时间段的笔
        /// </summary>
        public Pen AlarmUpNoteHumPen { get; set; }

        /// <summary>
        /// 超过数据的时间段的笔
        /// </summary>
        public Pen AlarmDownNoteHumPen { get; set; }

        /// <summary>
        /// 数据错误时间段的笔
        /// </summary>
        public Pen ErrorNotePen { get; set; }

        /// <summary>
        /// 描述故障
        /// </summary>
        public Pen MarkDescTem { get; set; }

        /// <summary>
        /// 描述故障
        /// </summary>
        public Pen MarkDescHum { get; set; }

        /// <summary>
        /// 否是导出曲线，是的话不根据选择显示曲线
        /// </summary>
        private bool Export { get; set; }

        /// <summary>
        /// Y轴分割数
        /// </summary>
        private int YAxisSeparateNumbre { get; set; }

        //Y轴无效值
        public float UpRangeTem { get; set; }

        private float DownRangeTem { get; set; }

        private float UpRangeHum { get; set; }

        private float DownRangeHum { get; set; }

        private Pen AlarmLineUPPen { get; set; }
        private Pen AlarmLineDownPen { get; set; }




        /// <summary>
        /// 错误数据的临界值
        /// </summary>
        private float ErrorValue { get; set; }

        public float USBTempVAL { get; set; }
        /// <summary>
        /// 环境过低
        /// </summary>
        private float LowDataVAL { get; set; }
        /// <summary>
        /// 温度单位
        /// </summary>
        private string TemUnit { get; set; }

        /// <summary>
        /// 最早时间
        /// </summary>
        private DateTime xAxisTimeEarliest { get; set; }

        /// <summary>
        /// 最晚时间
        /// </summary>
        private DateTime xAxisTimeLatest { get; set; }

        /// <summary>
        /// 数据取样最小的时间间隔
        /// </summary>
        private int xAxisIntervalMin { get; set; }

        /// <summary>
        /// 记录仪类（以textBox为序）
        /// </summary>
        private List<Parameters> DataLoggerEntityList { get; set; }

        /// <summary>
        /// 根据取样最小的时间间隔算出来的最大值
        /// </summary>
        private int CalculatedMaxNumber { get; set; }

        private DateTime xAxisCentreTime { get; set; }
        /// <summary>
        /// 每进制坐标的点数
        /// </summary>
        private float xAxisOnePerCent { get; set; }
        /// <summary>
        /// 缩放比例值
        /// </summary>
        private float XScaleValue { get; set; }
        /// <summary>
        /// 宽度分值
        /// </summary>
        private float XWidthDivision { get; set; }
        /// <summary>
        /// 依据以上数据，计算出来的横坐标（曲线中段）
        /// </summary>
        private int xAxisCentreID { get; set; }

        /// <summary>
        /// 如果是自定义取样和返加纳(或选择显示几组数据曲线)，则起始点序号为0
        /// </summary>
        private int xAxisIDMin { get; set; }

        /// <summary>
        /// 返加纳（或选择显示几组数据曲线）的最大取样个数
        /// </summary>
        private int xAxisIDMax { get; set; }

        private float yMaxVT { get; set; }

        private float yMinVT { get; set; }

        private float yMaxVH { get; set; }

        private float yMinVH { get; set; }

        private float statisticalAverageT { get; set; }

        /// <summary>
        /// 依据以上数据，计算出来的Y轴（曲线中段）
        /// </summary>
        private float yAxisCentralT { get; set; }

        private float yAxisCentralH { get; set; }

        /// <summary>
        /// 曲线图的Bitmap
        /// </summary>
        private Bitmap bmpCurve { get; set; }

        /// <summary>
        /// 框图的Bitmap
        /// </summary>
        private Bitmap bmpFrame { get; set; }

        private Graphics graphCurve { get; set; }
        private Graphics graphFrame { get; set; }

        /// <summary>
        /// 标记编号（用来获取）
        /// </summary>
        private int markNumber { get; set; }

        /// <summary>
        /// X轴坐标数（线条数量等于（坐标数-1）,跟YStartNumber组成字母轴值显示）
        /// </summary>
        public int XAxisLabelNumber { get; set; }

        /// <summary>
        /// Y轴坐标数（线条数量等于（坐标数-1）,跟XStartNumber组成字母轴值显示）
        /// </summary>
        public int YAxisGridNumber { get; set; }

        /// <summary>
        /// X轴时间间隔（跟XAxisLableNumber，XAxisInterval，GraphWidth组成图像）
        /// </summary>
        private float XAxisLabelInterval { get; set; }


        /// <summary>
        /// 温度每0.1度占的像素数（Y轴开始值为最小温度，每隔YStartAxis放一个YStartNumber）
        /// </summary>
        private float YAxisOneTenthTemp { get; set; }
        /// <summary>
        /// Y轴开始值（YStartAxis是Y轴开始值，这个值的一半加上YStartNumber等于YStartAxis的实际像素值，如[-2]）
        /// </summary>
        public float YStartNumberTemp { get; set; }

        /// <summary>
        /// Y轴开始值（YStartAxis是Y轴开始值，这个值的一半加上YStartNumber等于YStartAxis的实际像素值，如[-2]）
        /// </summary>
        public float YStartAxisTemp { get; set; }

        /// <summary>
        /// 湿度每0.1度占的像素数（Y轴开始值为最小温度，每隔YStartAxis放一个YStartNumber）
        /// </summary>
        private float YAxisOneTenthHumi { get; set; }
        /// <summary>
        /// Y轴开始值（YStartAxis是Y轴开始值，这个值的一半加上YStartNumber等于YStartAxis的实际像素值，如[-2]）
        /// </summary>
        public float YStartNumberHumi { get; set; }

        /// <summary>
        /// Y轴开始值（YStartAxis是Y轴开始值，这个值的一半加上YStartNumber等于YStartAxis的实际像素值，如[-2]）
        /// </summary>
        public float YStartAxisHumi { get; set; }

        /// <summary>
        /// 温度上限报警值（可能不止一个）
        /// </summary>
        public List<float> TempUpperLimit { get; set; }

        /// <summary>
        /// 温度报警下限
        /// </summary>
        public List<float> TempLowerLimit { get; set; }

        /// <summary>
        /// 湿度上限值报警值（目前只有一个）
        /// </summary>
        public float HumiUpperLimit { get; set; }

        /// <summary>
        /// 湿度下限值报警值（目前只有一个）
        /// </summary>
        public float HumiLowerLimit { get; set; }

        /// <summary>
        /// 湿度是否报警的标志
        /// </summary>
        private bool HumiAlarmExist { get; set; }

        /// <summary>
        /// 温度上限在Y轴上的高度
        /// </summary>
        private List<int> TempUpperLimitY { get; set; }

        /// <summary>
        /// 温度下线在Y轴上的高度
        /// </summary>
        private List<int> TempLowerLimitY { get; set; }



        /// <summary>
        /// 曲线起始点X轴坐标
        /// </summary>
        private int FirstPointX { get; set; }

        #endregion
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="parameters">数据信息容器</param>
        /// <param name="curveDisplayState">曲线显示状态</param>
        /// <param name="lableAndTexts">几条界面曲线上左上角显示的信息</param>
        /// <param name="curveShowType">显示曲线类型0：温度+湿度；1:温度，2：湿度3两种温度对比</param>
        /// <param name="width">保存图像的宽度</param>
        /// <param name="height">保存图像的高度</param>
        public SaveGraph(List<Parameters> parameters, List<bool> curveDisplayState,
            List<LableAndText> lableAndTexts, int curveShowType, int width, int height)
        {
            // The first loggers in this list map to CurveDisplayState and lbtxt_C by index.
            // Entries 0 to 9 each get their own pen in DrawGraph.
            DataLoggerEntityList = parameters;
            CurveDisplayState = curveDisplayState;
            CurveShowType = curveShowType;
            GraphWidth = width;
            GraphHeight = height;

            // Exactly ten legend entries are required. With any other count nothing is initialised
            // or drawn, bmpFrame stays null, and SaveBtmp returns false.
            if (lableAndTexts.Count != 10)
            {
                return;
            }
            lbtxt_C = lableAndTexts;
            // Init must run first. It creates every pen and limit range that GetCurveParameters and
            // DrawGraph read.
            Init();//获取坐标参数
            // XAxisStyle is not assigned before this call, so it holds its default 0 and the time
            // axis is used.
            GetCurveParameters(XAxisStyle, CurveShowType);
       
            // DrawGraph depends on the Y and X scales computed by GetCurveParameters. Swapping these
            // two calls would draw with zero scales.
            DrawGraph(CurveDisplayState, XAxisStyle);//绘制曲线图
        }

        /// <summary>
        /// 保存临时的曲线图bmp格式图像
        /// </summary>
        public bool SaveBtmp()
        {
            try
            {
                // The file always goes to tmp.bmp in the application folder. Any old copy is
                // deleted first, and any IO error ends in false rather than an exception.
                if (System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "tmp.bmp")))
                    System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, "tmp.bmp"));
                if (bmpFrame != null)
                {
                    // bmpFrame is saved, not bmpCurve. The curve bitmap has already been copied
                    // into the frame at the end of DrawGraph.
                    bmpFrame.Save(System.IO.Path.Combine(Application.StartupPath, "tmp.bmp"), ImageFormat.Bmp);//框图原图生成图片
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // These ten colours are assigned by logger position when more than one logger is
                // drawn.
                CurvePen0 = new Pen(Color.Black, 1f);
                CurvePen1 = new Pen(Color.Green, 1f);
                CurvePen2 = new Pen(Color.YellowGreen, 1f);
                CurvePen3 = new Pen(Color.Purple, 1f);
                CurvePen4 = new Pen(Color.Brown, 1f);
                CurvePen5 = new Pen(Color.LightSalmon, 1f);
                CurvePen6 = new Pen(Color.BlueViolet, 1f);
                CurvePen7 = new Pen(Color.Olive, 1f);
                CurvePen8 = new Pen(Color.SteelBlue, 1f);
                CurvePen9 = new Pen(Color.Khaki, 1f);

                // Single-logger pens. Each alarm state gets its own colour.
                NormalTemPen = new Pen(Color.Black, 1f);
                NormalHumPen = new Pen(Color.Green, 1f);
                AlarmUpTemPen = new Pen(Color.Red, 1f);
                AlarmDownTemPen = new Pen(Color.Blue, 1f);
                AlarmUpHumPen = new Pen(Color.Brown, 1f);
                AlarmDownHumPen = new Pen(Color.DarkBlue, 1f);
                ErrorTemPen = new Pen(Color.DimGray, 1f);
                ErrorHumPen = new Pen(Color.Gray, 1f);
                // Alarm pens are reused below as limit-line pens, so their colours also set the
                // colour of the limit lines and labels.
                MarkPen = new Pen(Color.Lime, 1.5f);
                PausePen = new Pen(Color.DarkGray, 1f);
                FrameFont = new Font("Arial", 10, FontStyle.Bold);
                FramePen = new Pen(Color.Black);
                BackGroundColor = Color.White;
                // This default dash is replaced whenever a grid line is drawn. The field is
                // reassigned per line in DrawFrame.
                DottedLineAxis = new Pen(Color.FromArgb(255, 178, 178, 178), 1f);
                DottedLineAxis.DashStyle = DashStyle.Dash;
                DottedLineAxis.DashPattern = new float[] { 4, 3 };
                BreakLine = new Pen(FramePen.Color, 1f);
                MarkDescPen = new Pen(MarkPen.Color, 6f);
                FrameDescPen = new Pen(FramePen.Color, 5f);
                NormalNoteTemPen = new Pen(NormalTemPen.Color, 5f);
                AlarmUpNoteTemPen = new Pen(AlarmUpTemPen.Color, 5f);
                AlarmDownNoteTemPen = new Pen(AlarmDownTemPen.Color, 5f);
                AlarmUpNoteHumPen = new Pen(AlarmUpHumPen.Color, 5f);
                AlarmDownNoteHumPen = new Pen(AlarmDownHumPen.Color, 5f);
                ErrorNotePen = new Pen(ErrorTemPen.Color, 5f);
                // When true, DrawCurve draws the mark lines and numbers for a single logger.
                MarkDisable = true;
                Export = false;
                FrameDescFormat = new StringFormat();
                FrameDescFormat.Alignment = StringAlignment.Far;
                MarkDescTem = new Pen(Color.Black, 2f);
                MarkDescHum = new Pen(Color.Green, 2f);
                YAxisSeparateNumbre = 6;
                // Values at or above UpRangeTem, or at or below DownRangeTem, count as faulty.
                // This is a symmetric band around zero whose width comes from
                // Default.ErrorValueSoftware.
                UpRangeTem = Math.Abs(Default.ErrorValueSoftware);
                DownRangeTem = Default.ErrorValueSoftware;
                UpRangeHum = Math.Abs(Default.ErrorValueSoftware);
                DownRangeHum = Default.ErrorValueSoftware;
                // AlarmLineUPPen refers to the same Pen object as AlarmUpTemPen. The DashStyle set
                // here therefore also applies to AlarmUpTemPen, and the same holds for the down
                // pen below.
                AlarmLineUPPen = AlarmUpTemPen;
                AlarmLineUPPen.DashStyle = DashStyle.Solid;
                AlarmLineDownPen = AlarmDownTemPen;
                AlarmLineDownPen.DashStyle = DashStyle.Solid;
                ErrorValue = Default.ErrorValueSoftware;
                // This value and LowDataVAL are only stored here and are not compared anywhere in
                // this class.
                USBTempVAL = Default.USBValueSoftware;
                LowDataVAL = Default.LowValueSoftware;
                TemUnit = "C";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 获取相关参数
        /// </summary>
        private void GetCurveParameters(int XDrawStyle, int curveShowType)
        {
            try
            {
                // With no loggers every axis field keeps its default. DrawGraph then returns after
                // clearing the background.
                if (DataLoggerEntityList.Count == 0)
                {
                    return;
                }
                //搜索最早时间，最晚时间，检测到的最小时间间隔，
                //最大最小湿度，平均湿度，最大最小，平均温度
                if (XDrawStyle == 0)
                {
                    //搜索最早时间，最晚时间，检测到的最小时间间隔
                    xAxisTimeEarliest = Convert.ToDateTime(DataLoggerEntityList[0].RecordDT.Rows[0]["Time"]);
                    xAxisTimeLatest = Convert.ToDateTime(
                        DataLoggerEntityList[0].RecordDT.Rows[DataLoggerEntityList[0].RecordDT.Rows.Count - 1]["Time"]);
                    xAxisIntervalMin = DataLoggerEntityList[0].IntervalValue;
                    for (int i = 0; i < DataLoggerEntityList.Count; i++)
                    {
                        if (xAxisTimeEarliest >
                            Convert.ToDateTime(DataLoggerEntityList[i].RecordDT.Rows[0]["Time"]))
                        {
                            xAxisTimeEarliest = Convert.ToDateTime(DataLoggerEntityList[i].RecordDT.Rows[0]["Time"]);
                        }
                        if (xAxisTimeLatest <
                            Convert.ToDateTime(
                                DataLoggerEntityList[i].RecordDT.Rows[DataLoggerEntityList[i].RecordDT.Rows.Count - 1][
                                    "Time"]))
                        {
                            xAxisTimeLatest =
                                Convert.ToDateTime(
                                    DataLoggerEntityList[i].RecordDT.Rows[DataLoggerEntityList[i].RecordDT.Rows.Count - 1]
                                        ["Time"]);
                        }
                        if (xAxisIntervalMin > DataLoggerEntityList[i].IntervalValue)
                        {
                            xAxisIntervalMin = DataLoggerEntityList[i].IntervalValue;
                        }
                    }
                    // Number of minimum-interval steps in the span. Example: a 3600 s span with a
                    // 60 s interval gives 60. A zero interval throws, and the catch then skips
                    // every parameter below.
                    CalculatedMaxNumber =
                        Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Second, xAxisTimeEarliest, xAxisTimeLatest,
                            FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)/xAxisIntervalMin);
                    int timeInterval =
                        (int)
                        DateAndTime.DateDiff(DateInterval.Second, xAxisTimeEarliest, xAxisTimeLatest, FirstDayOfWeek.Sunday,
                            FirstWeekOfYear.Jan1);
                    // A zero-length span gets a fixed scale, so the division below never sees a
                    // zero span.
                    if (timeInterval == 0)
                    {
                        xAxisCentreTime = xAxisTimeEarliest;
                        xAxisOnePerCent = 0.1f;
                    }
                    else
                    {
                        //根据最大取样个数来设置缩放比例
                        if (CalculatedMaxNumber >= 10000)
                        {
                            XScaleValue = 720;
                            XWidthDivision = 800;
                        }
                        else if (CalculatedMaxNumber >= 1000)
                        {
                            XScaleValue = 360;
                            XWidthDivision = 400;
                        }
                        else
                        {
                            XScaleValue = 90;
                            XWidthDivision = 100;
                        }
                        // Half of an odd span is truncated by integer division, so the centre time
                        // can be half a second early.
                        xAxisCentreTime = xAxisTimeEarliest.AddSeconds(timeInterval/2);
                        // Seconds per scale unit, rounded to 2 decimals. Example: 3600 s / 90 =
                        // 40.
                        xAxisOnePerCent = (float)Math.Round(timeInterval/XScaleValue, 2);
                    }
                }
                else if (XDrawStyle == 1)
                {
                    if (curveZoomEnable)
                    {
                        xAxisIDMin = 0;
                        xAxisIDMax = selectedRecordTotal;
                        xAxisIntervalMin = 1;
                        CalculatedMaxNumber = selectedRecordTotal;
                        //根据最大取样个数来设置缩放比例
                        if (CalculatedMaxNumber >= 10000)
                        {
                            XScaleValue = 720;
                            XWidthDivision = 800;
                        }
                        else if (CalculatedMaxNumber >= 1000)
                        {
                            XScaleValue = 360;
                            XWidthDivision = 400;
                        }
                        else
                        {
                            XScaleValue = 90;
                            XWidthDivision = 100;
                        }
                        // In zoom mode the centre is half the selected width measured from 0,
                        // because xAxisIDMin is 0 for the selection.
                        xAxisCentreID = (selectedStopID - selectedStartID) / 2;
                        xAxisOnePerCent = (float)Math.Round(CalculatedMaxNumber / XScaleValue, 2);
                    }
                    else
                    {
                        //搜索起始点，返加纳的最大的点数，最小时间间隔
                        xAxisIDMin = 0;
                        // The sample axis length is the longest logger's row count. Loggers are
                        // not aligned by time here, only by row index.
                        xAxisIDMax = DataLoggerEntityList[0].RecordDT.Rows.Count;
                        xAxisIntervalMin = 1;
                        for (int i = 0; i < DataLoggerEntityList.Count; i++)
                        {
                            if (xAxisIDMax < DataLoggerEntityList[i].RecordDT.Rows.Count)
                            {
                                xAxisIDMax = DataLoggerEntityList[i].RecordDT.Rows.Count;
                            }
                            if (xAxisIntervalMin > DataLoggerEntityList[i].IntervalValue)
                            {
                                xAxisIntervalMin = DataLoggerEntityList[i].IntervalValue;
                            }
                        }
                        CalculatedMaxNumber = xAxisIDMax;
                        //根据最大取样个数来设置缩放比例
                        if (CalculatedMaxNumber >= 10000)
                        {
                            XScaleValue = 720;
                            XWidthDivision = 800;
                        }
                        else if (CalculatedMaxNumber >= 1000)
                        {
                            XScaleValue = 360;
                            XWidthDivision = 400;
                        }
                        else
                        {
                            XScaleValue = 90;
                            XWidthDivision = 100;
                        }
                        xAxisCentreID = CalculatedMaxNumber / 2;
                        // Samples per scale unit. Example: 500 rows / 90 = 5.56.
                        xAxisOnePerCent = (float)Math.Round(CalculatedMaxNumber / XScaleValue, 2);
                    }
                }
                // Start values for the max/min search. A logger whose readings all lie outside
                // -100..100 leaves statisticalMax/Min unset.
                float upLmitT = -100.0f; 
                float downLmitT = 100.0f;
                float tempLmitT = 0;
                int interval = 0;
                if (curveShowType == 0)
                {
                    yMaxVT = DataLoggerEntityList[0].MaxTemValue;
                    yMinVT = DataLoggerEntityList[0].MinTemValue;
                    yAxisCentralT = (yMaxVT + yMinVT) / 2;
                    // The Y range is split into 80 units, so one unit equals range/80. Example: 20
                    // to 30 gives 0.125 per unit.
                    yAxisPracticalScaleT = (yMaxVT - yMinVT) / 80f;
                    // For type 0 only the first logger's extremes are used.
                    yMaxVH = DataLoggerEntityList[0].MaxHumiValue;
                    yMinVH = DataLoggerEntityList[0].MinHumiValue;
                    yAxisCentralH = (yMaxVH + yMinVH) / 2;
                    yAxisPracticalScaleH = (yMaxVH - yMinVH) / 80f;
                }
                else if (curveShowType == 1)
                {
                    for (int i = 0; i < DataLoggerEntityList.Count; i++)
                    {
                        if (upLmitT < DataLoggerEntityList[i].MaxTemValue)
                        {
                            upLmitT = DataLoggerEntityList[i].MaxTemValue;
                            //出现最大值的记录仪温度最大值信息
                            statisticalMaxTimeT = DataLoggerEntityList[i].MaxRecordTime;
                            statisticalMaxSerialT = DataLoggerEntityList[i].SerialNum + "_" + DataLoggerEntityList[i].TravelNum;
                        }

                        if (downLmitT > DataLoggerEntityList[i].MinTemValue)
                        {
                            downLmitT = DataLoggerEntityList[i].MinTemValue;
                            //出现最小值的记录仪温度最小值信息
                            statisticalMinTimeT = DataLoggerEntityList[i].MinRecordTime;
                            statisticalMinSerialT = DataLoggerEntityList[i].SerialNum + "_" + DataLoggerEntityList[i].TravelNum;
                        }
                        tempLmitT += DataLoggerEntityList[i].ValidTemSum;
                        interval += DataLoggerEntityList[i].ValidTemCount;
                        yMaxVT = upLmitT;
                        yMinVT = downLmitT;
                    }
                    // Float division: a total ValidTemCount of zero gives NaN or Infinity here,
                    // not an exception.
                    statisticalAverageT = tempLmitT / interval;
                    yAxisCentralT = (yMaxVT + yMinVT) / 2;
                    yAxisPracticalScaleT = (yMaxVT - yMinVT) / 80f;

                }
                else if (curveShowType == 2)
                {
                    // Only loggers with Sensor2AlarmAviable contribute. If none do, the -100/100
                    // start values remain and are replaced by 10 and 0 below.
                    float maxH = -100.0f;
                    float minH = 100.0f;
                    for (int i = 0; i < DataLoggerEntityList.Count; i++)
                    {
                        if (DataLoggerEntityList[i].Sensor2AlarmAviable)
                        {
                            if (maxH < DataLoggerEntityList[i].MaxHumiValue)
                            {
                                maxH = DataLoggerEntityList[i].MaxHumiValue;
                            }
                            if (minH > DataLoggerEntityList[i].MinHumiValue)
                            {
                                minH = DataLoggerEntityList[i].MinHumiValue;
                            }
                        }
                    }
                    yMaxVH = maxH;
                    yMinVH = minH;
                    yAxisCentralH = (yMaxVH + yMinVH) / 2;
                    yAxisPracticalScaleH = (yMaxVH - yMinVH) / 80f;
                    if (yMaxVH == -100.0f)
                    {
                        yMaxVH = 10;
                    }
                    if (yMinVH == 100f)
                    {
                        yMinVH = 0;
                    }
                }
                else if (curveShowType == 3)
                {
                    // Type 3 puts both channels on one shared scale, so both channels' extremes
                    // are merged into the T range.
                    float tempTemMax = -400.0f;
                    float tempHumMax = -400.0f;
                    float tempTemMin = 400.0f;
                    float tempHumMin = 400.0f;
                    for (int i = 0; i < DataLoggerEntityList.Count; i++)
                    {
                        tempTemMax = Math.Max(DataLoggerEntityList[i].MaxTemValue, tempTemMax);
                        tempTemMin = Math.Min(DataLoggerEntityList[i].MinTemValue, tempTemMin);
                        tempHumMax = Math.Max(DataLoggerEntityList[i].MaxHumiValue, tempHumMax);
                        tempHumMin = Math.Min(DataLoggerEntityList[i].MinHumiValue, tempHumMin);
                    }
                    yMaxVT = Math.Max(tempTemMax, tempHumMax);
                    yMinVT = Math.Min(tempTemMin, tempHumMin);
                    yAxisCentralT = (yMaxVT + yMinVT) / 2;
                    yAxisPracticalScaleT = (yMaxVT - yMinVT) / 80f;
                }
                // A range below 2 units would give a scale that is too small. It is raised to
                // 0.025 per unit, which equals a range of 2 (2/80).
                if (yAxisPracticalScaleT * 80 < 2)
                {
                    yAxisPracticalScaleT = 0.025f;
                }
                if (yAxisPracticalScaleH * 80 < 2)
                {
                    yAxisPracticalScaleH = 0.025f;
                }

                //设置X轴坐标数
                XAxisLabelNumber = 10;
                //设置Y轴坐标数
                YAxisGridNumber = 12;

                //查找是否有报警值
                TempUpperLimit = new List<float>();
                TempLowerLimit = new List<float>();
                // Humidity limits start as the rounded data range and can only widen from there
                // when logger limits are merged below.
                HumiUpperLimit = (float)Math.Ceiling(yMaxVH);
                HumiLowerLimit = (float)Math.Floor(yMinVH);
                HumiAlarmExist = false;

                // If ten minimum intervals already reach the latest time, each label step is one
                // interval. Otherwise the span is divided into ten label steps.
                DateTime XLabalLastTime = xAxisTimeEarliest.AddSeconds(xAxisIntervalMin * XAxisLabelNumber);
                if (XLabalLastTime.CompareTo(xAxisTimeLatest) < 0)
                {
                    // Example: 60 steps of 60 s gives 60 * ceil(61/10) = 60 * 7 = 420 s per label.
                    XAxisLabelInterval = (float)(xAxisIntervalMin * Math.Ceiling((float)(CalculatedMaxNumber + 1) / XAxisLabelNumber));
                }
                else
                {
                    XAxisLabelInterval = xAxisIntervalMin;
                }
                foreach (Parameters entity in DataLoggerEntityList)
                {
                    // The last element of each temperature limit array is not read by these loops.
                    for (int j = 0; j < entity.UpperLimitTempValue.Length - 1; j++)
                    {
                        // Limits whose description is NotApplicable are skipped. Limits from every
                        // logger are pooled, and duplicates are kept.
                        if (entity.UpperLimitTempDSC[j] != Default.NotApplicable)
                        {
                            TempUpperLimit.Add(entity.UpperLimitTempValue[j]);
                        }
                    }
                    for (int j = 0; j < entity.LowerLimitTempValue.Length - 1; j++)
                    {
                        if (entity.LowerLimitTempDSC[j] != Default.NotApplicable)
                        {
                            TempLowerLimit.Add(entity.LowerLimitTempValue[j]);
                        }
                    }

                    // Humidity uses slot 0 only. Any logger with an applicable humidity limit
                    // turns on HumiAlarmExist for the whole chart.
                    if (entity.UpperLimitHumiDSC[0] != Default.NotApplicable)
                    {
                        HumiAlarmExist = true;
                        if (HumiUpperLimit < entity.UpperLimitHumiValue[0])
                        {
                            HumiUpperLimit = entity.UpperLimitHumiValue[0];
                        }
                    }
                    if (entity.LowerLimitHumiDSC[0] != Default.NotApplicable)
                    {
                        HumiAlarmExist = true;
                        if (HumiLowerLimit > entity.LowerLimitHumiValue[0])
                        {
                            HumiLowerLimit = entity.LowerLimitHumiValue[0];
                        }
                    }
                }

            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        ///画线功能
        /// </summary>
        /// <param name="allowDrawC">曲线是否显示，</param>
        /// <param name="xStyle">横坐标样式</param>
        private void DrawGraph(List<bool> allowDrawC, int xStyle)
        {
            try
            {
                #region 初始化

                // Fault curves are dotted. The legend uses its own 3 px custom-dash pens built
                // from these colours.
                ErrorTemPen.DashStyle = DashStyle.Dot;
                ErrorHumPen.DashStyle = DashStyle.Dot;
                // Curves are drawn on a separate bitmap, then copied into the frame at the end.
                // Only the plot rectangle of that bitmap is kept.
                bmpCurve = new Bitmap(GraphWidth, GraphHeight);
                bmpFrame = new Bitmap(GraphWidth, GraphHeight);
                graphCurve = Graphics.FromImage(bmpCurve);
                graphFrame = Graphics.FromImage(bmpFrame);

                graphFrame.SmoothingMode = SmoothingMode.HighQuality;
                graphCurve.SmoothingMode = SmoothingMode.HighQuality;
                graphFrame.CompositingQuality = CompositingQuality.AssumeLinear;
                graphFrame.InterpolationMode = InterpolationMode.HighQualityBicubic;

                //绘制背景的空白框图
                graphFrame.Clear(BackGroundColor);
                //如果数据长度为0,则退出
                if (DataLoggerEntityList.Count == 0 | DataLoggerEntityList[0].RecordDT == null)
                {
                    return;
                }
                //绘制纯的方框图和内部网格线
                DrawFrame(xStyle);

                #endregion

                #region 调用绘曲线的方法来进行绘制
                /*
                 * 当记录仪只有一条曲线的时候绘制方法
                 */
                if (DataLoggerEntityList.Count == 1)
                {
                    // A single logger keeps the state-coloured pens. Export forces drawing
                    // regardless of the checkbox state.
                    if (allowDrawC[0] || Export)
                    {
                        DrawCurve(DataLoggerEntityList[0], NormalTemPen, NormalHumPen, AlarmUpTemPen, AlarmDownTemPen, AlarmUpHumPen,
                            AlarmDownHumPen, ErrorTemPen, xStyle);
                    }
                }
                else
                {
                    for (int i = 0; i < DataLoggerEntityList.Count; i++)
                    {

                        // Each logger index 0 to 9 draws in one colour for every state except
                        // fault. Loggers beyond index 9 are not drawn.
                        switch (i)
                        {
                            case 0:
                                {
                                    if (allowDrawC[0] || Export)
                                    {
                                        // Fills the legend entry with the logger's colour and
                                        // serial number before drawing.
                                        displayCurveColor(CurvePen0.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[0]);
                                        DrawCurve(DataLoggerEntityList[i], CurvePen0, CurvePen0, CurvePen0, CurvePen0,
                                            CurvePen0, CurvePen0, ErrorTemPen, xStyle);
                                    }
                                } break;
                            case 1:
                                {
                                    if (allowDrawC[1] || Export)
                                    {
                                        displayCurveColor(CurvePen1.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[1]);
                                        DrawCurve(DataLoggerEntityList[i], CurvePen1, CurvePen1, CurvePen1, CurvePen1,
                                            CurvePen1, CurvePen1, ErrorTemPen, xStyle);
                                    }
                                } break;
                            case 2:
                                {
                                    if (allowDrawC[2] || Export)
                                    {
                                        displayCurveColor(CurvePen2.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[2]);
                                        DrawCurve(DataLoggerEntityList[i], CurvePen2, CurvePen2, CurvePen2, CurvePen2,
                                            CurvePen2, CurvePen2, ErrorTemPen, xStyle);
                                    }
                                } break;
                            case 3:
                                {
                                    if (allowDrawC[3] || Export)
                                    {
                                        displayCurveColor(CurvePen3.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[3]);
                                        DrawCurve(DataLoggerEntityList[i], CurvePen3, CurvePen3, CurvePen3, CurvePen3,
                                            CurvePen3, CurvePen3, ErrorTemPen, xStyle);
                                    }
                                } break;
                            case 4:
                                {
                                    if (allowDrawC[4] || Export)
                                    {
                                        displayCurveColor(CurvePen4.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[4]);
                                        DrawCurve(DataLoggerEntityList[i], CurvePen4, CurvePen4, CurvePen4, CurvePen4,
                                            CurvePen4, CurvePen4, ErrorTemPen, xStyle);
                                    }
                                } break;
                            case 5:
                                {
                                    if (allowDrawC[5] || Export)
                                    {
                                        displayCurveColor(CurvePen5.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[5]);
                                        DrawCurve(DataLoggerEntityList[i], CurvePen5, CurvePen5, CurvePen5, CurvePen5,
                                            CurvePen5, CurvePen5, ErrorTemPen, xStyle);
                                    }
                                } break;
                            case 6:
                                {
                                    if (allowDrawC[6] || Export)
                                    {
                                        displayCurveColor(CurvePen6.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[6]);
                                        DrawCurve(DataLoggerEntityList[i], CurvePen6, CurvePen6, CurvePen6, CurvePen6,
                                            CurvePen6, CurvePen6, ErrorTemPen, xStyle);
                                    }
                                } break;
                            case 7:
                                {
                                    if (allowDrawC[7] || Export)
                                    {
                                        displayCurveColor(CurvePen7.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[7]);
                                        DrawCurve(DataLoggerEntityList[i], CurvePen7, CurvePen7, CurvePen7, CurvePen7,
                                            CurvePen7, CurvePen7, ErrorTemPen, xStyle);
                                    }
                                } break;
                            case 8:
                                {
                                    if (allowDrawC[8] || Export)
                                    {
                                        displayCurveColor(CurvePen8.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[8]);
                                        DrawCurve(DataLoggerEntityList[i], CurvePen8, CurvePen8, CurvePen8, CurvePen8,
                                            CurvePen8, CurvePen8, ErrorTemPen, xStyle);
                                    }
                                } break;
                            case 9:
                                {
                                    if (allowDrawC[9] || Export)
                                    {
                                        displayCurveColor(CurvePen9.Color, DataLoggerEntityList[i].SerialNum, lbtxt_C[9]);
                                        DrawCurve(DataLoggerEntityList[i], CurvePen9, CurvePen9, CurvePen9, CurvePen9,
                                            CurvePen9, CurvePen9, ErrorTemPen, xStyle);
                                    }
                                } break;
                        }
                    }
                }
                #endregion
                //将线条背景图片绘制到框图中去
                Rectangle noBoardRect = new Rectangle(
                    (int)(GraphWidth * 0.05 + 1),
                    (int)(GraphHeight * 0.1 - 3),
                    (int)(Math.Truncate(GraphWidth * 0.9) - 1),
                    (int)(Math.Truncate(GraphHeight * 0.8) + 5)
                );
                Rectangle rect = new Rectangle(
                    (int)(GraphWidth * 0.05 + 1),
                    (int)(GraphHeight * 0.1 - 3),
                    (int)(Math.Truncate(GraphWidth * 0.9) - 1),
                    (int)(Math.Truncate(GraphHeight * 0.8) + 5)
                );
                graphFrame.DrawImage(bmpCurve, noBoardRect, rect, GraphicsUnit.Pixel);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 画框图和内部网格线
        /// </summary>
        private void DrawFrame(int XStyle)
        {
            try
            {
                #region 画外部黑色边框线颜色

                // The border spans 5% to 95% of the width and 10% to 90% of the height, widened by
                // 5 px top and bottom. Example: 1000x500 gives x 50..950 and y 45..455.
                Pen bodyPen = new Pen(Color.Black, 2);
                graphFrame.DrawLine(bodyPen, (int)(GraphWidth * 0.05), (int)(GraphHeight * 0.1) - 5,
                                    (int)(GraphWidth * 0.05), (int)(GraphHeight * 0.9) + 5);
                graphFrame.DrawLine(bodyPen, (int)(GraphWidth * 0.05), (int)(GraphHeight * 0.1) - 5,
                    (int)(GraphWidth * 0.95), (int)(GraphHeight * 0.1) - 5);
                graphFrame.DrawLine(bodyPen, (int)(GraphWidth * 0.05), (int)(GraphHeight * 0.9) + 5,
                                    (int)(GraphWidth * 0.95), (int)(GraphHeight * 0.9) + 5);
                graphFrame.DrawLine(bodyPen, (int)(GraphWidth * 0.95), (int)(GraphHeight * 0.1) - 5,
                                  (int)(GraphWidth * 0.95), (int)(GraphHeight * 0.9) + 5);

                Font posLabelFont = new Font("Arial", 8f);
                Font labelFont = new Font("Arial", 12f, FontStyle.Bold);

                #endregion
                //画Y轴右边度数和Y轴左边描边度数
                bool flag = DataLoggerEntityList.Count == 1;
                Pen pt;

                if (flag)
                {
                    #region 画右边故障曲线描述

                    if (CurveShowType == 0)
                    {
                        string descWrong1 = T._m("故障温度", "Error(Te)");//"故障温度";
                        string descWrong2 = T._m("故障湿度", "Error(Hu)");//"故障湿度";
                        // The legend is laid out right to left, starting at the right border. Each
                        // entry moves posx further left by a fixed amount.
                        int posx = (int)(GraphWidth * 0.95) - 5;
                        int skip = 3;
                        int yLenth = 40;
                        int xLength = 20;
                        int skipLeng = 10;
                        int yline = 10;
                        int yText = 3;
                        // The unit labels sit above the left axis and, for type 0, above the right
                        // axis.
                        graphFrame.DrawString(string.Format("[{0}]", Public.Sensor1Unit), labelFont, FramePen.Brush, (float)(int)(GraphWidth * 0.05 - 5), 20, FrameDescFormat);
                        graphFrame.DrawString(string.Format("[{0}]", Public.Sensor2Unit), labelFont, FramePen.Brush, (float)(int)(GraphWidth * 0.95) + 50, 20, FrameDescFormat);

                        Pen wrongPenT = new Pen(ErrorTemPen.Color, 3f);
                        wrongPenT.DashStyle = DashStyle.Custom;
                        wrongPenT.DashPattern = new[] { 1f, 0.5f };
                        Pen wrongPenH = new Pen(ErrorHumPen.Color, 3f);
                        wrongPenH.DashStyle = DashStyle.Custom;
                        wrongPenH.DashPattern = new[] { 1f, 0.5f };

                        graphFrame.DrawLine(wrongPenT, posx - xLength - 12, yline, posx - 10, yline);
                        graphFrame.DrawLine(wrongPenH, posx - xLength - 12, yline + 20, posx - 10, yline + 20);
                        posx = posx - xLength - 2 - skipLeng - skip;
                        graphFrame.DrawString(descWrong1, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);
                        graphFrame.DrawString(descWrong2, posLabelFont, FramePen.Brush, posx, yText + 20, FrameDescFormat);

                        descWrong1 = T._m("温度下限", "Below(Te)"); ;//"温度下限";
                        descWrong2 = T._m("湿度下限", "Below(Hu)"); ;//"湿度下限";
                        posx = posx - yLenth - skipLeng - xLength;

                        graphFrame.DrawLine(new Pen(AlarmDownTemPen.Color, 2), posx - xLength - 12, yline, posx - 10, yline);
                        graphFrame.DrawLine(new Pen(AlarmDownHumPen.Color, 2), posx - xLength - 12, yline + 20, posx - 10, yline + 20);
                        posx = posx - xLength - 2 - skipLeng - skip;
                        graphFrame.DrawString(descWrong1, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);
                        graphFrame.DrawString(descWrong2, posLabelFont, FramePen.Brush, posx, yText + 20, FrameDescFormat);
                        descWrong1 = T._m("温度上限", "Over(Te)"); ;//"温度上限";
                        descWrong2 = T._m("湿度上限", "Over(Hu)"); ;//"湿度上限";
                        posx = posx - yLenth - skipLeng - xLength;
                        graphFrame.DrawLine(new Pen(AlarmUpTemPen.Color, 2), posx - xLength - 12, yline, posx - 10, yline);
                        graphFrame.DrawLine(new Pen(AlarmUpHumPen.Color, 2), posx - xLength - 12, yline + 20, posx - 10, yline + 20);
                        posx = posx - xLength - 2 - skipLeng - skip;
                        graphFrame.DrawString(descWrong1, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);
                        graphFrame.DrawString(descWrong2, posLabelFont, FramePen.Brush, posx, yText + 20, FrameDescFormat);
                        descWrong1 = T._m("温度曲线", "Normal"); ;//"温度曲线";
                        descWrong2 = T._m("湿度曲线", "Humidity"); ;//"湿度曲线";
                        posx = posx - yLenth - skipLeng - xLength;
                        graphFrame.DrawLine(MarkDescTem, posx - xLength - 12, yline, posx - 10, yline);
                        graphFrame.DrawLine(MarkDescHum, posx - xLength - 12, yline + 20, posx - 10, yline + 20);
                        posx = posx - xLength - 2 - skipLeng - skip;
                        graphFrame.DrawString(descWrong1, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);
                        graphFrame.DrawString(descWrong2, posLabelFont, FramePen.Brush, posx, yText + 20, FrameDescFormat);
                    }
                    else if (CurveShowType == 1)
                    {
                        string descWrong1 = T._("故障") + Public.Sensor1Name;//"故障温度";
                        string descWrong = Public.Sensor1Name + T._("下限");//"温度下限";
                        string descWrong2 = Public.Sensor1Name + T._("上限");//"温度上限";
                        string descWrong3 = Public.Sensor1Name;//"温度曲线";
                        int posx = (int)(GraphWidth * 0.95) - 15;
                        int skip = 3;

                        int yLenth = 50;
                        int xLength = 20;
						// English text is given 15 extra px, because these offsets are tuned to
						// character counts.
						int length = 0;//如果是中文，占用2个位置
                        int yline = 10;
                        int yText = 3;
                        if (T.CurrLang == "en")
                            length = 15;

                        graphFrame.DrawString(string.Format("[{0}]", Public.Sensor1Unit), labelFont, FramePen.Brush, (float)(int)(GraphWidth * 0.05 - 5), 20, FrameDescFormat);

                        Pen wrongPenT = new Pen(ErrorTemPen.Color, 3f);
                        wrongPenT.DashStyle = DashStyle.Custom;
                        wrongPenT.DashPattern = new[] { 1f, 0.5f };

                        posx = posx - xLength - skip;
                        graphFrame.DrawLine(wrongPenT, posx, yline, posx + xLength, yline);
                        // Offsets subtract the string length in characters, not its measured
                        // width.
                        posx = posx - descWrong1.Length;
                        graphFrame.DrawString(descWrong1, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);
                        posx = posx - xLength * 2 - skip - yLenth - descWrong1.Length * 2;
                        graphFrame.DrawLine(new Pen(AlarmDownTemPen.Color, 2), posx, yline, posx + xLength, yline);
                        posx = posx - descWrong.Length + skip;
                        graphFrame.DrawString(descWrong, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);

                        posx = posx - xLength * 2 - skip - yLenth - descWrong.Length * 2 - length;
                        graphFrame.DrawLine(new Pen(AlarmUpTemPen.Color, 2), posx, yline, posx + xLength, yline);
                        posx = posx - descWrong2.Length + skip;
                        graphFrame.DrawString(descWrong2, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);

                        posx = posx - xLength * 2 - skip - yLenth - descWrong2.Length * 2 - length;
                        graphFrame.DrawLine(MarkDescTem, posx, yline, posx + xLength, yline);
                        posx = posx - descWrong2.Length + skip;
                        graphFrame.DrawString(descWrong3, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);
                    }
                    else if (CurveShowType == 2)
                    {
                        string descWrong1 = T._("故障") + Public.Sensor2Name;//"故障湿度";
                        int posx = (int)(GraphWidth * 0.95) - 5;
                        int skip = 3;
                        int yLenth = 40;
                        int xLength = 20;
                        int skipLeng = 10;
                        int yline = 10;
                        int yText = 3;
                        graphFrame.DrawString(string.Format("[{0}]", Public.Sensor2Unit), labelFont, FramePen.Brush, (float)(int)(GraphWidth * 0.05 + 10), 20, FrameDescFormat);

                        Pen wrongPenH = new Pen(ErrorHumPen.Color, 3f);
                        wrongPenH.DashStyle = DashStyle.Custom;
                        wrongPenH.DashPattern = new[] { 1f, 0.5f };

                        graphFrame.DrawLine(wrongPenH, posx - xLength - 12, yline, posx - 10, yline);
                        posx = posx - xLength - 2 - skipLeng - skip;
                        graphFrame.DrawString(descWrong1, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);

                        descWrong1 = Public.Sensor2Name + T._("下限");//"湿度下限";
                        posx = posx - yLenth - skipLeng - xLength;
                        graphFrame.DrawLine(new Pen(AlarmDownHumPen.Color, 2), posx - xLength - 12, yline, posx - 10, yline);
                        posx = posx - xLength - 2 - skipLeng - skip;
                        graphFrame.DrawString(descWrong1, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);
                        descWrong1 = Public.Sensor2Name + T._("上限");//"湿度上限";
                        posx = posx - yLenth - skipLeng - xLength;
                        graphFrame.DrawLine(new Pen(AlarmUpHumPen.Color, 2), posx - xLength - 12, yline, posx - 10, yline);
                        posx = posx - xLength - 2 - skipLeng - skip;
                        graphFrame.DrawString(descWrong1, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);
                        descWrong1 = Public.Sensor2Name + T._("曲线");//"湿度曲线";
                        posx = posx - yLenth - skipLeng - xLength;
                        graphFrame.DrawLine(MarkDescHum, posx - xLength - 12, yline, posx - 10, yline);
                        posx = posx - xLength - 2 - skipLeng - skip;
                        graphFrame.DrawString(descWrong1, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);
                    }
                    else if (CurveShowType == 3)
                    {
                        string descWrong1 = T._m("故障温度1", "Error(Te1)");//"故障温度1"
                        string descWrong2 = T._m("故障温度2", "Error(Te2)");;//"故障温度2";
                        int posx = (int)(GraphWidth * 0.95) - 5;
                        int skip = 3;
                        int yLenth = 40;
                        int xLength = 20;
                        int skipLeng = 10;
                        int yline = 10;
                        int yText = 3;
                        graphFrame.DrawString(string.Format("[{0}]", Public.Sensor1Unit), labelFont, FramePen.Brush, (float)(int)(GraphWidth * 0.05 - 5), 20, FrameDescFormat);

                        Pen wrongPenT = new Pen(ErrorTemPen.Color, 3f);
                        wrongPenT.DashStyle = DashStyle.Custom;
                        wrongPenT.DashPattern = new[] { 1f, 0.5f };
                        Pen wrongPenH = new Pen(ErrorHumPen.Color, 3f);
                        wrongPenH.DashStyle = DashStyle.Custom;
                        wrongPenH.DashPattern = new[] { 1f, 0.5f };

                        graphFrame.DrawLine(wrongPenT, posx - xLength - 12, yline, posx - 10, yline);
                        graphFrame.DrawLine(wrongPenH, posx - xLength - 12, yline + 20, posx - 10, yline + 20);
                        posx = posx - xLength - 2 - skipLeng - skip;
                        graphFrame.DrawString(descWrong1, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);
                        graphFrame.DrawString(descWrong2, posLabelFont, FramePen.Brush, posx, yText + 20, FrameDescFormat);

                        descWrong1 = T._m("温度1下限", "Below(Te1)");// "温度1下限";
                        descWrong2 = T._m("温度2下限", "Below(Te2)");// "温度2下限";
                        posx = posx - yLenth - skipLeng - xLength;

                        graphFrame.DrawLine(new Pen(AlarmDownTemPen.Color, 2), posx - xLength - 12, yline, posx - 10, yline);
                        graphFrame.DrawLine(new Pen(AlarmDownHumPen.Color, 2), posx - xLength - 12, yline + 20, posx - 10, yline + 20);
                        posx = posx - xLength - 2 - skipLeng - skip;
                        graphFrame.DrawString(descWrong1, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);
                        graphFrame.DrawString(descWrong2, posLabelFont, FramePen.Brush, posx, yText + 20, FrameDescFormat);

                        descWrong1 = T._m("温度1上限", "Over(Te1)");// "温度1上限";
                        descWrong2 = T._m("温度2上限", "Over(Te2)");// "温度2上限";
                        posx = posx - yLenth - skipLeng - xLength;
                        graphFrame.DrawLine(new Pen(AlarmUpTemPen.Color, 2), posx - xLength - 12, yline, posx - 10, yline);
                        graphFrame.DrawLine(new Pen(AlarmUpHumPen.Color, 2), posx - xLength - 12, yline + 20, posx - 10, yline + 20);
                        posx = posx - xLength - 2 - skipLeng - skip;
                        graphFrame.DrawString(descWrong1, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);
                        graphFrame.DrawString(descWrong2, posLabelFont, FramePen.Brush, posx, yText + 20, FrameDescFormat);
                        descWrong1 = Public.Sensor1Name;
                        descWrong2 = Public.Sensor2Name;
                        posx = posx - yLenth - skipLeng - xLength;
                        graphFrame.DrawLine(MarkDescTem, posx - xLength - 12, yline, posx - 10, yline);
                        graphFrame.DrawLine(MarkDescHum, posx - xLength - 12, yline + 20, posx - 10, yline + 20);
                        posx = posx - xLength - 2 - skipLeng - skip;
                        graphFrame.DrawString(descWrong1, posLabelFont, FramePen.Brush, posx, yText, FrameDescFormat);
                        graphFrame.DrawString(descWrong2, posLabelFont, FramePen.Brush, posx, yText + 20, FrameDescFormat);
                    }
                    #endregion
                }
                else
                {
                    // With several loggers only one name and unit caption is drawn: humidity for
                    // type 2, otherwise sensor 1.
                    if (CurveShowType == 2)
                        graphFrame.DrawString(Public.Sensor2Name + Public.Sensor2Unit,
                            FrameFont, FramePen.Brush,
                            (float)(int)(GraphWidth * 0.05) + 50, 3, FrameDescFormat);
                    else
                        graphFrame.DrawString(Public.Sensor1Name + Public.Sensor1Unit, FrameFont,
                            FramePen.Brush, (float)(int)(GraphWidth * 0.05) + 50, 3, FrameDescFormat);
                }
                pt = new Pen(Color.Black);

                #region 画Y轴
                if (CurveShowType == 0)
                {
                    float ns = yMinVT;
                    float xs = yMaxVT;
                    // Without an applicable limit the data range alone sets the axis.
                    float limitTminValue = TempLowerLimit.Count > 0 ? TempLowerLimit.Min() : yMinVT;
                    float limitTMaxValue = TempUpperLimit.Count > 0 ? TempUpperLimit.Max() : yMaxVT;
                    // The axis range is widened so every alarm limit falls inside it.
                    if (ns > limitTminValue)
                    {
                        ns = limitTminValue;
                    }
                    if (xs < limitTMaxValue)
                    {
                        xs = limitTMaxValue;
                    }
                    // The span is rounded up to a multiple of 11 whole-unit steps. Example: ns 0
                    // and xs 25 give ceil(25/11) = 3, so xs = 33.
                    xs = (float)(ns + Math.Ceiling((xs - ns) / (YAxisGridNumber - 1)) * (YAxisGridNumber - 1));
                    int y = 1;//Y轴倒数第六位
                    // Step per grid row, rounded to one decimal. Example: 33/11 gives 3.0.
                    float newTlimitValue = (float)Math.Round((xs - ns) / (YAxisGridNumber - 1), 1);
                    // Humidity uses its own step over 10 rows, from HumiLowerLimit to
                    // HumiUpperLimit, and is labelled on the right axis.
                    float newHlimitValue = (float)Math.Round((HumiUpperLimit - HumiLowerLimit) / (YAxisGridNumber - 2), 1);
                    // Pixel height of the bordered plot. Example: for height 500 it is 455 - 45 =
                    // 410.
                    int yWidth = Math.Abs((int)(GraphHeight * 0.1) - 5 - ((int)(GraphHeight * 0.9) + 5));
                    float atomicElementWidth = (float)yWidth / (float)YAxisGridNumber;//Y轴高度偏差像素=高度/Y轴总数
                    // Pixels per 0.1 unit. Example: 410/12 = 34.17 px per row, and with a step of
                    // 3 that gives 34.17/30 ≈ 1.14 px.
                    YAxisOneTenthTemp = atomicElementWidth / (newTlimitValue * 10);
                    YAxisOneTenthHumi = atomicElementWidth / (newHlimitValue * 10);
                    
                    // l steps up from the bottom border. The bottom and top border rows are
                    // skipped by the strict bounds check, and y counts only the rows drawn.
                    for (float l = 0; l < yWidth; l += atomicElementWidth)
                    {
                        int linePosY = (int)((int)(GraphHeight * 0.9) + 5 - l);
                        if (linePosY > (int)(GraphHeight * 0.1) - 5 && linePosY < (int)(GraphHeight * 0.9) + 5)
                        {
                            float posFloatT = ns + newTlimitValue * (y - 1);
                            float posFloatH = HumiLowerLimit + newHlimitValue * (y - 1);
                            // True when this row's value equals no temperature limit. Its label is
                            // then drawn, so it does not overlap the limit label drawn later.
                            bool IsLimitT = !TempUpperLimit.Contains(posFloatT)
                                &&
                                !TempLowerLimit.Contains(posFloatT);
                            bool IsLimitTup = !TempUpperLimit.Contains(posFloatT);
                            bool IsLimitTdown = !TempLowerLimit.Contains(posFloatT);
                            if (HumiAlarmExist)
                            {
                                // For type 0 the grid line is also dropped where a humidity limit
                                // coincides, because a limit line is drawn there.
                                IsLimitTup = IsLimitTup && HumiUpperLimit != posFloatH;
                                IsLimitTdown = IsLimitTdown && HumiLowerLimit != posFloatH;
                            }
                            // The first drawn row is the reference: its value and pixel anchor
                            // every value-to-pixel conversion in this class.
                            if (y == 1)
                            {
                                YStartNumberTemp = posFloatT;
                                YStartAxisTemp = linePosY;
                            }
                            if (IsLimitTup && IsLimitTdown)
                            {
                                // Odd rows get a darker 1 px dash and a label. Even rows get a
                                // lighter 0.5 px dash and no label.
                                if (y % 2 == 0)
                                {
                                    DottedLineAxis = new Pen(Color.FromArgb(255, 178, 178, 178), 0.5f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 5, 5 };
                                }
                                else
                                {
                                    DottedLineAxis = new Pen(Color.FromArgb(255, 102, 102, 102), 1f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 5, 5 };
                                }
                                graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), linePosY, (int)(GraphWidth * 0.95), linePosY);
                            }
                            if (IsLimitT && y % 2 != 0)
                            {
                                if (posFloatT >= 0)
                                    graphFrame.DrawString((posFloatT).ToString("0.0"), FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.05) - 12,
                                        linePosY - 8, FrameDescFormat);
                                else
                                {
                                    // A minus sign and the absolute value are written out
                                    // explicitly, so the sign format does not depend on culture.
                                    string tempValue = "-" + Math.Abs(posFloatT).ToString("0.0");
                                    graphFrame.DrawString((tempValue), FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.05) - 12,
                                        linePosY - 8, FrameDescFormat);
                                }
                            }
                            y++;
                        }
                    }
                    // Second pass over the same rows, for the humidity labels on the right axis.
                    y = 1;
                    for (float l = 0; l < yWidth; l += atomicElementWidth)
                    {
                        int linePosY = (int)((int)(GraphHeight * 0.9) + 5 - l);
                        if (linePosY > (int)(GraphHeight * 0.1) - 5 && linePosY < (int)(GraphHeight * 0.9) + 5)
                        {
                            float posFloatH = HumiLowerLimit + newHlimitValue * (y - 1);
                            bool IsLimitH = HumiAlarmExist && HumiUpperLimit == posFloatH;
                            bool IsLimitL = HumiAlarmExist && HumiLowerLimit == posFloatH;

                            if (y == 1)
                            {
                                YStartNumberHumi = posFloatH;
                                YStartAxisHumi = linePosY;
                            }

                            // Reads as flag && (IsLimitH | IsLimitL), because | binds tighter than
                            // &&. The humidity label is skipped where its limit label will be
                            // drawn.
                            if (flag && IsLimitH | IsLimitL)
                            {
                                y += 1;
                                continue;
                            }
                            if (y % 2 != 0)
                            {
                                if (posFloatH >= 0)
                                    graphFrame.DrawString(posFloatH.ToString("0.0"), FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.95) + 40,
                                        linePosY - 8, FrameDescFormat);
                                else
                                {
                                    string tempValue = "-" + Math.Abs(posFloatH).ToString("0.0");
                                    graphFrame.DrawString((tempValue), FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.95) + 40,
                                        linePosY - 8, FrameDescFormat);
                                }
                            }
                            y += 1;
                        }
                    }
                }
                else if (CurveShowType == 1)
                {
                    float ns = yMinVT;
                    float xs = yMaxVT;
                    float limitTminValue = TempLowerLimit.Count > 0 ? TempLowerLimit.Min() : yMinVT;
                    float limitTMaxValue = TempUpperLimit.Count > 0 ? TempUpperLimit.Max() : yMaxVT;
                    if (ns > limitTminValue)
                    {
                        ns = limitTminValue;
                    }
                    if (xs < limitTMaxValue)
                    {
                        xs = limitTMaxValue;
                    }
                    xs = (float)(ns + Math.Ceiling((xs - ns) / (YAxisGridNumber - 1)) * (YAxisGridNumber - 1));
                    int y = 1;//Y轴倒数第六位
                    float newTlimitValue = (float)Math.Round((xs - ns) / (YAxisGridNumber - 1), 1);
                    int yWidth = Math.Abs((int)(GraphHeight * 0.1) - 5 - ((int)(GraphHeight * 0.9) + 5));
                    float atomicElementWidth = (float)yWidth / (float)YAxisGridNumber;//Y轴高度偏差像素=高度/Y轴总数
                    YAxisOneTenthTemp = atomicElementWidth / (newTlimitValue * 10);
                    for (float l = 0; l < yWidth; l += atomicElementWidth)
                    {
                        int linePosY = (int)((int)(GraphHeight * 0.9) + 5 - l);
                        if (linePosY > (int)(GraphHeight * 0.1) - 5 && linePosY < (int)(GraphHeight * 0.9) + 5)
                        {
                            float posFloatT = ns + newTlimitValue * (y - 1);
                            bool IsLimitTup = TempUpperLimit.Contains(posFloatT);
                            bool IsLimitTdown = TempLowerLimit.Contains(posFloatT);
                            if (y == 1)
                            {
                                YStartNumberTemp = posFloatT;
                                YStartAxisTemp = linePosY;
                            }

                            // A single logger's grid row is skipped completely where a temperature
                            // limit falls exactly on it.
                            if (flag && IsLimitTup | IsLimitTdown)
                            {
                                y += 1;
                                continue;
                            }
                            if (y % 2 == 0)
                            {
                                DottedLineAxis = new Pen(Color.FromArgb(255, 178, 178, 178), 0.5f);
                                DottedLineAxis.DashStyle = DashStyle.Dash;
                                DottedLineAxis.DashPattern = new float[] { 5, 5 };
                            }
                            else
                            {
                                DottedLineAxis = new Pen(Color.FromArgb(255, 102, 102, 102), 1f);
                                DottedLineAxis.DashStyle = DashStyle.Dash;
                                DottedLineAxis.DashPattern = new float[] { 5, 5 };
                            }
                            graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), linePosY, (int)(GraphWidth * 0.95), linePosY);

                            if (y % 2 != 0)
                            {
                                if (posFloatT >= 0)
                                    graphFrame.DrawString((posFloatT).ToString("0.0"), FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.05) - 12,
                                        linePosY - 8, FrameDescFormat);
                                else
                                {
                                    string tempValue = "-" + Math.Abs(posFloatT).ToString("0.0");
                                    graphFrame.DrawString((tempValue), FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.05) - 12,
                                        linePosY - 8, FrameDescFormat);
                                }
                            }
                            y += 1;
                        }
                    }
                }
                else if (CurveShowType == 2)
                {
                    float ns = yMinVH;
                    float xs = yMaxVH;
                    if (ns > HumiLowerLimit)
                    {
                        ns = HumiLowerLimit;
                    }
                    if (xs < HumiUpperLimit)
                    {
                        xs = HumiUpperLimit;
                    }
                    xs = (float)(ns + Math.Ceiling((xs - ns) / (YAxisGridNumber - 1)) * (YAxisGridNumber - 1));
                    int y = 1;//Y轴倒数第六位
                    float newHlimitValue = (float)Math.Round((xs - ns) / (YAxisGridNumber - 1), 1);
                    int yWidth = Math.Abs((int)(GraphHeight * 0.1) - 5 - ((int)(GraphHeight * 0.9) + 5));
                    float atomicElementWidth = (float)yWidth / (float)YAxisGridNumber;//Y轴高度偏差像素=高度/Y轴总数
                    YAxisOneTenthHumi = atomicElementWidth / (newHlimitValue * 10);
                    for (float l = 0; l < yWidth; l += atomicElementWidth)
                    {
                        int linePosY = (int)((int)(GraphHeight * 0.9) + 5 - l);
                        if (linePosY > (int)(GraphHeight * 0.1) - 5 && linePosY < (int)(GraphHeight * 0.9) + 5)
                        {
                            float posFloatH = ns + newHlimitValue * (y - 1);
                            bool IsLimitH = HumiAlarmExist && HumiUpperLimit == posFloatH;
                            bool IsLimitL = HumiAlarmExist && HumiLowerLimit == posFloatH;
                            if (y == 1)
                            {
                                YStartNumberHumi = posFloatH;
                                YStartAxisHumi = linePosY;
                            }

                            if (flag && IsLimitH | IsLimitL)
                            {
                                y += 1;
                                continue;
                            }
                            if (y % 2 == 0)
                            {
                                DottedLineAxis = new Pen(Color.FromArgb(255, 178, 178, 178), 0.5f);
                                DottedLineAxis.DashStyle = DashStyle.Dash;
                                DottedLineAxis.DashPattern = new float[] { 5, 5 };
                            }
                            else
                            {
                                DottedLineAxis = new Pen(Color.FromArgb(255, 102, 102, 102), 1f);
                                DottedLineAxis.DashStyle = DashStyle.Dash;
                                DottedLineAxis.DashPattern = new float[] { 5, 5 };
                            }
                            graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), linePosY, (int)(GraphWidth * 0.95), linePosY);
                            if (y % 2 != 0)
                            {
                                if (posFloatH >= 0)
                                    graphFrame.DrawString(posFloatH.ToString("0.0"), FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.05) - 12,
                                            linePosY - 8, FrameDescFormat);
                                else
                                {
                                    string tempValue = "-" + Math.Abs(posFloatH).ToString("0.0");
                                    graphFrame.DrawString((tempValue), FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.05) - 12,
                                            linePosY - 8, FrameDescFormat);
                                }
                            }
                            y += 1;
                        }
                    }
                }
                else if (CurveShowType == 3)
                {
                    //找到最大值和最小值
                    float ns = yMinVT;
                    float xs = yMaxVT;
                    float limitTminValue = TempLowerLimit.Count > 0 ? TempLowerLimit.Min() : yMinVT;
                    float limitTMaxValue = TempUpperLimit.Count > 0 ? TempUpperLimit.Max() : yMaxVT;
                    // For type 3 the shared range covers both channels' data and every temperature
                    // and humidity limit.
                    ns = Math.Min(yMinVT, System.Math.Min(limitTminValue, HumiLowerLimit));
                    xs = Math.Max(yMaxVT, Math.Max(limitTMaxValue, HumiUpperLimit));
                    xs = (float)(ns + Math.Ceiling((xs - ns) / (YAxisGridNumber - 1)) * (YAxisGridNumber - 1));
                    int y = 1;//Y轴倒数第六位
                    float newlimitValue = (float)Math.Round((xs - ns) / (YAxisGridNumber - 1), 1);
                    int yWidth = Math.Abs((int)(GraphHeight * 0.1) - 5 - ((int)(GraphHeight * 0.9) + 5));
                    float atomicElementWidth = (float)yWidth / (float)YAxisGridNumber;//Y轴高度偏差像素=高度/Y轴总数
                    // Both channels use the same pixel scale because they share one axis.
                    YAxisOneTenthTemp = atomicElementWidth / (newlimitValue * 10);
                    YAxisOneTenthHumi = atomicElementWidth / (newlimitValue * 10);
                    for (float l = 0; l < yWidth; l += atomicElementWidth)
                    {
                        int linePosY = (int)((int)(GraphHeight * 0.9) + 5 - l);
                        if (linePosY > (int)(GraphHeight * 0.1) - 5 && linePosY < (int)(GraphHeight * 0.9) + 5)
                        {
                            float posFloat = ns + newlimitValue * (y - 1);
                            bool IsLimitT = !TempUpperLimit.Contains(posFloat)
                                && !TempLowerLimit.Contains(posFloat);
                            bool IsLimitH = !(HumiUpperLimit == posFloat);
                            bool IsLimitL = !(HumiLowerLimit == posFloat);
                            if (y == 1)
                            {
                                YStartNumberTemp = posFloat;
                                YStartNumberHumi = posFloat;
                                YStartAxisTemp = linePosY;
                                YStartAxisHumi = linePosY;
                            }

                            // IsLimitL appears twice. The condition means: the row is not on any
                            // temperature limit and not on either humidity limit.
                            if (IsLimitT && IsLimitL && IsLimitH && IsLimitL)
                            {
                                if (y % 2 == 0)
                                {
                                    DottedLineAxis = new Pen(Color.FromArgb(255, 178, 178, 178), 0.5f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 5, 5 };
                                }
                                else
                                {
                                    DottedLineAxis = new Pen(Color.FromArgb(255, 102, 102, 102), 1f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 5, 5 };
                                }
                                graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), linePosY,
                                                    (int)(GraphWidth * 0.95), linePosY);
                                if (y % 2 != 0)
                                {
                                    if (posFloat >= 0)
                                        graphFrame.DrawString((posFloat).ToString("0.0"), FrameFont,
                                            pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12,
                                            linePosY - 8, FrameDescFormat);
                                    else
                                    {
                                        string tempValue = "-" + Math.Abs(posFloat).ToString("0.0");
                                        graphFrame.DrawString((tempValue), FrameFont,
                                            pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12,
                                            linePosY - 8, FrameDescFormat);
                                    }
                                }
                            }
                            y += 1;
                        }
                    }
                }
                //温度报警上下限标记
                if (flag)
                {
                    TempUpperLimitY=new List<int>();
                    TempLowerLimitY=new List<int>();
                    if (CurveShowType == 0)//温度湿度
                    {
                        foreach (float v in TempUpperLimit)
                        {
                            DottedLineAxis = new Pen(AlarmUpTemPen.Color, 1.5f);

                            DottedLineAxis.DashStyle = DashStyle.Dash;
                            DottedLineAxis.DashPattern = new float[] { 4, 3 };
                            pt = AlarmUpTemPen;
                            // Value to pixel: baseline pixel minus tenths above the baseline value
                            // times pixels per tenth. Example: baseline 455 at 0.0 with 1.14 px
                            // per tenth puts 10.0 at 455 - 100*1.14 = 341.
                            int tempY = (int)(YStartAxisTemp - (v - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                            // Limits mapping to the border or outside it are neither drawn nor
                            // labelled.
                            if (tempY > (int)(GraphHeight * 0.1) - 5 && tempY < (int)(GraphHeight * 0.9) + 5)
                            {
                                // Pixel rows are remembered so a humidity limit on the same row
                                // does not draw a second line over them.
                                TempUpperLimitY.Add(tempY);
                                graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), tempY,
                                                             (int)(GraphWidth * 0.95), tempY);
                                if (v >= 0)
                                    graphFrame.DrawString((v).ToString("0.0"), FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.05) - 12, tempY - 8,
                                        FrameDescFormat);
                                else
                                {
                                    string tempValue = "-" + Math.Abs(v).ToString("0.0");
                                    graphFrame.DrawString((tempValue), FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.05) - 12, tempY - 8,
                                        FrameDescFormat);
                                }
                            }
                        }
                        foreach (float v in TempLowerLimit)
                        {
                            DottedLineAxis = new Pen(AlarmDownTemPen.Color, 1.5f);

                            DottedLineAxis.DashStyle = DashStyle.Dash;
                            DottedLineAxis.DashPattern = new float[] { 4, 3 };
                            pt = AlarmDownTemPen;
                            int tempY = (int)(YStartAxisTemp - (v - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                            if (tempY > (int)(GraphHeight * 0.1) - 5 && tempY < (int)(GraphHeight * 0.9) + 5)
                            {
                                TempLowerLimitY.Add(tempY);
                                graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), tempY,
                                                             (int)(GraphWidth * 0.95), tempY);
                                if (v >= 0)
                                    graphFrame.DrawString((v).ToString("0.0"), FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.05) - 12,
                                        tempY - 8, FrameDescFormat);
                                else
                                {
                                    string tempValue = "-" + Math.Abs(v).ToString("0.0");
                                    graphFrame.DrawString((tempValue), FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.05) - 12,
                                        tempY - 8, FrameDescFormat);
                                }
                            }
                        }
                        if (HumiAlarmExist)
                        {
                            //画湿度的上限
                            int tempUpY = (int)(YStartAxisHumi - (HumiUpperLimit - YStartNumberHumi) / 0.1f * YAxisOneTenthHumi);

                            if (tempUpY > (int)(GraphHeight * 0.1) - 5 && tempUpY < (int)(GraphHeight * 0.9) + 5)
                            {
                                pt = AlarmUpHumPen;

                                // Only the line is suppressed on a shared row. The humidity label
                                // is still drawn on the right axis.
                                if (!TempUpperLimitY.Contains(tempUpY))
                                {
                                    DottedLineAxis = new Pen(AlarmUpHumPen.Color, 1.5f);

                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 4, 3 };
                                    graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), tempUpY,
                                                        (int)(GraphWidth * 0.95), tempUpY);
                                }
                                if (HumiUpperLimit >= 0)
                                    graphFrame.DrawString(HumiUpperLimit.ToString("0.0"),
                                        FrameFont, pt.Brush,
                                        (float)(int)(GraphWidth * 0.95) + 40, tempUpY - 8,
                                        FrameDescFormat);
                                else
                                {
                                    string tempValue = "-" + Math.Abs(HumiUpperLimit).ToString("0.0");
                                    graphFrame.DrawString(tempValue, FrameFont, pt.Brush,
                                        (float)(int)(GraphWidth * 0.95) + 40, tempUpY - 8,
                                        FrameDescFormat);
                                }
                            }
                            //画湿度的下限
                            tempUpY = (int)(YStartAxisHumi - (HumiLowerLimit - YStartNumberHumi) / 0.1f * YAxisOneTenthHumi);

                            if (tempUpY > (int)(GraphHeight * 0.1) - 5 && tempUpY < (int)(GraphHeight * 0.9) + 5)
                            {
                                pt = AlarmDownHumPen;
                                if (!TempLowerLimitY.Contains(tempUpY))
                                {
                                    DottedLineAxis = new Pen(AlarmDownHumPen.Color, 1.5f);

                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 4, 3 };
                                    graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), tempUpY,
                                                              (int)(GraphWidth * 0.95), tempUpY);
                                }
                                if (HumiLowerLimit >= 0)
                                    graphFrame.DrawString(HumiLowerLimit.ToString("0.0"), FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.95) + 40, tempUpY - 8,
                                        FrameDescFormat);
                                else
                                {
                                    string tempValue = "-" + Math.Abs(HumiLowerLimit).ToString("0.0");
                                    graphFrame.DrawString(tempValue, FrameFont,
                                        pt.Brush,
                                        (float)(int)(GraphWidth * 0.95) + 40, tempUpY - 8,
                                        FrameDescFormat);
                                }
                            }
                        }
                    }
                    else//温度或者湿度
                    {
                        if (CurveShowType == 1)//温度
                        {
                            foreach (float v in TempUpperLimit)
                            {
                                DottedLineAxis = new Pen(AlarmUpTemPen.Color, 1.5f);

                                DottedLineAxis.DashStyle = DashStyle.Dash;
                                DottedLineAxis.DashPattern = new float[] { 4, 3 };
                                pt = AlarmUpTemPen;
                                int tempY = (int)(YStartAxisTemp - (v - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                                if (tempY > (int)(GraphHeight * 0.1) - 5 && tempY < (int)(GraphHeight * 0.9) + 5)
                                {
                                    graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), tempY,
                                                                 (int)(GraphWidth * 0.95), tempY);
                                    if (v >= 0)
                                        graphFrame.DrawString((v).ToString("0.0"), FrameFont,
                                            pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12, tempY - 8,
                                            FrameDescFormat);
                                    else
                                    {
                                        string tempValue = "-" + Math.Abs(v).ToString("0.0");
                                        graphFrame.DrawString((tempValue), FrameFont,
                                            pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12, tempY - 8,
                                            FrameDescFormat);
                                    }
                                }
                            }
                            foreach (float v in TempLowerLimit)
                            {
                                DottedLineAxis = new Pen(AlarmDownTemPen.Color, 1.5f);

                                DottedLineAxis.DashStyle = DashStyle.Dash;
                                DottedLineAxis.DashPattern = new float[] { 4, 3 };
                                pt = AlarmDownTemPen;
                                int tempY = (int)(YStartAxisTemp - (v - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                                if (tempY > (int)(GraphHeight * 0.1) - 5 && tempY < (int)(GraphHeight * 0.9) + 5)
                                {
                                    graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), tempY,
                                                                 (int)(GraphWidth * 0.95), tempY);
                                    if (v >= 0)
                                        graphFrame.DrawString((v).ToString("0.0"), FrameFont,
                                            pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12,
                                            tempY - 8, FrameDescFormat);
                                    else
                                    {
                                        string tempValue = "-" + Math.Abs(v).ToString("0.0");
                                        graphFrame.DrawString((tempValue), FrameFont,
                                            pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12,
                                            tempY - 8, FrameDescFormat);
                                    }
                                }
                            }
                        }
                        else if (CurveShowType == 2)
                        {
                            #region 温湿度还未分开
                            //画湿度的上限
                            if (HumiAlarmExist)
                            {
                                int tempUpY = (int)(YStartAxisHumi - (HumiUpperLimit - YStartNumberHumi) / 0.1f * YAxisOneTenthHumi);

                                if (tempUpY > (int)(GraphHeight * 0.1) - 5 && tempUpY < (int)(GraphHeight * 0.9) + 5)
                                {
                                    pt = AlarmUpHumPen;
                                    DottedLineAxis = new Pen(AlarmUpHumPen.Color, 1.5f);

                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 4, 3 };
                                    graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), tempUpY,
                                                         (int)(GraphWidth * 0.95), tempUpY);
                                    if (HumiUpperLimit >= 0)
                                        graphFrame.DrawString(HumiUpperLimit.ToString("0.0"),
                                            FrameFont, pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12,
                                            tempUpY - 8, FrameDescFormat);
                                    else
                                    {
                                        string tempValue = "-" + Math.Abs(HumiUpperLimit).ToString("0.0");
                                        graphFrame.DrawString(tempValue, FrameFont, pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12,
                                            tempUpY - 8, FrameDescFormat);
                                    }
                                }
                                //画湿度的下限
                                tempUpY = (int)(YStartAxisHumi - (HumiLowerLimit - YStartNumberHumi) / 0.1f * YAxisOneTenthHumi);

                                if (tempUpY > (int)(GraphHeight * 0.1) - 5 && tempUpY < (int)(GraphHeight * 0.9) + 5)
                                {
                                    pt = AlarmDownHumPen;
                                    DottedLineAxis = new Pen(AlarmDownHumPen.Color, 1.5f);
                                    DottedLineAxis.DashStyle = DashStyle.Dash;
                                    DottedLineAxis.DashPattern = new float[] { 4, 3 };
                                    graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), tempUpY,
                                                         (int)(GraphWidth * 0.95), tempUpY);
                                    if (HumiLowerLimit >= 0)
                                        graphFrame.DrawString(HumiLowerLimit.ToString("0.0"), FrameFont,
                                            pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12,
                                            tempUpY - 8, FrameDescFormat);
                                    else
                                    {
                                        string tempValue = "-" + Math.Abs(HumiLowerLimit).ToString("0.0");
                                        graphFrame.DrawString(tempValue, FrameFont,
                                            pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12,
                                            tempUpY - 8, FrameDescFormat);
                                    }
                                }
                            }
                            #endregion

                        }
                        else if (CurveShowType == 3)
                        {
                            // allLimit and allLimitLow are the TempUpperLimit and TempLowerLimit
                            // lists themselves, so the humidity limits added here stay in those
                            // lists.
                            List<float> allLimit = TempUpperLimit;
                            List<float> allLimitLow = TempLowerLimit;
                            allLimit.Add(HumiUpperLimit);
                            allLimitLow.Add(HumiLowerLimit);
                            foreach (float v in allLimit)
                            {
                                // A temperature limit equal in value to HumiUpperLimit is also
                                // coloured as humidity.
                                if (v == HumiUpperLimit)
                                {
                                    pt = AlarmUpHumPen;
                                }
                                else
                                {
                                    pt = AlarmUpTemPen;
                                }
                                // Upper limit lines always use the temperature-up colour. Only the
                                // label brush changes for humidity.
                                DottedLineAxis = new Pen(AlarmUpTemPen.Color, 1.5f);

                                DottedLineAxis.DashStyle = DashStyle.Dash;
                                DottedLineAxis.DashPattern = new float[] { 4, 3 };

                                int tempY = (int)(YStartAxisTemp - (v - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                                if (tempY > (int)(GraphHeight * 0.1) - 5 && tempY < (int)(GraphHeight * 0.9) + 5)
                                {
                                    graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), tempY,
                                                        (int)(GraphWidth * 0.95), tempY);
                                    if (v >= 0)
                                        graphFrame.DrawString((v).ToString("0.0"), FrameFont, pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12, tempY - 8,
                                            FrameDescFormat);
                                    else
                                    {
                                        string tempValue = "-" + Math.Abs(v).ToString("0.0");
                                        graphFrame.DrawString(tempValue, FrameFont, pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12, tempY - 8,
                                            FrameDescFormat);
                                    }
                                }
                            }
                            foreach (float v in allLimitLow)
                            {
                                if (v == HumiLowerLimit)
                                {
                                    pt = AlarmDownHumPen;
                                }
                                else
                                {
                                    pt = AlarmDownTemPen;
                                }
                                DottedLineAxis = new Pen(pt.Color, 1.5f);

                                DottedLineAxis.DashStyle = DashStyle.Dash;
                                DottedLineAxis.DashPattern = new float[] { 4, 3 };
                                int tempY = (int)(YStartAxisTemp - (v - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                                if (tempY > (int)(GraphHeight * 0.1) - 5 && tempY < (int)(GraphHeight * 0.9) + 5)
                                {
                                    graphFrame.DrawLine(DottedLineAxis, (int)(GraphWidth * 0.05), tempY,
                                                        (int)(GraphWidth * 0.95), tempY);
                                    if (v >= 0)
                                        graphFrame.DrawString((v).ToString("0.0"), FrameFont, pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12, tempY - 8,
                                            FrameDescFormat);
                                    else
                                    {
                                        string tempValue = "-" + Math.Abs(v).ToString("0.0");
                                        graphFrame.DrawString(tempValue, FrameFont, pt.Brush,
                                            (float)(int)(GraphWidth * 0.05) - 12, tempY - 8,
                                            FrameDescFormat);
                                    }
                                }
                            }
                        }
                    }

                }
                #endregion

                #region 画X轴

                // Half a label step in pixels, using integer division. Example: 900/20 = 45, with
                // 90 px per label.
                int xOneTenth = (int)(GraphWidth * 0.9) / (XAxisLabelNumber * 2);//坐标轴细分1/10个庫的单位
                int xGridWidth = (int)(GraphWidth * 0.9) / (XAxisLabelNumber);//坐标，每AxisNumberKind的宽带

                #region 竖线

                // 19 vertical lines at each half step. Even indexes are light and odd indexes are
                // dark, so the dark ones fall on label positions.
                for (int i = 0; i < XAxisLabelNumber * 2 - 1; i++)
                {

                    if (i % 2 == 0)
                    {
                        DottedLineAxis = new Pen(Color.FromArgb(255, 178, 178, 178), 0.5f);
                        DottedLineAxis.DashStyle = DashStyle.Dash;
                        DottedLineAxis.DashPattern = new float[] { 5, 5 };
                    }
                    else
                    {
                        DottedLineAxis = new Pen(Color.FromArgb(255, 102, 102, 102), 1f);
                        DottedLineAxis.DashStyle = DashStyle.Dash;
                        DottedLineAxis.DashPattern = new float[] { 5, 5 };
                    }
                    int linePointX = (int)(GraphWidth * 0.05) + xOneTenth * (i + 1);
                    graphFrame.DrawLine(DottedLineAxis, linePointX, (int)(GraphHeight * 0.1) - 5,
                                         linePointX, (int)(GraphHeight * 0.9) + 5);
                }
                #endregion

                if (XStyle == 0)//时间类型
                {
                    for (int i = 0; i < XAxisLabelNumber; i++)
                    {
                        // Labels step by XAxisLabelInterval seconds from the earliest time, and
                        // are drawn on two lines: date and time.
                        DateTime posTime = xAxisTimeEarliest.AddSeconds(XAxisLabelInterval * i);
                        int posX = (int)(GraphWidth * 0.05 - 30) + xGridWidth * i;
                        graphFrame.DrawString(posTime.ToString(Default.DateType), FrameFont,
                          FramePen.Brush, posX, (int)(GraphHeight * 0.91) + 10, new StringFormat(StringFormatFlags.DisplayFormatControl));
                        graphFrame.DrawString(posTime.ToString(Default.TimeType), FrameFont,
                          FramePen.Brush, posX, (int)(GraphHeight * 0.94) + 10, new StringFormat(StringFormatFlags.DisplayFormatControl));
                      
                    }

                    graphFrame.DrawString(T._("时间"), labelFont,
                                          FramePen.Brush, (int)(GraphWidth * 0.95) + 20,
                                          (int)(GraphHeight * 0.91) + 15, FrameDescFormat);
                }
                else if (XStyle == 1)//点数类型
                {
                    // Sample labels are offset by the first row's num, so they show the logger's
                    // own numbering rather than 0-based indexes.
                    int record = Convert.ToInt32(DataLoggerEntityList[0].RecordDT.Rows[0]["num"]);
                    // Visible id range: the centre ± half of XScaleValue units. Example: 90 units
                    // of 40 around centre 1800 gives 0..3600.
                    int leftId = Convert.ToInt32(xAxisCentreID - XScaleValue * xAxisOnePerCent / 2);
                    int rightId = Convert.ToInt32(xAxisCentreID + XScaleValue * xAxisOnePerCent / 2);
                    graphFrame.DrawString(T._("点数"), FrameFont,
                                          FramePen.Brush, (int)(GraphWidth * 0.95) + 40,
                                          (int)(GraphHeight * 0.9), FrameDescFormat);
                    int number = 0;//显示范围内的Id个数
                    int centreLablePostion = 0;//中间位置
                    // Counts the visible ids and finds the last index at or before the centre. The
                    // label stride is derived from these.
                    for (int i = 0; i < CalculatedMaxNumber; i++)
                    {
                        if (xAxisIDMin + i * xAxisIntervalMin >= leftId & xAxisIDMin + i * xAxisIntervalMin <= rightId)
                            number++;
                        if (xAxisIDMin + i * xAxisIntervalMin <= xAxisCentreID)
                            centreLablePostion = i;
                    }
                    int idMinWidth = 0;//上面的数据变小时，点Id最小间距
                    if (number > 10)//如果屏幕上显示的点数量大于10，显示的间距为右边最大显示点数量/10左边的点数量余数
                    {
                        // Roughly ten labels across the view. Example: 500 visible ids gives a
                        // stride of 50.
                        idMinWidth = (int)(number / 10);
                    }
                    else//屏幕上显示的点数量不大于10，显示最大间距为1
                    {
                        idMinWidth = 1;
                    }
                    int posXtmpFlag = 0;
                    // Starting at centre mod stride makes one label land on the centre id.
                    for (int i = centreLablePostion % idMinWidth; i < CalculatedMaxNumber; i = i + idMinWidth)
                    {
                        // Id to pixel: (half the division + (id - centre) / unitsize) * width /
                        // division. Example: width 1000, division 100, unit 10, id = centre + 100
                        // gives (50 + 10) * 10 = 600.
                        int posX = (int)((XWidthDivision / 2 + (xAxisIDMin + i * xAxisIntervalMin - xAxisCentreID) / xAxisOnePerCent)
                                         * (GraphWidth) / XWidthDivision);
                        if (posX >= Math.Truncate(GraphWidth * 0.05) & posX <= (int)(GraphWidth * 0.95)
                            && posX - posXtmpFlag > 60 | posXtmpFlag == 0)
                        {
                            posXtmpFlag = posX;
                            if (posX > (GraphWidth * 0.05) & posX < Math.Truncate(GraphWidth * 0.95))
                            {
                                graphFrame.DrawLine(Pens.Black, posX, (int)(GraphHeight * 0.9) + 5, posX,
                                                          (int)(GraphHeight * 0.905) + 5);
                                //依据随机的ID的点数决定标识的阶数
                                int leftStick = xAxisValue(Convert.ToInt32(xAxisIDMin + i * xAxisIntervalMin), posX);
                                graphFrame.DrawString(Convert.ToInt32((record + xAxisIDMin + i * xAxisIntervalMin)).ToString(), FrameFont,
                                                       FramePen.Brush, leftStick,
                                                       (int)(GraphHeight * 0.91) + 2, new StringFormat(StringFormatFlags.DisplayFormatControl));
                            }
                        }
                    }
                }
                #endregion


            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 核心方法绘制曲线图
        /// </summary>
        /// <param name="recordPar">记录仪参数</param>
        /// <param name="p_normalT">温度曲线</param>
        /// <param name="p_normalH">湿度曲线</param>
        /// <param name="p_alarmTUp">阶梯状线上限线</param>
        /// <param name="p_alarmTDown">阶梯状线下限线</param>
        /// <param name="p_alarmHUp">上限区的湿度曲线</param>
        /// <param name="p_alarmHDown">下限区的湿度曲线</param>
        /// <param name="p_wrong">超量程的曲线</param>
        /// <param name="xStyle">X轴显示样式：时间/点数</param>
        public void DrawCurve(Parameters recordPar, Pen p_normalT, Pen p_normalH, Pen p_alarmTUp, Pen p_alarmTDown,
            Pen p_alarmHUp, Pen p_alarmHDown, Pen p_wrong, int xStyle)

        {
            #region 参数

            Point point1 = new Point();
            Point point2 = new Point();
            Point point3 = new Point();
            Point point4 = new Point();
            // Marks before the available ones are counted first, so the visible marks continue
            // that numbering.
            markNumber = recordPar.MarkRecord.Count - recordPar.MarkCountAvailable;
            DataTable dataTemp = recordPar.RecordDT;
            // Fault stretches are tracked per channel: the start point, the latest faulty point,
            // and a count of faulty samples since the last good one.
            Point wrongStartPointT = new Point(0, 0);//数据起始位置
            Point wrongStopPointT = new Point(0, 0);
            Point wrongStartPointH = new Point(0, 0);//数据起始位置
            Point wrongStopPointH = new Point(0, 0);
            int wrongTCount = 0;
            int wrongHCount = 0;

            #endregion

            #region 首个Logger数据点
            try
            {
                // Row 0 sets the starting point for each channel. If it is faulty or paused, a
                // fault stretch starts there.
                if (CurveShowType == 0)
                {
                    #region 温度，湿度
                    point1 = firstLoggerValueToPoint(
                        UpRangeTem,
                        DownRangeTem,
                        dataTemp,
                        "Value1", yAxisCentralT,
                        yAxisPracticalScaleT
                        );
                    if (Convert.ToSingle(dataTemp.Rows[0]["Value1"]) >= UpRangeTem |
                           Convert.ToSingle(dataTemp.Rows[0]["Value1"]) <= DownRangeTem |
                           (bool)dataTemp.Rows[0]["Pause"])
                    {
                        wrongStartPointT = point1;
                        wrongTCount++;
                    }
                    point3 = firstLoggerValueToPoint(UpRangeHum,
                        DownRangeHum, dataTemp, "Value2",
                        yAxisCentralH, yAxisPracticalScaleH
                        );
                    if (Convert.ToSingle(dataTemp.Rows[0]["Value2"]) >= UpRangeHum |
                           Convert.ToSingle(dataTemp.Rows[0]["Value2"]) <= DownRangeHum |
                           (bool)dataTemp.Rows[0]["Pause"])
                    {
                        wrongStartPointH = point3;
                        wrongHCount++;
                    }
                    #endregion
                }
                else if (CurveShowType == 1)
                {
                    #region 温度
                    point1 = firstLoggerValueToPoint(
                        UpRangeTem,
                        DownRangeTem,
                        dataTemp,
                        "Value1", yAxisCentralT,
                        yAxisPracticalScaleT
                        );
                    if (Convert.ToSingle(dataTemp.Rows[0]["Value1"]) >= UpRangeTem |
                           Convert.ToSingle(dataTemp.Rows[0]["Value1"]) <= DownRangeTem |
                           (bool)dataTemp.Rows[0]["Pause"])
                    {
                        wrongStartPointT = point1;
                        wrongTCount++;
                    }
                    #endregion
                }
                else if (CurveShowType == 2)
                {
                    #region 湿度
                    if (recordPar.Sensor2AlarmAviable)
                    {
                        point3 = firstLoggerValueToPoint(UpRangeHum,
                            DownRangeHum, dataTemp, "Value2",
                            yAxisCentralH, yAxisPracticalScaleH
                            );
                        if (Convert.ToSingle(dataTemp.Rows[0]["Value2"]) >= UpRangeHum |
                               Convert.ToSingle(dataTemp.Rows[0]["Value2"]) <= DownRangeHum |
                               (bool)dataTemp.Rows[0]["Pause"])
                        {
                            wrongStartPointH = point3;
                            wrongHCount++;
                        }
                    }
                    #endregion
                }
                else if (CurveShowType == 3)
                {
                    #region 温度，湿度
                    point1 = firstLoggerValueToPoint(
                        UpRangeTem,
                        DownRangeTem,
                        dataTemp,
                        "Value1", yAxisCentralT,
                        yAxisPracticalScaleT
                        );
                    // For type 3 the first temperature sample uses strict comparisons. A value
                    // exactly at a range bound is not counted as a fault start here.
                    if (Convert.ToSingle(dataTemp.Rows[0]["Value1"]) > UpRangeTem |
                           Convert.ToSingle(dataTemp.Rows[0]["Value1"]) < DownRangeTem |
                           (bool)dataTemp.Rows[0]["Pause"])
                    {
                        wrongStartPointT = point1;
                        wrongTCount++;
                    }
                    // For type 3 the second channel is placed on the shared temperature scale.
                    point3 = firstLoggerValueToPoint(UpRangeHum,
                        DownRangeHum, dataTemp, "Value2",
                        yAxisCentralT, yAxisPracticalScaleT
                        );
                    if (Convert.ToSingle(dataTemp.Rows[0]["Value2"]) >= UpRangeHum |
                           Convert.ToSingle(dataTemp.Rows[0]["Value2"])
                           <= DownRangeHum |
                           (bool)dataTemp.Rows[0]["Pause"])
                    {
                        wrongStartPointH = point3;
                        wrongHCount++;
                    }
                    #endregion
                }
            }
            catch (Exception)
            {
                // If row 0 cannot be read, both channels start at the bottom-left of the plot.
                point1.X = (int)(bmpCurve.Width * 0.05);
                point1.Y = (int)(0.9 * bmpCurve.Height);
                point3.X = point1.X;
                point3.Y = point1.Y;
            }
            #endregion

            FirstPoint = new Point();//曲线的首个点
            Point TpointTemp = point1;
            Point PointTemp = point3;

            // Pixels per sample. Example: 900/10 = 90 per label, and 420 s / 60 s = 7 samples per
            // label, giving 12.86 px.
            float width = (int)(GraphWidth * 0.9) / XAxisLabelNumber / (float)(XAxisLabelInterval / xAxisIntervalMin) * recordPar.IntervalValue / xAxisIntervalMin;
            //对于Id类型为对象，时间类型如果取几个点加起来等于该line上width*((int)line.XLabelspoan/line.xAxisInterval)
            for (int i = 1; i <= dataTemp.Rows.Count - 1; i++)
            {
                #region 画线
                if (xStyle == 0)
                {
                    #region 时间类型
                    // X comes from the row index, not the row's timestamp. Rows are placed as if
                    // evenly spaced at the logger's own interval from the first point.
                    point2.X = (int)(FirstPointX + width * i);
                    #endregion
                }
                else
                {
                    #region Id类型
                    point2.X = (int)((XWidthDivision / 2 + ((int)dataTemp.Rows[i]["Id"] - xAxisCentreID) / xAxisOnePerCent)
                                         * (bmpCurve.Width) / XWidthDivision);
                    #endregion
                }

                point4.X = point2.X;
                try
                {
                    // Faulty or paused samples keep the previous Y, so a fault stretch is drawn
                    // flat.
                    point2.Y = loggerValueToPointY(UpRangeTem, DownRangeTem, dataTemp, i,
                        "Value1", TpointTemp, yAxisCentralT,
                        yAxisPracticalScaleT);
                    if (this.CurveShowType == 0)
                    {
                        // A DBNull second value leaves point4.Y unchanged from the previous row.
                        if (dataTemp.Rows[i]["Value2"].GetType() != typeof(System.DBNull))
                        {
                            point4.Y = loggerValueToPointY(UpRangeHum, DownRangeHum, dataTemp, i,
                                    "Value2", PointTemp, yAxisCentralH,
                                    yAxisPracticalScaleH);

                        }
                    }
                    else if (this.CurveShowType == 1)
                    {
                        point4.Y = point2.Y;
                    }
                    else if (this.CurveShowType == 2)
                    {
                        if (dataTemp.Rows[i]["Value2"].GetType() != typeof(System.DBNull))
                        {
                            point4.Y = loggerValueToPointY(UpRangeHum, DownRangeHum, dataTemp, i,
                                    "Value2", PointTemp, yAxisCentralH,
                                    yAxisPracticalScaleH);

                        }
                    }
                    else if (this.CurveShowType == 3)
                    {
                        if (dataTemp.Rows[i]["Value2"].GetType() != typeof(System.DBNull))
                        {
                            point4.Y = loggerValueToPointY(UpRangeTem, DownRangeTem, dataTemp, i,
                                    "Value2", TpointTemp, yAxisCentralT,
                                    yAxisPracticalScaleT);

                        }
                    }
                    else
                    {
                        point4.Y = point2.Y;
                    }
                    // The last computed points carry forward and become the fallback Y for the
                    // next row.
                    TpointTemp = point2;
                    PointTemp = point4;
                    if (i == 0)
                    {
                        FirstPoint = point1;
                    }

                    if (CurveShowType == 0 || CurveShowType == 3)
                    {
                        // Only limit slot 0 is used to colour the alarm state of the curve.
                        drawPointToPoint(recordPar, i, "Value1", UpRangeTem,
                             DownRangeTem,
                            recordPar.UpperLimitTempValue[0],
                            recordPar.LowerLimitTempValue[0],
                            ref point1, ref point2,
                            ref wrongStartPointT, ref wrongStopPointT, ref wrongTCount, p_normalT, p_alarmTUp,
                            p_alarmTDown, p_wrong);
                        drawPointToPoint(recordPar, i, "Value2", UpRangeHum,
                            DownRangeHum,
                            recordPar.UpperLimitHumiValue[0],
                            recordPar.LowerLimitHumiValue[0],
                            ref point3, ref point4,
                            ref wrongStartPointH, ref wrongStopPointH, ref wrongHCount, p_normalH, p_alarmHUp,
                            p_alarmHDown, p_wrong);

                    }
                    else if (CurveShowType == 1)
                    {
                        drawPointToPoint(recordPar, i, "Value1", UpRangeTem,
                             DownRangeTem,
                            recordPar.UpperLimitTempValue[0],
                            recordPar.LowerLimitTempValue[0],
                            ref point1, ref point2,
                            ref wrongStartPointT, ref wrongStopPointT, ref wrongTCount, p_normalT, p_alarmTUp,
                            p_alarmTDown, p_wrong);
                    }
                    else if (CurveShowType == 2)
                    {
                        if (recordPar.Sensor2AlarmAviable)
                        {
                            drawPointToPoint(recordPar, i, "Value2", UpRangeHum,
                           DownRangeHum,
                           recordPar.UpperLimitHumiValue[0],
                           recordPar.LowerLimitHumiValue[0],
                           ref point3, ref point4,
                           ref wrongStartPointH, ref wrongStopPointH, ref wrongHCount, p_normalH, p_alarmHUp,
                           p_alarmHDown, p_wrong);
                        }
                    }
                    //标记记录
                    if (this.DataLoggerEntityList.Count == 1)//单条曲线的标记显示
                    {
                        // MarkDisable is set to true in Init, so marks are shown for a single
                        // logger.
                        if (this.MarkDisable | this.Export == true)
                        {
                            // The string check lets empty Mark cells through without a cast
                            // exception.
                            if (!string.IsNullOrEmpty(dataTemp.Rows[i]["Mark"].ToString()) &&
                            (bool)dataTemp.Rows[i]["Mark"])
                            {
                                DateTime posime = recordPar.LastRecordTimeValue;
                                DateTime.TryParse(dataTemp.Rows[i]["Time"].ToString(), out posime);
                                // Marks time-stamped after the logger's last record time are
                                // neither counted nor drawn. If the time cannot be parsed, the
                                // last record time is used instead.
                                if (posime <= recordPar.LastRecordTimeValue)
                                {
                                    //如果存在某一个不可用，则不再显示该不可用前的数据（数据不真实），
                                    markNumber += 1;
                                    if (point2.X <= GraphWidth * 0.95
                                        && point2.X >= GraphWidth * 0.05)//标记超过一半不显示
                                    {
                                        //显示Mark序号
                                        graphFrame.DrawString(markNumber.ToString(), new Font("Arial", 10, FontStyle.Bold),
                                                               MarkDescPen.Brush, (int)(GraphWidth * 0.9 / 10 * markNumber), 15,
                                                              new StringFormat(StringFormatFlags.DirectionRightToLeft));
                                        //画标记线
                                        graphCurve.DrawLine(MarkPen, point2.X, (int)(GraphHeight * 0.1) - 5, point2.X,
                                                         (int)(GraphHeight * 0.9) + 5);
                                        graphFrame.DrawLine(MarkPen, (int)(GraphWidth * 0.9 / 10 * markNumber) - 5, 30, point2.X,
                                                         (int)(GraphHeight * 0.1) - 5);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                #endregion

                #region 连接前后点和错误的标记

                // The current point becomes the start of the next segment, including points held
                // flat during a fault.
                point1.X = point2.X;
                point1.Y = point2.Y;
                point3.X = point4.X;
                point3.Y = point4.Y;
                #endregion

            }


        }

        /// <summary>
        /// 获取第一个记录点的点值（包括不可测和异常点搜索）
        /// </summary>
        /// <param name="limitUp">温湿度上限</param>
        /// <param name="limitDown">温湿度下限</param>
        /// <param name="DT">DataTable类型数据</param>
        /// <param name="columnsName"></param>
        /// <param name="middle_Y">Y轴的中间值</param>
        /// <param name="y_Interval">Y轴</param>
        /// <returns></returns>
        private Point firstLoggerValueToPoint(float limitUp, float limitDown, DataTable DT, string columnsName,
            float middle_Y, float y_Interval)
        {
            // Returns the pixel point for row 0. In time mode it also sets FirstPointX, which
            // DrawCurve uses as the X origin of every later row.
            try
            {
                #region 变量
                Point pont = new Point();
                #endregion

                if (XAxisStyle == 0)//时间类型
                {
                    #region 时间类型
                    DateTime posTime = Convert.ToDateTime(DT.Rows[0]["Time"].ToString());
                    //用绘制界面自身的时间间隔
                    //X轴坐像素=曲线宽度(89%)*(以记录仪时间间隔为单位/最小的时间间隔，为了保证数据正确显示，曲线以记录仪自身的时间间隔为单位)
                    float width = (int)(GraphWidth * 0.9) / XAxisLabelNumber / (float)(XAxisLabelInterval / xAxisIntervalMin);
                    // The offset of this logger's first sample from the earliest time, in minimum
                    // intervals. Example: starting 300 s later with a 60 s interval puts it 5
                    // steps right.
                    int beginX = Convert.ToInt32(posTime.Subtract(xAxisTimeEarliest).TotalSeconds / (double)xAxisIntervalMin);
                    FirstPointX = (int)((int)(GraphWidth * 0.05) + width * beginX);//以记录仪为时间间隔来计算起始点
                    pont.X = FirstPointX;//获取到了第一个坐标点的X值
                    #endregion
                }
                else//Id类型
                {
                    #region Id类型
                    pont.X = (int)((XWidthDivision / 2 + ((int)DT.Rows[0]["Id"] - xAxisCentreID) / xAxisOnePerCent)
                                         * (bmpCurve.Width) / XWidthDivision);
                    #endregion
                }
                if (Convert.ToSingle(DT.Rows[0][columnsName]) >= limitUp |
                    Convert.ToSingle(DT.Rows[0][columnsName]) <= limitDown |
                    (bool)DT.Rows[0]["Pause"])
                {
                    #region 考虑异常点或不可用点
                    int posId = 0;
                    float pointValue = 0;
                    // Searches for the first valid, unpaused row. If none exists, posId stays 0
                    // and the centre value is used.
                    for (int i = 0; i < DT.Rows.Count; i++)
                    {
                        if (Convert.ToSingle(DT.Rows[i][columnsName]) < limitUp &
                            Convert.ToSingle(DT.Rows[i][columnsName]) > limitDown &
                            !(bool)DT.Rows[i]["Pause"])
                        {
                            posId = i;
                            break;
                        }
                    }
                    if (Convert.ToSingle(DT.Rows[posId][columnsName]) >= limitUp |
                        Convert.ToSingle(DT.Rows[posId][columnsName]) <= limitDown |
                        (bool)DT.Rows[posId]["Pause"])
                    {
                        pointValue = (middle_Y);
                    }
                    else
                    {
                        pointValue = (float)DT.Rows[posId][columnsName];
                    }
                    // This branch uses the same grid mapping as the else branch.
                    pont.Y = columnsName == "Value1"
                        ? (int)(YStartAxisTemp - (pointValue - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp)
                        : (int)(YStartAxisHumi - (pointValue - YStartNumberHumi) / 0.1f * YAxisOneTenthHumi);
                    #endregion
                }
                else
                {
                    #region 不考虑异常点或不可用点
                    if (columnsName == "Value1")
                    {
                        // Direct cast to float: the Value columns must hold float, not double or
                        // decimal, or the catch returns (0,0).
                        pont.Y = (int)(YStartAxisTemp - ((float)DT.Rows[0][columnsName] - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                    }
                    else if (columnsName == "Value2")
                    {
                        pont.Y = (int)(YStartAxisHumi - ((float)DT.Rows[0][columnsName] - YStartNumberHumi) / 0.1f * YAxisOneTenthHumi);
                    }
                    #endregion
                }
                return pont;
            }
            catch (Exception)
            {
                return new Point();
            }
        }
        /// <summary>
        /// 获取记录仪之后的数据点
        /// </summary>
        /// <param name="limitUp">温湿度上限</param>
        /// <param name="limitDown">温湿度下限</param>
        /// <param name="DT">DataTable类型数据</param>
        /// <param name="rowNumber">该数据的行，第几个数据</param>
        /// <param name="columnsName"></param>
        /// <param name="previousPoint">前一个点</param>
        /// <param name="middle_Y">Y轴中间值</param>
        /// <param name="y_Interval">Y轴间隔</param>
        /// <returns></returns>
        private int loggerValueToPointY(float limitUp, float limitDown, DataTable DT, int rowNumber, string columnsName,
            Point previousPoint, float middle_Y, float y_Interval)
        {
            // Any faulty, paused or unreadable row returns the previous Y, so the line stays
            // level.
            int Y = previousPoint.Y;
            try
            {
                if (Convert.ToSingle(DT.Rows[rowNumber][columnsName]) >= limitUp |
                    Convert.ToSingle(DT.Rows[rowNumber][columnsName]) <= limitDown |
                    (bool)DT.Rows[rowNumber]["Pause"])
                {
                    #region 异常数据
                    Y = previousPoint.Y;
                    #endregion
                }
                else
                {
                    #region 正确数据

                    if (columnsName == "Value1")
                    {
                        Y= (int)(YStartAxisTemp - ((float)DT.Rows[rowNumber][columnsName] - YStartNumberTemp) / 0.1f * YAxisOneTenthTemp);
                    }
                    else if (columnsName == "Value2")
                    {
                        Y = (int)(YStartAxisHumi - ((float)DT.Rows[rowNumber][columnsName] - YStartNumberHumi) / 0.1f * YAxisOneTenthHumi);
                    }
                    #endregion
                }
                return Y;
            }
            catch (Exception)
            {
                return previousPoint.Y;
            }
        }

        /// <summary>
        /// 画点到点，前面是LoggerValueToPointY类的返回值
        /// </summary>
        /// <param name="par">当前记录仪参数</param>
        /// <param name="rowNumber">当前数据ID</param>
        /// <param name="columnName">数据温度还是湿度</param>
        /// <param name="Max">当前温湿上限</param>
        /// <param name="Min">当前温湿下限</param>
        /// <param name="upLimit">报警曲线上限</param>
        /// <param name="downLimit">	报警曲线上限</param>
        /// <param name="Point1">当前点击节点1</param>
        /// <param name="Point2">当前点节点2</param>
        /// <param name="errorStart">故障起始节点1</param>
        /// <param name="errorStop">故障起始节点2</param>
        /// <param name="erroeCount">故障</param>
        /// <param name="penNormal">正常区域曲线</param>
        /// <param name="penUp">报警区域曲线</param>
        /// <param name="penDown">报警区域曲线</param>
        /// <param name="penError">故障曲线</param>
        private void drawPointToPoint(Parameters par, int rowNumber, string columnName, float Max, float Min, float upLimit, float downLimit,
            ref Point Point1, ref Point Point2, ref Point errorStart, ref Point errorStop, ref int erroeCount,
            Pen penNormal, Pen penUp, Pen penDown, Pen penError)
        {
            // Draws one segment. Faulty or paused rows extend the open fault stretch. The first
            // good row after a fault closes the stretch with penError and then draws its own
            // segment.
            try
            {
                int n;

                // Max and Min are the value range bounds. Values at or beyond them count as
                // faults, as do paused rows.
                if ((float)par.RecordDT.Rows[rowNumber][columnName] >= Max |
                    (float)par.RecordDT.Rows[rowNumber][columnName] <= Min |
                    (bool)par.RecordDT.Rows[rowNumber]["Pause"])
                {
                    // The faulty point is held at the previous height and becomes the new end of
                    // the fault stretch.
                    Point2.Y = Point1.Y;
                    errorStop = Point2;
                    erroeCount++;
                    //末个温度值为错误数据时，最后一点没画线
                    if (rowNumber == par.RecordDT.Rows.Count - 1)
                    {
                        erroeCount = 0;
                        graphCurve.DrawLine(penError, errorStart, errorStop);
                    }
                }
                else
                {
                    if (erroeCount > 0)//变错误前的最后一个错误数据到变成正常数据之间的曲线
                    {
                        erroeCount = 0;
                        graphCurve.DrawLine(penError, errorStart, errorStop);
                        // After a fault closes, the next fault starts from this good point.
                        errorStart = Point2;
                        errorStop = Point2;
                    }
                    else
                    {
                        errorStart = Point2;
                    }

                    // AlarmModeTempValue 0 draws every good segment in the normal colour, for
                    // humidity as well.
                    if (par.AlarmModeTempValue == 0)
                    {
                        graphCurve.DrawLine(penNormal, Point1, Point2);
                    }
                    else if ((float)par.RecordDT.Rows[rowNumber][columnName] > upLimit)
                    {
                        //超过20万个点的长按会异常
                        if (par.RecordDT.Rows.Count == 100000)
                        {
                            if (TryGetOrdinateOnVectorByAbscissa(FirstPoint, Point2, Point1.X, out n))
                            {
                                graphCurve.DrawLine(penUp, Point1, Point2);
                            }
                        }
                        else
                        {
                            graphCurve.DrawLine(penUp, Point1, Point2);
                        }
                    }
                    else if ((float)par.RecordDT.Rows[rowNumber][columnName] < downLimit)
                    {
                        graphCurve.DrawLine(penDown, Point1, Point2);
                    }
                    else
                    {
                        graphCurve.DrawLine(penNormal, Point1, Point2);
                    }
                }

                //画开关机指示点
                if (columnName == "Value1" && par.RecordDT.Columns.Contains("Illumination")
                    && par.RecordDT.Rows[rowNumber]["Illumination"].Equals("1"))
                {
                    drawCircular(graphCurve, Point1.X - 1, Point1.Y - 1, Color.Red, 3, 3);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 绘制开关机小圆点
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="axisX"></param>
        /// <param name="axisY"></param>
        ///<param name="color"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        private void drawCircular(Graphics graphics, int axisX, int axisY, Color color, int width, int height)
        {
            try
            {
                // Outline and fill in the same colour. An error is shown in a message box rather
                // than thrown.
                SolidBrush s = new SolidBrush(color);
                graphics.DrawEllipse(new Pen(color, 1), axisX, axisY,
                    width, height);
                graphics.FillEllipse(s, axisX, axisY,
                    width, height);
            }
            catch (Exception ex)
            {
                Message.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 绘制横坐标阶数值的依据
        /// </summary>
        /// <param name="ID">取样ID</param>
        /// <param name="oldAxis">TMPleftStick</param>
        private int xAxisValue(int ID, int oldAxis)
        {
            try
            {
                int graphValue;
                // The left shift grows with the digit count of the id, so wider numbers stay
                // roughly centred on the tick.
                if (ID >= 10000)
                {
                    graphValue = oldAxis - 17;
                }
                else if (ID >= 1000)
                {
                    graphValue = oldAxis - 12;
                }
                else if (ID >= 100)
                {
                    graphValue = oldAxis - 7;
                }
                else if (ID >= 10)
                {
                    graphValue = oldAxis - 5;
                }
                else
                {
                    graphValue = oldAxis - 5;
                }
                return graphValue;
            }
            catch (Exception)
            {
                return oldAxis;
            }
        }

        /// <summary>
        /// 当报警报警超过一定范围时，提示上限比较大
        /// </summary>
        /// <param name="LanroVelar"></param>
        /// <param name="alarmUp"></param>
        /// <param name="alarmDown"></param>
        /// <param name="middle_Y"></param>
        /// <param name="y_Interval"></param>
        /// <param name="pen_Up"></param>
        /// <param name="pen_Down"></param>
        /// <param name="kedu"></param>
        private void drawLmitLine(Parameters LanroVelar, float[] alarmUp, float[] alarmDown, float middle_Y, float y_Interval, Pen pen_Up, Pen pen_Down, float kedu)
        {
            try
            {
                /*
                   * 温湿度上下限
                   */
                for (int tt = 0; tt < alarmUp.Length; tt++)
                {
                    if (LanroVelar.UpperLimitTempDSC[tt] != Default.NotApplicable & alarmUp[tt] != ErrorValue)
                    {
                        if (alarmUp[tt] >
                            (float)(middle_Y - 40.0 * y_Interval) & alarmUp[tt] < middle_Y + 40.0 * y_Interval)
                        {
                            // Example: middle 25, unit 0.125, limit 27 gives 50 - 16 = 34% of the
                            // height.
                            int getyByte = (int)((50 + (middle_Y - alarmUp[tt]) / y_Interval) * bmpFrame.Height / 100);
                            graphFrame.DrawLine(pen_Up, (int)(GraphWidth * 0.05), getyByte,
                                (int)(GraphWidth * 0.95), getyByte);
                            if (alarmUp[tt] >= 0)
                                graphFrame.DrawString(alarmUp[tt].ToString("0.0"), FrameFont, pen_Up.Brush,
                                    (float)(int)(GraphWidth * 0.05) - 12, getyByte - 5, FrameDescFormat);
                            else
                            {
                                string tempValue = "-" + Math.Abs(alarmUp[tt]).ToString("0.0");
                                graphFrame.DrawString((tempValue), FrameFont,
                                                       pen_Up.Brush,
                                    (float)(int)(GraphWidth * 0.05) - 12,
                                    getyByte - 5, FrameDescFormat);
                            }
                        }
                    }
                }

                // The last element of alarmDown is not read by this loop.
                for (int tt = 0; tt < alarmDown.Length - 1; tt++)
                {
                    if (LanroVelar.LowerLimitTempDSC[tt] !=
                        Default.NotApplicable & alarmDown[tt] != ErrorValue)
                    {
                        if (alarmDown[tt] >
                            (float)(middle_Y - 40.0 * y_Interval) &
                            alarmDown[tt] < middle_Y + 40.0 * y_Interval)
                        {
                            int getyByte =
                                (int)
                                ((50 + (middle_Y - alarmDown[tt]) / y_Interval) *
                                 bmpFrame.Height / 100);
                            graphFrame.DrawLine(pen_Down, (int)(GraphWidth * 0.05), getyByte,
                                                 (int)(GraphWidth * 0.95), getyByte);
                            if (alarmDown[tt] >= 0)
                                graphFrame.DrawString(alarmDown[tt].ToString("0.0"), FrameFont, pen_Down.Brush,
                                    (float)(int)(GraphWidth * 0.05) - 12, getyByte - 5, FrameDescFormat);
                            else
                            {
                                string tempValue = "-" + Math.Abs(alarmDown[tt]).ToString("0.0");
                                graphFrame.DrawString(tempValue, FrameFont, pen_Down.Brush,
                                    (float)(int)(GraphWidth * 0.05) - 12,
                                                            getyByte - 5, FrameDescFormat);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 显示曲线的颜色匹配
        /// </summary>
        /// <param name="curveColor"></param>
        /// <param name="curStr"></param>
        /// <param name="lbTxt"></param>
        private void displayCurveColor(Color curveColor, string curStr, LableAndText lbTxt)
        {
            // Changes the shared legend entry object directly.
            lbTxt.CurveColour = curveColor;
            lbTxt.CurveText = curStr;
            lbTxt.Visible = true;
        }

        /// <summary>
        /// Integer division makes m 0 inside the span and 1 only at the end point. The result is
        /// therefore start.Y or end.Y, not an interpolated value. Example: start X 0, end X 10,
        /// abscissa 5 gives m = 0, so the result is start.Y.
        /// </summary>
        private bool TryGetOrdinateOnVectorByAbscissa(Point start, Point end, int abscissa, out int ordinate)
        {
            ordinate = 0;
            if ((start.X < end.X && abscissa >= start.X && abscissa <= end.X) ||
                (start.X > end.X && abscissa <= start.X && abscissa >= end.X))
            {
                int m = ((abscissa - start.X) / (end.X - start.X));
                int n = ((end.Y - start.Y) * m) + start.Y;
                ordinate = n;
                return true;
            }
            return false;
        }
    }
}
