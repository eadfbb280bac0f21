/*
 * Lists stored recordings from the database in a grid, filtered by a saved-time or start-time
 * range and an optional alarm-only flag, and lets the user pick rows to open, delete or upload to
 * the cloud. refreshDataSource is the central step: it checks the date range, builds a SQL WHERE
 * clause with genFilter, reloads dt, drops selected ids that left the result, and rebinds the
 * grid. The selection lives in selStoreIds, keyed by store row id, not in the grid's own
 * selection; RowPostPaint draws a marker for each entry, and the detail, delete and upload actions
 * read it. Date edits, the alarm checkbox and visibility changes all go through
 * Base_VisibleChanged, which queries only while the form is visible and only after Base_Shown has
 * cleared isFirstShow. An upload subscribes to static HttpHelper events, shows a modal progress
 * form, and UploadCompleted brings the result back to the UI thread to record the new status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LanroVel.Consts;
using LanroVel.Controls;
using LanroVel.Models;
using LanroVel.Utils;
using LanroVel.Forms.DataChart;
using LanroVel.Forms.Misc;
using LanroVel.Cloud;
using Message = LanroVel.Utils.Message;
using HttpHelper = LanroVel.Cloud.HttpHelper;

namespace LanroVel.Forms.Query
{
    public partial class Base : Form
    {
        /// <summary>
        /// Queries, deletes and status updates all go through this one shared instance.
        /// </summary>
        Db db = Db.GetDb();

        /// <summary>
        /// 查询出的数据
        /// </summary>
        DataTable dt;

        /// <summary>
        /// 对选中行有报警的 显示的小图标
        /// </summary>
        Image iconAlarmYes;

        /// <summary>
        /// 对选中行无报警的 显示的小图标
        /// </summary>
        Image iconAlarmNo;

        /// <summary>
        /// 对选中行 显示的小图标
        /// </summary>
        Image iconRowSelFlag;

        /// <summary>
        /// 云端已经上传的图标
        /// </summary>
        Image imgCloudUploaded;

        /// <summary>
        /// 云端上传前的图标
        /// </summary>
        Image imgCloudUpload;

        /// <summary>
        /// 上传进度窗口
        /// </summary>
        UploadProgress frmUploadProgress;

        /// <summary>
        /// Neither icon column has a data field behind it, so its cells get their images only in
        /// dgvStore_CellFormatting.
        /// </summary>
        static string warningColumn = "warningIcon";
        /// <summary>
        /// The column name differs from the data field "cloud_upload_status" that holds the value,
        /// so both the icon column and the hidden raw field can exist in the grid side by side.
        /// </summary>
        static string colCloudUploadStatus = "colCloudUploadStatus";

        /// <summary>
        /// Keys are grid column names. Any column whose name is missing here is hidden by
        /// initColumnHeaderText, so a new field returned by the query only shows once it gets an
        /// entry. Being a static initialiser, these texts are computed once for the type, not per
        /// form.
        /// </summary>
        static Dictionary<string, string> headers = new Dictionary<string, string>() {
            {colCloudUploadStatus, T._("云端存储")},
            { "data_name", T._("数据名称") },
            { "travel_number", T._("行程编码") },
            { "record_count", T._("数据总数") },
            { "read_count", T._("数据点数") },
            { "max_value1", string.Format("S1({0})", T._("最大值")) },
            { "min_value1", string.Format("S1({0})", T._("最小值")) },
            { "max_value2", string.Format("S2({0})", T._("最大值")) },
            { "min_value2", string.Format("S2({0})", T._("最小值")) },
            { "started_at", T._("启动时间") },
            {"created_at", T._("创建时间")},
            {"signed", T._("签名") }
        };

        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowSelectedStyle = new DataGridViewCellStyle();

        /// <summary>
        /// 选中的记录的ID集合(store_data表的ID => 关联的Parameters的ID)
        /// </summary>
        Dictionary<int, KeyValuePair<int, string>> selStoreIds = new Dictionary<int, KeyValuePair<int, string>>();

        /// <summary>
        /// 加载到主窗口完成事件，用以执行默认查询
        /// </summary>
        public event Action<List<Parameters>, List<int>> EQueryDataLoaded;

        /// <summary>
        /// 上次选择的开始时间
        /// </summary>
        DateTime lastStartDate;

        /// <summary>
        /// 上次选择的结束时间
        /// </summary>
        DateTime lastEndDate;

        /// <summary>
        /// True until Base_Shown. While it is true, visibility changes and refreshSelectionMarkers skip
        /// their refresh, so Base_Load's query is the only one on first display.
        /// </summary>
        bool isFirstShow = true;

        /// <summary>
        /// Same signature as UploadCompleted, so that method can re-post itself to the UI thread
        /// through Control.Invoke.
        /// </summary>
        private delegate void DUploadCompleted(Parameters p, int id, bool b, Exception e);

        public Base()
        {
            InitializeComponent();
            // With TopLevel false the form can be placed inside another window as a child control.
            TopLevel = false;
            // Replaces the designer's fixed texts and decides whether the upload controls show
            // before init runs.
            loadLang();
            init();
        }

        private void init()
        {
            // Image.FromFile throws when a file is missing; the empty catch then leaves that icon
            // and every icon loaded after it null, and painting code that uses a null icon ends in
            // its own catch.
            try
            {
                iconAlarmYes = Image.FromFile(Application.StartupPath + "/Images/Icons/icon-warning-yes-x16.png");
                iconAlarmNo = Image.FromFile(Application.StartupPath + "/Images/Icons/icon-warning-no-x16.png");
                iconRowSelFlag = Image.FromFile(Application.StartupPath + "/Images/Icons/icon-row-selected-x32.png");
                imgCloudUpload = Image.FromFile(Application.StartupPath + "/Images/Icons/icon-cloud-upload-x32.png");
                imgCloudUploaded = Image.FromFile(Application.StartupPath + "/Images/Icons/icon-cloud-uploaded-x32.png");
            }
            catch (Exception)
            {
            }

            //上个月最近一期的数据
            recentMonthRange(1);
            // Subscribed only after recentMonthRange(1) has set the first dates, so the initial
            // values do not raise a refresh; later date edits share the handler that refreshes
            // only while visible and after the first show.
            dtpStartDatetime.ETextChanged += Base_VisibleChanged;
            dtpEndDatetime.ETextChanged += Base_VisibleChanged;
            // Index 0 makes genFilter filter on created_at; the combo box itself is hidden, so
            // nothing in this class changes the choice afterwards.
            cbxFilterMode.SelectedIndex = 0;

            dgvStore.BackgroundColor = DefaultBackColor;
        }

        /// <summary>
        /// 加载文字
        /// </summary>
        private void loadLang()
        {
            btnDelete.Text = T._("删除");
            btnShowDetail.Text = T._("查看详情");
            chkAlarm.Text = T._("报警设备");
            chkSelAllData.Text = T._("全部选中");
            rbtnOneMonth.Text = T._("1个月");
            rbtnThreeMonth.Text = T._("3个月");
            rbtnSixMonth.Text = T._("6个月");
            lbStartTime.Text = T._("开始");
            lbStopTime.Text = T._("结束");
            lblRecentMonth.Text = T._("最近");
            lblSaveDateTime.Text = T._("数据保存时间") + ":";
            btnUpload.Text = T._("上传云平台");
            lbDevice.Text = T._("设备选项") + ":";
            // The upload button and its separator line show only when cloud upload is enabled;
            // initColumnHeaderText hides the status column under the same flag.
            if (Public.EnableUploadCloud)
            {
                btnUpload.Visible = true;
                groupBox2.Visible = true;
            }
            else
            {
                btnUpload.Visible = false;
                groupBox2.Visible = false;
            }
        }

        private void Base_Load(object sender, EventArgs e)
        {
            // Binding comes first so the data columns exist before the icon columns are appended
            // and before the init methods look columns up by name. On this call the
            // Contains(warningColumn) check in refreshDataSource is false, so column setup happens
            // only below.
            refreshDataSource();

            // Appended after binding, so they sit at the end of the column collection until
            // initColumnWidth moves them to the front through DisplayIndex.
            dgvStore.Columns.Add(addColumn(warningColumn));
            dgvStore.Columns.Add(addColumn(colCloudUploadStatus));

            initColumnHeaderText();
            initColumnFormat();
            initColumnWidth();

            // Both pickers share one handler that clears the preset month buttons once the user
            // picks a date by hand.
            dtpStartDatetime.Click += dtpStartDatetime_Click;
            dtpEndDatetime.Click += dtpStartDatetime_Click;
        }

        /// <summary>
        /// 初始化列头的文本
        /// </summary>
        private void initColumnHeaderText()
        {
            try
            {
                // Fields such as id, parameters_id, warning, temp_unit and the sensor types have
                // no header entry and are hidden here, yet stay in the grid because other handlers
                // read their cells by name.
                for (int i = 0; i < dgvStore.ColumnCount; i++)
                {
                    string colName = dgvStore.Columns[i].Name;
                    string headerText = getHeaderText(colName);
                    // An empty string is getHeaderText's signal that the name has no entry in
                    // headers.
                    if (headerText == "")
                    {
                        dgvStore.Columns[i].Visible = false;
                    }
                    else
                    {
                        dgvStore.Columns[i].HeaderText = headerText;
                    }
                }
                //如果不是FDA签名模块，隐藏签名列
                if (!Public.EnableFDAModule)
                    dgvStore.Columns["signed"].Visible = false;
                // This line and the header styling below run only if the "signed" lookup above
                // found its column; a missing name throws straight into the catch.
                dgvStore.Columns[colCloudUploadStatus].Visible = Public.EnableUploadCloud;

                dgvStore.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvStore.TopLeftHeaderCell.Style.ForeColor = Color.Gray;
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "initColumnHeaderText: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns "" for any unknown column name; callers treat that as "hide this column".
        /// </summary>
        private string getHeaderText(string fieldName)
        {
            if (!headers.ContainsKey(fieldName))
            {
                return "";
            }
            return headers[fieldName];
        }

        /// <summary>
        /// 初始化列的输出格式
        /// </summary>
        private void initColumnFormat()
        {
            try
            {
                // "f1" gives one decimal place, e.g. 23.46 is shown as 23.5; this method runs on
                // every show as well as after each rebind.
                dgvStore.Columns["max_value1"].DefaultCellStyle.Format = "f1";
                dgvStore.Columns["min_value1"].DefaultCellStyle.Format = "f1";
                dgvStore.Columns["max_value2"].DefaultCellStyle.Format = "f1";
                dgvStore.Columns["min_value2"].DefaultCellStyle.Format = "f1";

                // A name lookup that finds no column throws, so any formats after a missing column
                // are skipped and only logged.
                dgvStore.Columns[warningColumn].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvStore.Columns["signed"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvStore.Columns["started_at"].DefaultCellStyle.Format = Default.DateTimeFormat;

                dgvStore.Columns["created_at"].DefaultCellStyle.Format = Default.DateTimeFormat;
                dgvStore.Columns[colCloudUploadStatus].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvStore.Columns[colCloudUploadStatus].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Alignment is set on the header, the column default style and the cell template,
                // which is the style new cells of this column start from.
                dgvStore.Columns[colCloudUploadStatus].CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "initColumnFormat: " + ex.Message);
            }
        }

        /// <summary>
        /// 设置列宽
        /// </summary>
        private void initColumnWidth()
        {
            try
            {
                // Widths are in pixels; with AutoSizeColumnsMode.Fill the columns share the free
                // width, and these minimums stop the named ones shrinking below it.
                int widthDataName = 210;
                int widthDateTime = 135;

                dgvStore.Columns["data_name"].MinimumWidth = widthDataName;

                dgvStore.Columns["started_at"].MinimumWidth = widthDateTime;

                dgvStore.Columns["created_at"].MinimumWidth = widthDateTime;

                dgvStore.Columns["signed"].MinimumWidth = 40;

                dgvStore.Columns[warningColumn].MinimumWidth = 40;

                // Each DisplayIndex = 0 pushes the column placed before it one step right, so the
                // final order from the left is cloud status, warning, signed.
                dgvStore.Columns["signed"].DisplayIndex = 0;
                dgvStore.Columns[warningColumn].DisplayIndex = 0;
                dgvStore.Columns[colCloudUploadStatus].DisplayIndex = 0;


            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "initColumnWidth: " + ex.Message);
            }
        }

        /// <summary>
        /// 添加图标列
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        private DataGridViewImageColumn addColumn(string columnName)
        {
            // An image column with no DataPropertyName, so it is never filled from the bound
            // table.
            DataGridViewImageColumn c = new DataGridViewImageColumn();
            c.Name = columnName;
            return c;
        }

        /// <summary>
        /// 绘制选中行的图标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Rows are matched to the selection by their store id, so a marker stays on the right
            // record after a reload as long as that id is still in selStoreIds.
            try
            {
                //绘制选中行的小图标
                int id = Convert.ToInt32(dgvStore.Rows[e.RowIndex].Cells["id"].Value);
                if (selStoreIds.ContainsKey(id))
                {
                    // The 16x16 marker sits inside the row header, ending 4 px short of its right
                    // edge: with a row starting at x 0 and a 41 px header, it is drawn at x 21, 4
                    // px below the row top.
                    int tempX = (e.RowBounds.Left + dgvStore.RowHeadersWidth) - 20;
                    int tempY = e.RowBounds.Top + 4;
                    e.Graphics.DrawImage(iconRowSelFlag, tempX, tempY, 16, 16);
                }
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "dgvData_RowPostPaint: " + ex.Message);
            }
        }


        /// <summary>
        /// 选中所有数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSelAllData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing first makes unchecking leave nothing selected, and checking rebuild the
                // set from scratch.
                selStoreIds.Clear();//先清空
                if (chkSelAllData.Checked)
                {
                    //选择当前过滤条件下的所有数据
                    int storeId;
                    int parametersId;
                    string dataName;
                    KeyValuePair<int, string> val;
                    // Walks dt, not the grid rows, so it takes every record of the current filter;
                    // a repeated id in dt would make Add throw and end in the catch with only part
                    // of the set filled.
                    foreach (DataRow r in dt.Rows)
                    {
                        storeId = Convert.ToInt32(r["id"]);
                        parametersId = Convert.ToInt32(r["parameters_id"]);
                        dataName = r["data_name"].ToString();
                        val = new KeyValuePair<int, string>(parametersId, dataName);
                        selStoreIds.Add(storeId, val);
                    }
                }
                // refreshSelectionMarkers does nothing before the first show, so the grid is also
                // repainted directly.
                refreshSelectionMarkers();
                dgvStore.Refresh();//刷新数据表
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "chkSelAllData_CheckedChanged: " + ex.Message);
            }
        }


        /// <summary>
        /// 删除选中的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in order: something selected, then DELETE_DATA permission, then
                // the user's confirmation; any one of them ends the click.
                if (selStoreIds.Count == 0)
                {
                    Message.ShowInfo(T._("请选择您要删除的数据"), true);
                    return;
                }

                //判断用户是否有删除权限
                if (!Public.LoginUser.HasPermission(Permissions.DELETE_DATA.ToString()))
                {
                    Message.ShowWarning(string.Format(T._("您没有 {0} 权限"), T._("DELETE_DATA")));
                    return;
                }

                if (Message.ShowConfirm(T._("您确定要删除选中的数据吗?")) == DialogResult.Cancel)
                {
                    return;
                }

                // db.Delete gets the Parameters ids held in each value, not the store ids used as
                // keys.
                List<int> ids = new List<int>();//存放选中的Parameters的ID
                foreach (KeyValuePair<int, KeyValuePair<int, string>> kvs in selStoreIds)
                {
                    ids.Add(kvs.Value.Key);//添加Parameters的ID
                }

                this.Cursor = Cursors.WaitCursor;
                // On success the reload drops the deleted records, and with them their ids from
                // selStoreIds.
                if (db.Delete(ids))
                {
                    //刷新数据
                    refreshDataSource();

                    Message.ShowInfo(T._("删除成功"), true);

                    // The logged count is the number of Parameters ids passed to Delete.
                    string msg = string.Format(T._("删除了 {0} 条数据"), ids.Count);
                    logger.Info(Actions.DELETE_RECORD, msg);
                }
                else
                {
                    Message.ShowError(T._("删除失败"));
                    string msg = string.Format(T._("删除 {0} 条数据失败"), ids.Count);
                    logger.Info(Actions.DELETE_RECORD, msg);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                logger.Error(Actions.DELETE_RECORD, "btnDelete_Click: " + ex.Message);
            }
        }


        /// <summary>
        /// 从数据库查询数据，并显示到表格
        /// </summary>
        private void refreshDataSource()
        {
            try
            {
                //开始时间不能小于结束时间
                if (dtpStartDatetime.Value > dtpEndDatetime.Value)
                {
                    // A start later than the end blocks the query and shows the error only when
                    // the pair differs from the last one used; the same reversed pair arriving
                    // again gets through and queries without a second message.
                    if (lastStartDate != dtpStartDatetime.Value || lastEndDate != dtpEndDatetime.Value)
                    {
                        Message.ShowError(T._("开始时间应早于结束时间"));
                        return;
                    }
                }
                // Saved even when reversed, which is what lets an unchanged reversed pair pass the
                // check above on the next call.
                lastStartDate = dtpStartDatetime.Value;
                lastEndDate = dtpEndDatetime.Value;

                string filter = genFilter();

                // GetAllStoreData takes the WHERE clause text built by genFilter.
                dt = db.GetAllStoreData(filter);

                //清除值
                Dictionary<int, int> dataIds = new Dictionary<int, int>();
                // dataIds serves as a set of the ids in the new result; a repeated id would make
                // Add throw and end the refresh in the catch.
                foreach (DataRow dr in dt.Rows)
                {
                    int id = Convert.ToInt32(dr["id"]);
                    dataIds.Add(id, id);
                }

                //需要移除的选择值
                List<int> removeIds = new List<int>();
                // Ids are collected first and removed afterwards, since changing a Dictionary
                // while enumerating it throws. Example: selected {5, 9}, new result holds 5 and 7,
                // so only 9 is removed.
                foreach (KeyValuePair<int, KeyValuePair<int, string>> val in selStoreIds)
                {
                    if (!dataIds.ContainsKey(val.Key))
                    {
                        removeIds.Add(val.Key);
                    }
                }
                if (removeIds.Count > 0)
                {
                    foreach (int id in removeIds)
                    {
                        selStoreIds.Remove(id);
                    }
                }

                // Rebinding replaces the grid rows; selection markers follow from selStoreIds, not
                // from row positions.
                dgvStore.DataSource = dt;
                // Under Mono a new table brings new columns (.NET keeps the old ones): their
                // headers, formats and widths are set again once Base_Load has added the icons.
                if (dgvStore.Columns.Contains(warningColumn))
                {
                    initColumnHeaderText();
                    initColumnFormat();
                    initColumnWidth();
                }

                // Repaints so RowPostPaint draws markers only for the ids that survived.
                refreshSelectionMarkers();
            }
            catch (Exception ex)
            {
                logger.Error(Actions.DOWNLOAD_DATA, "refreshDataSource: " + ex.Message);
            }
        }

        /// <summary>
        /// 生成过滤条件
        /// </summary>
        /// <returns></returns>
        private string genFilter()
        {
            // Both bounds are written as "yyyy-MM-dd HH:mm:ss" text and placed inside the SQL
            // string; BETWEEN includes both ends, so an end at 23:59:59 covers that whole last
            // day.
            string startTime = dtpStartDatetime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string endTime = dtpEndDatetime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // Index 0 filters on created_at and any other index on started_at, e.g. WHERE
            // created_at BETWEEN '<start>' AND '<end>'.
            string startDatetimeSource = cbxFilterMode.SelectedIndex == 0 ? "created_at" : "started_at";
            string filter = string.Format("WHERE {0} BETWEEN '{1}' AND '{2}'", startDatetimeSource, startTime, endTime);
            //是否只显示带报警的
            if (chkAlarm.Checked)
            {
                // Appended with AND, so the alarm flag narrows the date range instead of replacing
                // it.
                filter += " AND warning = 1";
            }
            return filter;
        }

        /// <summary>
        /// 修改值以后触发刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Base_VisibleChanged(object sender, EventArgs e)
        {
            // Shared by Form.VisibleChanged, chkAlarm.CheckedChanged and both pickers'
            // ETextChanged; changes made while the form is hidden do not query and take effect on
            // the next show.
            try
            {
                //表格显示数据
                if (Visible)
                {
                    //这里要加上，不然第一次打开东西(数据量少时)会被强制拉宽
                    initColumnFormat();

                    //强制刷新一下datetimepicker
                    dtpStartDatetime.Value = dtpStartDatetime.Value;
                    // Both pickers are reassigned; the start value alone would leave the end
                    // untouched.
                    dtpEndDatetime.Value = dtpEndDatetime.Value;

                    //第一次打开不刷新，提高性能，其他时候需要更新
                    if (isFirstShow == false)
                    {
                        refreshDataSource();
                    }
                }
            }
            catch (Exception ex)
            {
                // The log label says refreshDataSource, which is what the entries from this
                // handler carry.
                logger.Error(Actions.SYSTEM_EVENT, "refreshDataSource: " + ex.Message);
            }
        }

        /// <summary>
        /// 鼠标双击行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvStore_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row index -1 is the column header row, which has no record.
                if (e.RowIndex == -1)
                {
                    return;
                }
                int id = Convert.ToInt32(dgvStore.Rows[e.RowIndex].Cells["id"].Value);

                KeyValuePair<int, string> val = new KeyValuePair<int, string>(
                    Convert.ToInt32(dgvStore.Rows[e.RowIndex].Cells["parameters_id"].Value),
                    dgvStore.Rows[e.RowIndex].Cells["data_name"].Value.ToString()
                    );

                // A double-click replaces the whole selection with this one row before opening it.
                selStoreIds.Clear();
                selStoreIds.Add(id, val);

                // Goes through the button so the same checks in btnShowDetail_Click run as for a
                // normal click.
                btnShowDetail.PerformClick();
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "dgvStore_CellDoubleClick: " + ex.Message);
            }
        }


        /// <summary>
        /// 查看详情按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowDetail_Click(object sender, EventArgs e)
        {

            try
            {
                // The checks run in order: rows exist, 1 to 10 selected, matching sensor types,
                // matching temperature units; the first failure shows its message and stops.
                if (dgvStore.RowCount == 0)
                {
                    Message.ShowInfo(T._("没有数据"), true);
                    return;
                }
                if (selStoreIds.Count == 0)
                {
                    Message.ShowInfo(T._("请选择至少一条数据"), true);
                    return;
                }
                if (selStoreIds.Count > 10)
                {
                    Message.ShowInfo(T._("最多能查看10条历史数据"), true);
                    return;
                }
                if (!checkSensorType())
                {
                    Message.ShowInfo(T._("无法同时查询传感器类型不一致的数据"), true);
                    return;
                }
                if (!checkTempUnit())
                {
                    Message.ShowInfo(T._("无法同时查询温度单位(摄氏/华氏)不一致的数据"), true);
                    return;
                }
                // Sets the shared sensor names and units from a selected row before the records
                // are loaded, so whatever opens them reads matching labels.
                modifySensorUnit();
                // As in delete, the list holds Parameters ids taken from the values, not store
                // ids.
                List<int> ids = new List<int>();//存放选中的数据ID
                foreach (KeyValuePair<int, KeyValuePair<int, string>> kvs in selStoreIds)
                {
                    ids.Add(kvs.Value.Key);
                }
                // The wait cursor covers only the database load, not the event handler that
                // follows.
                this.Cursor = Cursors.WaitCursor;
                List<Parameters> parameters = db.GetParametersByIds(ids);
                this.Cursor = Cursors.Default;
                // The host must subscribe before this runs; an unsubscribed event is null here and
                // the call ends in the catch.
                EQueryDataLoaded.Invoke(parameters, ids);
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "btnShowDetail_Click: " + ex.Message);
            }
        }
        /// <summary>
        /// 检查多个已选数据的传感器类型是否统一
        /// </summary>
        /// <returns></returns>
        private bool checkSensorType()
        {
            try
            {
                // A single selection has nothing to compare with.
                if (selStoreIds.Count == 1)
                    return true;
                bool sensor1Matches = false;
                bool sensor2Matches = false;
                string sensor1 = string.Empty;
                string sensor2 = string.Empty;
                bool isFirst = false;
                // For each selected id the grid is scanned for its row; the first row found stores
                // the sensor pair and every later one is compared against it. Ids with no row in
                // the grid are skipped. Example: (Tem, Humi) then (Tem, Tem) returns false at the
                // sensor2 check.
                foreach (KeyValuePair<int, KeyValuePair<int, string>> kvs in selStoreIds)
                {
                    foreach (DataGridViewRow row in dgvStore.Rows)
                    {
                        if (row.Cells["id"].Value.ToString().Equals(kvs.Key.ToString()))
                        {
                            if (!isFirst)
                            {
                                isFirst = true;
                                sensor1 = row.Cells["sensor1Type"].Value.ToString();
                                sensor2 = row.Cells["sensor2Type"].Value.ToString();
                            }
                            else
                            {
                                // Value is an object, so Equals is true only when the cell holds a
                                // string with the same text as the stored one.
                                if (!row.Cells["sensor1Type"].Value.Equals(sensor1))
                                {
                                    sensor1Matches = false;
                                    return false;
                                }
                                else
                                    sensor1Matches = true;
                                if (!row.Cells["sensor2Type"].Value.Equals(sensor2))
                                {
                                    sensor2Matches = false;
                                    return false;
                                }
                                else
                                    sensor2Matches = true;
                            }
                        }
                    }
                }
                // Both flags are true only if at least one later row was compared and matched on
                // both sensors.
                return sensor1Matches && sensor2Matches;
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "checkSensorType(): " + ex.Message);
                // Any exception counts as a mismatch, so the caller shows the sensor-type message.
                return false;
            }
        }
        /// <summary>
        /// 检查多个已选数据的温度单位是否统一
        /// </summary>
        /// <returns></returns>
        private bool checkTempUnit()
        {
            try
            {
                if (selStoreIds.Count == 1)
                    return true;
                bool hasCelsius = false;
                bool hasFahrenheit = false;
                // Records whether any selected row uses °C and whether any uses °F; the check
                // fails only when both appear, so °C, °C, °F fails while °C with any other unit
                // passes.
                foreach (KeyValuePair<int, KeyValuePair<int, string>> kvs in selStoreIds)
                {
                    foreach (DataGridViewRow row in dgvStore.Rows)
                    {
                        if (row.Cells["id"].Value.ToString().Equals(kvs.Key.ToString()))
                        {
                            if (row.Cells["temp_unit"].Value.Equals("°C"))
                            {
                                hasCelsius = true;
                            }
                            if (row.Cells["temp_unit"].Value.Equals("°F"))
                            {
                                hasFahrenheit = true;
                            }
                            // Stops scanning the grid once the row for this id is found.
                            break;
                        }
                    }
                }
                return !(hasCelsius && hasFahrenheit);
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "checkTempUnit(): " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 修改传感器单位和名称
        /// </summary>
        private void modifySensorUnit()
        {
            try
            {
                // Only the first selected id that has a row in the grid is used; the return below
                // ends the method after that row.
                foreach (KeyValuePair<int, KeyValuePair<int, string>> kvs in selStoreIds)
                {
                    foreach (DataGridViewRow row in dgvStore.Rows)
                    {
                        if (row.Cells["id"].Value.ToString().Equals(kvs.Key.ToString()))
                        {
                            // Both units start as the row's temperature unit; sensor 2 switches to
                            // "%" below when it is a humidity sensor.
                            Public.Sensor1Unit = row.Cells["temp_unit"].Value.ToString();
                            Public.Sensor2Unit = row.Cells["temp_unit"].Value.ToString();
                            // Types other than "Tem" and "Humi" leave the shared name as it was
                            // before this call.
                            if (row.Cells["sensor1Type"].Value.Equals("Tem"))
                            {
                                Public.Sensor1Name = T._("温度");
                            }
                            else if (row.Cells["sensor1Type"].Value.Equals("Humi"))
                            {
                                Public.Sensor1Name = T._("湿度");
                            }
                            if (row.Cells["sensor2Type"].Value.Equals("Tem"))
                            {
                                Public.Sensor2Name = T._("温度");
                            }
                            else if (row.Cells["sensor2Type"].Value.Equals("Humi"))
                            {
                                Public.Sensor2Name = T._("湿度");
                                Public.Sensor2Unit = "%";
                            }
                            // Two temperature sensors get numbered names so the two series can be
                            // told apart.
                            if (Public.Sensor1Name == T._("温度") && Public.Sensor2Name == T._("温度"))
                            {
                                Public.Sensor1Name = T._("温度1");
                                Public.Sensor2Name = T._("温度2");
                            }
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "modifySensorUnit: " + ex.Message);
            }
        }

        /// <summary>
        /// 格式化单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvStore_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Runs for each cell as it is painted, so every step here repeats on every
                // repaint.
                DataGridViewRow selRow = dgvStore.Rows[e.RowIndex];

                /// 添加报警图标
                if (dgvStore.Columns[e.ColumnIndex].Name == warningColumn)
                {
                    // A warning value of "1" shows the alarm icon and any other value the no-alarm
                    // icon; a null value throws on ToString and lands in the catch.
                    object warning = selRow.Cells["warning"].Value;
                    e.Value = warning.ToString() == "1" ? iconAlarmYes : iconAlarmNo;
                }

                if (dgvStore.Columns[e.ColumnIndex].Name == colCloudUploadStatus)
                {
                    object status = selRow.Cells["cloud_upload_status"].Value;

                    // Status text "2" shows the uploaded icon and any other value the upload icon.
                    e.Value = status.ToString() == "2" ? imgCloudUploaded : imgCloudUpload;
                }

                // A null value, such as a missing icon, leaves the cell as it is.
                if (e.Value == null)
                {
                    return;
                }

                // Read for every cell, though only the four value columns use it.
                object unit = selRow.Cells["temp_unit"].Value;
                //温度列添加 温度单位
                if (dgvStore.Columns[e.ColumnIndex].Name.Equals("max_value1") || dgvStore.Columns[e.ColumnIndex].Name.Equals("min_value1"))
                {
                    object val = e.Value;
                    try
                    {
                        string modelType = dgvStore.Rows[e.RowIndex].Cells["data_name"].Value.ToString();
                        // These raw values are shown as Default.NotApplicable instead of a number.
                        if (e.Value.ToString() == "-800" || e.Value.ToString() == "800")
                        {
                            val = Default.NotApplicable;
                        }
                        else if (e.Value.ToString() == "400")
                        {
                            val = Default.NotApplicable;
                        }
                        else if (e.Value.ToString() == "300")
                        {
                            val = Default.NotApplicable;
                        }
                    }
                    catch (Exception)
                    {
                        val = e.Value;
                    }
                    // Otherwise the value gets one decimal and the unit, e.g. 23.46 with "°C"
                    // becomes "23.5 °C".
                    if (val.ToString().Equals(Default.NotApplicable))
                    {
                        e.Value = Default.NotApplicable;
                    }
                    else
                    {
                        e.Value = string.Format("{0:F1} {1}", val, unit);
                    }
                }

                //湿度列添加 %rh
                if (dgvStore.Columns[e.ColumnIndex].Name.Equals("max_value2") || dgvStore.Columns[e.ColumnIndex].Name.Equals("min_value2"))
                {
                    //没有传感器时
                    if (!Convert.ToBoolean(dgvStore.Rows[e.RowIndex].Cells["sensor2_available"].Value) && Convert.ToString(dgvStore.Rows[e.RowIndex].Cells["sensor2Type"].Value) == "Null")
                    {
                        // Shown as not applicable, in gray even when selected, only when sensor 2
                        // is both marked unavailable and has type "Null".
                        e.Value = Default.NotApplicable;
                        e.CellStyle.ForeColor = Color.Gray;
                        e.CellStyle.SelectionForeColor = Color.Gray;
                    }
                    else
                    {
                        object val = e.Value;
                        try
                        {
                            string modelType = dgvStore.Rows[e.RowIndex].Cells["data_name"].Value.ToString();
                            // Only for data names containing "EFG" are ±800 treated as not
                            // applicable here; other names print the number.
                            if (modelType.Contains("EFG"))
                            {
                                if (e.Value.ToString() == "-800" || e.Value.ToString() == "800")
                                    val = Default.NotApplicable;
                            }
                        }
                        catch (Exception)
                        {
                            val = e.Value;
                        }
                        // A second temperature sensor uses the row's temperature unit; any other
                        // type gets "%".
                        if (Convert.ToString(dgvStore.Rows[e.RowIndex].Cells["sensor2Type"].Value) == "Tem")
                        {
                            e.Value = string.Format("{0:F1} {1}", val, unit);
                        }
                        else
                        {
                            e.Value = string.Format("{0:F1} {1}", val, "%");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "dgvStore_CellFormatting: " + ex.Message);
            }
        }


        /// <summary>
        /// 点击行头选中该行数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvStore_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Index -1 is the column header row.
                if (e.RowIndex == -1)
                {
                    return;
                }

                // A row header click carries ColumnIndex -1, which no column has.
                if (e.ColumnIndex >= 0 && dgvStore.Columns[e.ColumnIndex].Name == colCloudUploadStatus)
                {
                    return;
                }

                // A click on the header of a row replaces the whole selection with this one row.
                int id = Convert.ToInt32(dgvStore.Rows[e.RowIndex].Cells["id"].Value);
                int parametersId = Convert.ToInt32(dgvStore.Rows[e.RowIndex].Cells["parameters_id"].Value);
                object dataName = dgvStore.Rows[e.RowIndex].Cells["data_name"].Value;

                KeyValuePair<int, string> val = new KeyValuePair<int, string>(parametersId, dataName.ToString());
                selStoreIds = new Dictionary<int, KeyValuePair<int, string>>();
                selStoreIds.Add(id, val);

                // Only this row is invalidated here; once the first show is over,
                // refreshSelectionMarkers repaints the whole grid, which also clears the old
                // marker.
                dgvStore.InvalidateRow(e.RowIndex);
                refreshSelectionMarkers();
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "dgvStore_RowHeaderMouseClick: " + ex.Message);
            }
        }


        /// <summary>
        /// 显示之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Base_Shown(object sender, EventArgs e)
        {
            try
            {
                // From here on, visibility and date changes run queries and marker refreshes.
                isFirstShow = false;//第一次显示已经完成
                if (dgvStore.Rows.Count > 0)
                {
                    // Binding leaves the first row selected by default; since selStoreIds starts
                    // empty, clearing that selection keeps the grid and the marker state
                    // consistent.
                    dgvStore.Rows[0].Selected = false;
                }
            }
            catch (Exception)
            {
            }
        }

        private void dgvStore_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 刷新选中状态的显示
        /// </summary>
        private void refreshSelectionMarkers()
        {
            // Before the first show the grid is not repainted here; chkSelAllData_CheckedChanged
            // refreshes on its own.
            if (isFirstShow)
            {
                return;
            }
            dgvStore.TopLeftHeaderCell.Value = string.Empty;

            // A full repaint makes RowPostPaint redraw the markers of every visible row.
            dgvStore.Refresh();
        }

        /// <summary>
        /// 最近时间范围变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnOneMonth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shared by the three preset buttons; the Tag of each holds its month count: "1",
                // "3" or "6".
                RadioButton rbtn = sender as RadioButton;
                // CheckedChanged also fires on the button being unchecked; only the newly checked
                // one goes on.
                if (!rbtn.Checked)
                {
                    return;
                }
                int monthRange = Convert.ToInt32(rbtn.Tag);
                recentMonthRange(monthRange);
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "rbtnOneMonth_CheckedChanged: " + ex.Message);
            }
        }

        /// <summary>
        /// 最近时间范围变化
        /// </summary>
        /// <param name="monthRange"></param>
        private void recentMonthRange(int monthRange)
        {
            // The start is midnight monthRange months back and the end is 23:59:59 today.
            // AddMonths keeps the day, clamped to the month's length, so from the 31st one month
            // back into a 30-day month gives the 30th.
            DateTime now = DateTime.Now;
            DateTime l = now.Date.AddMonths(-monthRange);
            dtpStartDatetime.Value = l;
            DateTime r = now.Date.AddDays(+1).AddSeconds(-1);
            dtpEndDatetime.Value = r;
        }

        /// <summary>
        /// Unchecking raises each button's CheckedChanged, which returns early because the button
        /// is unchecked.
        /// </summary>
        private void dtpStartDatetime_Click(object sender, EventArgs e)
        {
            rbtnOneMonth.Checked = false;
            rbtnThreeMonth.Checked = false;
            rbtnSixMonth.Checked = false;
        }


        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // UploadData has its own catch, so this one sees only what escapes it.
                UploadData();
            }
            catch (Exception)
            {
                // The blank string fills the name placeholder, since no record is known here.
                string msg = string.Format(T._("{0} 上传平台失败"), " ");
                logger.Info(Actions.DOWNLOAD_DATA, msg);
                MessageBox.Show(T._("{0} 上传平台失败", " "));
            }
        }

        private void dgvStore_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indexes belong to header cells, which have no record.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // The hand cursor appears only for status "0".
            if (dgvStore.Columns[e.ColumnIndex].Name == colCloudUploadStatus && dgvStore.Rows[e.RowIndex].Cells["cloud_upload_status"].Value.ToString() == "0")
            {
                dgvStore.Cursor = Cursors.Hand;
            }
        }

        private void dgvStore_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // The cursor is reset only when leaving the status column, the only column that sets
            // it.
            if (dgvStore.Columns[e.ColumnIndex].Name != colCloudUploadStatus)
            {
                return;
            }

            dgvStore.Cursor = Cursors.Default;
        }

        private void dgvStore_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            DataGridViewRow row = dgvStore.Rows[e.RowIndex];

            // The status of the clicked row is checked here; UploadData itself works from
            // selStoreIds and the grid's selected row.
            if (dgvStore.Columns[e.ColumnIndex].Name == colCloudUploadStatus)
            {
                if (Convert.ToInt32(row.Cells["cloud_upload_status"].Value) == (int)CloudUploadStatus.UploadSuccess)
                {
                    return;
                }
                UploadData();
            }
        }

        private void dgvStore_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Read for every cell that asks for a tooltip, though only the status column uses it.
            int cloudStatus = Convert.ToInt32(dgvStore.Rows[e.RowIndex].Cells["cloud_upload_status"].Value);
            if (dgvStore.Columns[e.ColumnIndex].Name == colCloudUploadStatus)
            {
                if (cloudStatus == (int)CloudUploadStatus.UploadSuccess)
                {
                    e.ToolTipText = T._("已上传云端");

                    return;
                }
                e.ToolTipText = T._("上传到云平台");
            }
        }

        private void dgvStore_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Rebuilds the selection from the grid's selected rows. Each pass starts a new
                // dictionary, so only the last row remains; with MultiSelect off there is at most
                // one.
                foreach (DataGridViewRow row in dgvStore.SelectedRows)
                {
                    int id = Convert.ToInt32(dgvStore.Rows[row.Index].Cells["id"].Value);
                    int parametersId = Convert.ToInt32(dgvStore.Rows[row.Index].Cells["parameters_id"].Value);
                    object dataName = dgvStore.Rows[row.Index].Cells["data_name"].Value;
                    KeyValuePair<int, string> val = new KeyValuePair<int, string>(parametersId, dataName.ToString());
                    selStoreIds = new Dictionary<int, KeyValuePair<int, string>>();
                    selStoreIds.Add(id, val);
                    dgvStore.InvalidateRow(row.Index);
                }
                refreshSelectionMarkers();
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, "dgvStore_MouseClick: " + ex.Message);
            }
        }

        private void UploadData()
        {
            try
            {
                if (dgvStore.RowCount == 0)
                {
                    Message.ShowInfo(T._("没有数据"), true);
                    return;
                }

                // Both the kept selection and the grid's own selection must be non-empty, and the
                // checks below allow exactly one record per upload.
                if (selStoreIds.Count == 0 || dgvStore.SelectedRows.Count == 0)
                {
                    Message.ShowInfo(T._("请选择一条数据"), true);
                    return;
                }
                if (selStoreIds.Count > 1)
                {
                    Message.ShowInfo(T._("每次只能上传一条数据"), true);
                    return;
                }

                // Status is read from the grid's selected row, not from the row stored in
                // selStoreIds.
                int index = dgvStore.SelectedRows[0].Index;
                if (Convert.ToInt32(dgvStore.Rows[index].Cells["cloud_upload_status"].Value) == (int)CloudUploadStatus.UploadSuccess)
                {
                    Message.ShowInfo(T._("已上传云端"), true);
                    return;
                }

                List<KeyValuePair<int, string>> ids = new List<KeyValuePair<int, string>>();
                foreach (KeyValuePair<int, KeyValuePair<int, string>> kvs in selStoreIds)
                {
                    ids.Add(kvs.Value);
                }
                this.Cursor = Cursors.WaitCursor;
                // A progress form left from an earlier upload is unsubscribed and closed first,
                // since the static HttpHelper events would otherwise keep calling its handlers and
                // UploadCompleted twice.
                if (frmUploadProgress != null)
                {
                    HttpHelper.EUploadProgress -= frmUploadProgress.Progress;
                    HttpHelper.EUploadCompleted -= UploadCompleted;
                    frmUploadProgress.Close();
                    frmUploadProgress = null;
                }

                // One Parameters id in, one record expected back; an empty result throws on [0]
                // and ends in the catch with the failure message.
                List<int> parametersIds = new List<int>() { ids[0].Key };
                Parameters p = db.GetParametersByIds(parametersIds)[0];

                // This is the Parameters id; it travels through AutomaticUpload to UploadCompleted
                // and on to UpdateHistoryRecord.
                int id = ids[0].Key;
                // With no record rows nothing is uploaded and no dialog appears.
                if (p != null && p.RecordDT.Rows.Count > 0)
                {
                    //上传进度条
                    frmUploadProgress = new UploadProgress();
                    // The events are static, so these subscriptions outlive this form unless
                    // UploadCompleted or the next UploadData removes them.
                    HttpHelper.EUploadProgress += frmUploadProgress.Progress;
                    HttpHelper.EUploadCompleted += UploadCompleted;
                    //开始自动上传操作
                    HttpHelper.AutomaticUpload(p, id);
                    // ShowDialog blocks this handler until the progress form is closed, which
                    // UploadCompleted does.
                    frmUploadProgress.ShowDialog(this);
                }
            }
            catch (Exception)
            {
                string msg = string.Format(T._("{0} 上传平台失败"), " ");
                logger.Info(Actions.UPLOAD_DATA, msg);
                Message.ShowError(msg);
            }
        }

        private void UploadCompleted(Parameters p, int id, bool success, Exception e)
        {
            // The completion may come from another thread; the call is re-posted through Invoke
            // and the rest runs only on the UI thread.
            if (this.InvokeRequired)
            {
                DUploadCompleted d = UploadCompleted;
                this.Invoke(d, new object[] { p, id, success, e });
                return;
            }
            this.Cursor = Cursors.Default;
            try
            {
                // Clearing the field makes the next UploadData skip its own cleanup.
                if (frmUploadProgress != null)
                {
                    HttpHelper.EUploadProgress -= frmUploadProgress.Progress;
                    HttpHelper.EUploadCompleted -= UploadCompleted;
                    frmUploadProgress.Close();
                    frmUploadProgress = null;
                }
            }
            catch (Exception)
            {
            }
            string text = p.ModelDesc + "_" + p.SerialNum;
            // On success the database record is updated before the grid, so a later reload shows
            // the same status.
            if (success)
            {
                //修改历史记录
                db.UpdateHistoryRecord(id);
                //更新列表中的数据
                UpdateCloudUploadStatus(CloudUploadStatus.UploadSuccess);
                string msg = string.Format(T._("{0} 上传平台成功"), text);
                logger.Info(Actions.UPLOAD_DATA, msg);
                Message.ShowInfo(msg, true);
            }
            else
            {
                // When no exception is passed, the message ends with the newline only.
                string msg = string.Format(T._("{0} 上传平台失败"), text) + "\n" + (e != null ? e.Message : null);
                logger.Info(Actions.UPLOAD_DATA, msg);
                Message.ShowError(msg);
            }
        }

        /// <summary>
        /// 更新云存储状态
        /// </summary>
        /// <param name="uploadStatus"></param>
        private void UpdateCloudUploadStatus(CloudUploadStatus uploadStatus)
        {
            try
            {
                // Writes straight into the selected rows' bound cells instead of re-querying; the
                // refresh then repaints the status icons.
                foreach (DataGridViewRow row in dgvStore.SelectedRows)
                {
                    row.Cells["cloud_upload_status"].Value = uploadStatus;
                }
                dgvStore.Refresh();
            }
            catch (Exception)
            {
            }
        }
    }
}
