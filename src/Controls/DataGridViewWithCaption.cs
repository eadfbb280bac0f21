/*
 * Shows a caption above a read-only grid bound to the DefaultView of the record table held by a
 * Parameters object. The constructor stores the parameters and calls Init. Init writes the
 * caption, binds the view, widens the grid for each optional sensor column, then sets column
 * visibility, headers and formats. The same setup runs again whenever the grid's visibility
 * changes, which also fixes the column widths. Cell formatting turns sentinel readings into labels
 * and colours values outside the alarm limits, and SetFilter or ClearFilter change the view's row
 * filter and rebind it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanroVel.Models;

namespace LanroVel.Controls
{
	/// <summary>
	/// This DataGridView wrap will contain a data set.
	/// </summary>
	public class DataGridViewWithCaption : UserControl
	{
		private IContainer components;
		private DataGridView dgv;
		private Label lblCaption;
		// Define the parameters
		private Parameters parameters;

		// Defined width of dgv
		private const int COLUMN_ID_WIDTH = 50;
		private const int COLUMN_TIME_WIDTH = 150;
		private const int COLUMN_TEMP_WIDTH = 60;
		private const int COLUMN_HUMI_WIDTH = 50;
		private const int COLUMN_illumination_WIDTH = 50;
		private const int COLUMN_Vibration_WIDTH = 60;
		/// <summary>
		/// Sum of all column widths; the grid width starts 160 below it and grows by 50, 50 and 60
		/// for the optional Value2, Illumination and Vibration columns.
		/// </summary>
		private const int COLUMNS_WIDTH = 420;

		/// <summary>
		/// Parameterized constructor.
		/// Initialize parameters.
		/// </summary>
		/// <param name="p"></param>
		public DataGridViewWithCaption(Parameters p)
		{
			// Must run first because Init works on dgv and lblCaption, and parameters must be
			// assigned before Init reads it.
			InitializeComponent();
			parameters = p;
			Init();
		}

		/// <summary>
		/// 根据数据设置内容
		/// 设置单位
		/// Init
		/// </summary>
		private void Init()
		{
			// A blank or whitespace-only serial number leaves only the model description;
			// otherwise the caption reads "ModelDesc (SerialNum)".
			lblCaption.Text = (parameters.SerialNum.Trim().Length > 0) ? (parameters.ModelDesc + " (" + parameters.SerialNum + ")") : parameters.ModelDesc;

			// Selected cells keep the normal colours, so selection is not visible; cell formatting
			// sets SelectionForeColor as well so its colours survive selection.
			dgv.DefaultCellStyle.SelectionBackColor = dgv.DefaultCellStyle.BackColor;
			dgv.DefaultCellStyle.SelectionForeColor = dgv.DefaultCellStyle.ForeColor;

			// Binding comes before SetDataGridView because the named columns it looks up are
			// generated from the bound table.
			RefreshDataSource();

			dgv.BackgroundColor = SystemColors.Control;
			dgv.ReadOnly = true;

			// Example: with Value2 and Illumination enabled but no vibration, the width is 420 -
			// 160 + 50 + 50 = 340.
			dgv.Width = COLUMNS_WIDTH - 160;
			if (parameters.Sensor2AlarmAviable)
			{
				dgv.Width += 50;
			}
			if (parameters.IlluminationAviable && parameters.IlluminationValue == 1)
			{
				dgv.Width += 50;
			}
			if (parameters.ShockAvailableAvailable && parameters.ShockAvailableValue == 1)
			{
				dgv.Width += 60;
			}

			SetDataGridView();

			// Subscribed last so the header, visibility and width setup is reapplied each time the
			// grid is shown or hidden.
			dgv.VisibleChanged += visibleChanged;
		}

		private void SetDataGridView()
		{
			// Visibility is set before headers so that the per-model rules apply before any header
			// text is written.
			SetColumnsVisble();

			dgv.Columns["Id"].HeaderText = T._("序号");
			dgv.Columns["Time"].HeaderText = T._("时间");
			dgv.Columns["Time"].DefaultCellStyle.Format = Consts.Default.DateTimeFormat;

			// Value1 and Value3 both show the first sensor's unit in parentheses, and Value2 shows
			// the second sensor's unit.
			dgv.Columns["Value1"].HeaderText = string.Format("({0})", Consts.Public.Sensor1Unit);
			dgv.Columns["Value1"].HeaderCell.Style.Font = Consts.Default.TempUnitFont;

			dgv.Columns["Value2"].HeaderText = string.Format("({0})", Consts.Public.Sensor2Unit);
			dgv.Columns["Value2"].HeaderCell.Style.Font = Consts.Default.TempUnitFont;

			dgv.Columns["Value3"].HeaderText = string.Format("({0})", Consts.Public.Sensor1Unit);
			dgv.Columns["Value3"].HeaderCell.Style.Font = Consts.Default.TempUnitFont;

			// Illumination and Vibration may be missing from the table, so they are null-checked,
			// and their headers change only when the matching value flag is 1.
			if (dgv.Columns["Illumination"] != null)
			{
				if (parameters.IlluminationValue == 1)
				{
					dgv.Columns["Illumination"].HeaderText = string.Format("{0}", T._("光照"));
					dgv.Columns["Illumination"].HeaderCell.Style.Font = Consts.Default.TempUnitFont;
				}
			}

			if (dgv.Columns["Vibration"] != null)
			{
				if (parameters.ShockAvailableValue == 1)
				{
					dgv.Columns["Vibration"].HeaderText = T._("震动") + "(" + Consts.Public.ShockUint + ")";
					dgv.Columns["Vibration"].HeaderCell.Style.Font = Consts.Default.TempUnitFont;
				}
			}
		}

		/// <summary>
		/// set columns visable
		/// </summary>
		private void SetColumnsVisble()
		{
			// These columns are always hidden and must exist in the table, since a missing name
			// returns null and setting Visible then throws.
			dgv.Columns["num"].Visible = false;
			dgv.Columns["Value4"].Visible = false;
			dgv.Columns["Mark"].Visible = false;
			dgv.Columns["Pause"].Visible = false;
			dgv.Columns["Stop"].Visible = false;

			if (dgv.Columns["Illumination"] != null)
			{
				if (parameters.IlluminationAviable && parameters.IlluminationValue == 1)
				{
					dgv.Columns["Illumination"].Visible = true;
				}
				else
				{
					dgv.Columns["Illumination"].Visible = false;
				}
			}

			if (dgv.Columns["Vibration"] != null)
			{
				if (parameters.ShockAvailableAvailable && parameters.ShockAvailableValue == 1)
				{
					dgv.Columns["Vibration"].Visible = true;
				}
				else
				{
					dgv.Columns["Vibration"].Visible = false;
				}
			}

			// For this model only Value2 is touched; it is hidden when the temperature sensor
			// description equals the T._ result for that text, and Value1 and Value3 keep their
			// current visibility.
			if (parameters.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P)
			{                                   //EL-RSXBTSenser_Value1(temp)_Value3(humidity)
				if (parameters.SensorTypeTempDesc == T._("内置"))
				{
					dgv.Columns["Value2"].Visible = false;
				}
			}
			else
			{
				// With Sensor2AlarmAviable set, both branches show Value1 and Value2; without it,
				// IsTracSafeMAX shows Value3 alone and other models show Value1 alone.
				if (parameters.IsTracSafeMAX)
				{
					if (parameters.Sensor2AlarmAviable)
					{
						dgv.Columns["Value1"].Visible = true;
						dgv.Columns["Value2"].Visible = true;
						dgv.Columns["Value3"].Visible = false;
					}
					else
					{
						dgv.Columns["Value1"].Visible = false;
						dgv.Columns["Value2"].Visible = false;
						dgv.Columns["Value3"].Visible = true;
					}
				}
				else
				{
					if (parameters.Sensor2AlarmAviable)
					{
						dgv.Columns["Value1"].Visible = true;
						dgv.Columns["Value2"].Visible = true;
						dgv.Columns["Value3"].Visible = false;
					}
					else
					{
						dgv.Columns["Value1"].Visible = true;
						dgv.Columns["Value2"].Visible = false;
						dgv.Columns["Value3"].Visible = false;
					}
				}
			}
		}

		private void visibleChanged(object sender, EventArgs e)
		{
			// Under Mono the grid makes its columns anew when it is first shown, so their headers
			// and formats are set again with their visibility.
			SetDataGridView();

			// Value3 shares the temperature width; the optional columns get widths only when their
			// value flag is 1.
			dgv.Columns["Id"].Width = COLUMN_ID_WIDTH;
			dgv.Columns["Time"].Width = COLUMN_TIME_WIDTH;
			dgv.Columns["Value1"].Width = COLUMN_TEMP_WIDTH;             // temperature
			dgv.Columns["Value2"].Width = COLUMN_HUMI_WIDTH;             // humilidity
			dgv.Columns["Value3"].Width = COLUMN_TEMP_WIDTH;
			if (dgv.Columns["Illumination"] != null)
			{
				if (parameters.IlluminationValue == 1)
				{
					dgv.Columns["Illumination"].Width = COLUMN_illumination_WIDTH;
				}
			}
			if (dgv.Columns["Vibration"] != null)
			{
				if (parameters.ShockAvailableValue == 1)
				{
					dgv.Columns["Vibration"].Width = COLUMN_Vibration_WIDTH;
				}
			}
		}

		/// <summary>
		/// 根据规则格式刷dataGridView里的内容
		/// </summary>
		private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				// A failing conversion, such as a database null, ends in the empty catch below and
				// leaves the default cell text.
				if (e.Value == null) { return; }

				if (dgv.Columns[e.ColumnIndex].Name.Equals("Value1") ||                 // dht21 et-4 :only one Value
					dgv.Columns[e.ColumnIndex].Name.Equals("Value2") ||                 // dht21 et-4 humidity
					dgv.Columns[e.ColumnIndex].Name.Equals("Value3"))                   // extal temperature
				{
					// Reads the raw cell value instead of e.Value. Value2 uses the Integer format,
					// while the others use one decimal, so 23.46 shows as "23.5".
					double temperature = Convert.ToDouble(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

					if (dgv.Columns[e.ColumnIndex].Name.Equals("Value2"))
					{
						e.Value = temperature.ToString(LanroVel.Consts.Default.Integer);
					}
					else
					{
						e.Value = temperature.ToString("F1");
					}

					// Sentinel checks use exact equality and come after formatting, so their
					// labels replace the number.
					if (temperature == Consts.Default.USBValueSoftware)
					{         // -1001 don`t have value, N/A
						e.Value = LanroVel.Consts.Default.NotApplicable;                           // N/A
						e.CellStyle.ForeColor = Color.Gray;
						e.CellStyle.SelectionForeColor = Color.Gray;
					}
					else if (temperature == Consts.Default.LowValueSoftware)
					{  // -1002
						e.Value = T._("低电压");
						e.CellStyle.ForeColor = Color.Red;
						e.CellStyle.SelectionForeColor = Color.Red;
					}
					else if (temperature == LanroVel.Consts.Default.ErrorValueSoftware)
					{
						e.Value = T._("故障");
						e.CellStyle.ForeColor = Color.Red;
						e.CellStyle.SelectionForeColor = Color.Red;
					}
					else if (parameters is COMParameters || parameters.AlarmModeTempValue > 0)
					{        // COM O\L alarm
						if (dgv.Columns[e.ColumnIndex].Name.Equals("Value1") ||             // temp
							dgv.Columns[e.ColumnIndex].Name.Equals("Value3"))               // temp
						{
							if (temperature > parameters.UpperLimitTempValue[0])
							{
								e.CellStyle.ForeColor = Color.Red;
								e.CellStyle.SelectionForeColor = Color.Red;
							}
							else if (temperature < parameters.LowerLimitTempValue[0])
							{
								e.CellStyle.ForeColor = Color.Blue;
								e.CellStyle.SelectionForeColor = Color.Blue;
							}
						}
						else if (dgv.Columns[e.ColumnIndex].Name.Equals("Value2"))
						{       // humi
							if (temperature > parameters.UpperLimitHumiValue[0])
							{
								e.CellStyle.ForeColor = Color.Red;
								e.CellStyle.SelectionForeColor = Color.Red;
							}
							else if (temperature < parameters.LowerLimitHumiValue[0])
							{
								e.CellStyle.ForeColor = Color.Blue;
								e.CellStyle.SelectionForeColor = Color.Blue;
							}
						}
					}
				}

				if (dgv.Columns[e.ColumnIndex].Name.Equals("Illumination"))
				{               // illumination
					// The value is converted to double and then to text, so 1 or 1.0 gives "1" and
					// shows a red "O", and any other value shows "C".
					if (Convert.ToDouble(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).ToString() == "1")
					{
						e.Value = "O";
						e.CellStyle.ForeColor = Color.Red;
						e.CellStyle.SelectionForeColor = Color.Red;
					}
					else
					{
						e.Value = "C";
					}
				}
				if (dgv.Columns[e.ColumnIndex].Name.Equals("Vibration"))
				{               // Vibration
					// Readings at or below ShockLimit are blanked, and higher readings show one
					// decimal in red.
					float i = Convert.ToSingle(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
					e.Value = i.ToString("F1");

					if (i <= parameters.ShockLimit)
					{
						e.Value = string.Empty;
					}

					e.CellStyle.ForeColor = Color.Red;
					e.CellStyle.SelectionForeColor = Color.Red;
				}
			}
			catch (Exception) { }   // formmating failed
		}

		/// <summary>
		/// 设置筛选条件
		/// </summary>
		public void SetFilter(string filter)
		{
			// The filter is stored on the table's DefaultView, so every binding of that view sees
			// it, and the setter throws on an invalid filter expression.
			parameters.RecordDT.DefaultView.RowFilter = filter;

			RefreshDataSource();
		}

		/// <summary>
		/// 清除过滤条件
		/// </summary>
		public void ClearFilter()
		{
			// An empty filter string shows all rows again.
			parameters.RecordDT.DefaultView.RowFilter = "";

			RefreshDataSource();
		}

		/// <summary>
		/// 通知DataGridView刷新DataSource
		/// </summary>
		private void RefreshDataSource()
		{
			// The same DefaultView object is assigned again, so the grid rebinds to it.
			dgv.DataSource = parameters.RecordDT.DefaultView;
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on explicit disposal, then lets the base class
			// release the child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgv = new System.Windows.Forms.DataGridView();
			this.lblCaption = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
			this.SuspendLayout();
			// 
			// dgv
			// 
			this.dgv.AllowUserToAddRows = false;
			this.dgv.AllowUserToDeleteRows = false;
			this.dgv.AllowUserToResizeColumns = false;
			this.dgv.AllowUserToResizeRows = false;
			this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)));
			this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgv.Location = new System.Drawing.Point(3, 19);
			this.dgv.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.dgv.Name = "dgv";
			this.dgv.ReadOnly = true;
			this.dgv.RowHeadersVisible = false;
			this.dgv.RowTemplate.Height = 23;
			this.dgv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dgv.Size = new System.Drawing.Size(280, 188);
			this.dgv.TabIndex = 0;
			this.dgv.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCaption.Font = new System.Drawing.Font("Arial", 9F);
			this.lblCaption.Location = new System.Drawing.Point(0, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(286, 15);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "label1";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DataGridViewWithCaption
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.lblCaption);
			this.Controls.Add(this.dgv);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "DataGridViewWithCaption";
			this.Size = new System.Drawing.Size(286, 210);
			((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
