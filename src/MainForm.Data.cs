using System.Collections.Generic;
using System.Windows.Forms;
using LanroVel.Consts;
using LanroVel.Models;

namespace LanroVel
{
    /// <summary>
    /// The data menu: the history list of stored recordings and the data view of those chosen.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// The history list, made when first opened, and the data view shown last.
        /// </summary>
        private Forms.Query.Base queryForm;
        private Forms.DataChart.Base dataChart;

        private void initData()
        {
            ToolStripMenuItem menuHistory = new ToolStripMenuItem(T._("历史数据"));
            menuHistory.Click += (sender, e) => showHistory();
            menuData.DropDownItems.Add(menuHistory);
        }

        private void showHistory()
        {
            if (queryForm == null)
            {
                queryForm = new Forms.Query.Base();
                queryForm.EQueryDataLoaded += showData;
            }
            ShowInContainer(queryForm);
        }

        /// <summary>
        /// Shows the recordings in a new data view, in place of the one shown before.
        /// </summary>
        private void showData(List<Parameters> parameters, List<int> ids)
        {
            if (dataChart != null)
            {
                pnlContainer.Controls.Remove(dataChart);
                dataChart.Dispose();
            }
            dataChart = new Forms.DataChart.Base(parameters, ids);
            ShowInContainer(dataChart);
        }

        /// <summary>
        /// Shows a recording just stored, its sensors named as the history list names them.
        /// </summary>
        private void showStoredRecording(int id)
        {
            List<int> ids = new List<int> { id };
            List<Parameters> parameters = Db.GetDb().GetParametersByIds(ids);
            bool humidity = parameters[0].Sensor2HumiUnitDesc != null && parameters[0].Sensor2HumiUnitDesc.Contains("%");
            Public.Sensor1Unit = parameters[0].Sensor1TempUnitDesc;
            Public.Sensor2Unit = humidity ? "%" : parameters[0].Sensor1TempUnitDesc;
            Public.Sensor1Name = humidity ? T._("温度") : T._("温度1");
            Public.Sensor2Name = humidity ? T._("湿度") : T._("温度2");
            showData(parameters, ids);
        }
    }
}
