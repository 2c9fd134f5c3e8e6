/*
 * Presents eight curve choices as a radio group laid out in two rows of four, and keeps a separate
 * time dial edit control's range in step with the chosen curve. BindingSetpointWithTimeDial binds
 * the curve setpoint through the base class and the setpoint after it to the time dial. It then
 * applies the matching range. TimeDialControl must be assigned before that call.
 */
#region Using directives

using System.Drawing;
using System.Windows.Forms;
using BasicControls;
using Setpoint;

#endregion

namespace BasicControls
{
	///<summary>
	///定时限反时限曲线集合
	///</summary>
	public class InverseTimeCurves : RadiobaseGroup
	{
		/// <summary>
		/// Not created by InitializeComponent; it is supplied through TimeDialControl, and while it
		/// is null, curve changes adjust nothing.
		/// </summary>
		private EditControl m_Edit_TimeDial;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private RadioButton radioButton3;
		private RadioButton radioButton4;
		private RadioButton radioButton5;
		private RadioButton radioButton6;
		private RadioButton radioButton7;
		private RadioButton radioButton8;
		/// <summary>
		/// Set only by BindingSetpointWithTimeDial and flagged as changed when the user picks a
		/// curve.
		/// </summary>
		protected CSetpoint m_TimeDialSetpoint;

		/// <summary>
		/// The buttons sit at y 18 and 34 in columns at x 16, 145, 274 and 411, which matches
		/// CountPerRow of 4. The Radios array lists them row by row.
		/// </summary>
		private void InitializeComponent()
		{
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton6 = new System.Windows.Forms.RadioButton();
			this.radioButton7 = new System.Windows.Forms.RadioButton();
			this.radioButton8 = new System.Windows.Forms.RadioButton();
			this.m_Group.SuspendLayout();
			this.SuspendLayout();
			//
			// m_Group
			//
			this.m_Group.Controls.Add(this.radioButton1);
			this.m_Group.Controls.Add(this.radioButton2);
			this.m_Group.Controls.Add(this.radioButton3);
			this.m_Group.Controls.Add(this.radioButton4);
			this.m_Group.Controls.Add(this.radioButton5);
			this.m_Group.Controls.Add(this.radioButton6);
			this.m_Group.Controls.Add(this.radioButton7);
			this.m_Group.Controls.Add(this.radioButton8);
			this.m_Group.Location = new System.Drawing.Point(0, 0);
			this.m_Group.Size = new System.Drawing.Size(552, 56);
			this.m_Group.Text = "Inverse Time Curves";
			//
			// radioButton1
			//
			this.radioButton1.AutoSize = true;
			this.radioButton1.ForeColor = System.Drawing.Color.Navy;
			this.radioButton1.Location = new System.Drawing.Point(16, 18);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(87, 17);
			this.radioButton1.TabIndex = 1;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Definite Time";
			this.radioButton1.UseVisualStyleBackColor = false;
			//
			// radioButton2
			//
			this.radioButton2.AutoSize = true;
			this.radioButton2.ForeColor = System.Drawing.Color.Navy;
			this.radioButton2.Location = new System.Drawing.Point(145, 18);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(60, 17);
			this.radioButton2.TabIndex = 2;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "Inverse";
			this.radioButton2.UseVisualStyleBackColor = false;
			//
			// radioButton3
			//
			this.radioButton3.AutoSize = true;
			this.radioButton3.ForeColor = System.Drawing.Color.Navy;
			this.radioButton3.Location = new System.Drawing.Point(274, 18);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(84, 17);
			this.radioButton3.TabIndex = 3;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = "Very Inverse";
			this.radioButton3.UseVisualStyleBackColor = false;
			//
			// radioButton4
			//
			this.radioButton4.AutoSize = true;
			this.radioButton4.ForeColor = System.Drawing.Color.Navy;
			this.radioButton4.Location = new System.Drawing.Point(411, 18);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(108, 17);
			this.radioButton4.TabIndex = 4;
			this.radioButton4.TabStop = true;
			this.radioButton4.Text = "Extremely Inverse";
			this.radioButton4.UseVisualStyleBackColor = false;
			//
			// radioButton5
			//
			this.radioButton5.AutoSize = true;
			this.radioButton5.ForeColor = System.Drawing.Color.Navy;
			this.radioButton5.Location = new System.Drawing.Point(16, 34);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(80, 17);
			this.radioButton5.TabIndex = 5;
			this.radioButton5.TabStop = true;
			this.radioButton5.Text = "IEC Inverse";
			this.radioButton5.UseVisualStyleBackColor = false;
			//
			// radioButton6
			//
			this.radioButton6.AutoSize = true;
			this.radioButton6.ForeColor = System.Drawing.Color.Navy;
			this.radioButton6.Location = new System.Drawing.Point(145, 34);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(104, 17);
			this.radioButton6.TabIndex = 6;
			this.radioButton6.TabStop = true;
			this.radioButton6.Text = "IEC Very Inverse";
			this.radioButton6.UseVisualStyleBackColor = false;
			//
			// radioButton7
			//
			this.radioButton7.AutoSize = true;
			this.radioButton7.ForeColor = System.Drawing.Color.Navy;
			this.radioButton7.Location = new System.Drawing.Point(274, 34);
			this.radioButton7.Name = "radioButton7";
			this.radioButton7.Size = new System.Drawing.Size(128, 17);
			this.radioButton7.TabIndex = 7;
			this.radioButton7.TabStop = true;
			this.radioButton7.Text = "IEC Extremely Inverse";
			this.radioButton7.UseVisualStyleBackColor = false;
			//
			// radioButton8
			//
			this.radioButton8.AutoSize = true;
			this.radioButton8.ForeColor = System.Drawing.Color.Navy;
			this.radioButton8.Location = new System.Drawing.Point(411, 34);
			this.radioButton8.Name = "radioButton8";
			this.radioButton8.Size = new System.Drawing.Size(133, 17);
			this.radioButton8.TabIndex = 8;
			this.radioButton8.TabStop = true;
			this.radioButton8.Text = "IEC Long Time Inverse";
			this.radioButton8.UseVisualStyleBackColor = false;
			//
			// InverseTimeCurves
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Caption = "Inverse Time Curves";
			this.ControlAutoSize = false;
			this.CountPerRow = 4;
			this.Name = "InverseTimeCurves";
			this.Radios = new System.Windows.Forms.RadioButton[] {
        this.radioButton1,
        this.radioButton2,
        this.radioButton3,
        this.radioButton4,
        this.radioButton5,
        this.radioButton6,
        this.radioButton7,
        this.radioButton8};
			this.Size = new System.Drawing.Size(552, 57);
			this.TopMargin = 16;
			this.m_Group.ResumeLayout(false);
			this.m_Group.PerformLayout();
			this.ResumeLayout(false);

		}

		///<summary>
		///构造
		///</summary>
		public InverseTimeCurves()
		{
			InitializeComponent();
		}

		///<summary>
		///取得定时限反时限曲线的名称。有效值：Definite Time反时限低、Inverse反时限、Very Inverse反时限高、Extremely Inverse反时限过高、IEC Inverse国际电工学会反时限、IEC Very Inverse国际电工学会反时限高、IEC Extremely Inverse国际电工学会反时限过高、IEC Long Time国际电工学会反时限长
		///</summary>
		public static string GetCurveType(int value)
		{
			string[] strList = {
				"Definite Time",
				"Inverse",
				"Very Inverse",
				"Extremely Inverse",
				"IEC Inverse",
				"IEC Very Inverse",
				"IEC Extremely Inverse",
				"IEC Long Time"
			};
			// The value is 1-based. Out-of-range values give an empty string.
			if(value < 1 || value > 8) return "";
			// For example, 3 reads strList[2] and gives "Very Inverse".
			return  strList[value - 1];
		}

		///<summary>
		///绑定定时系数定值并在时限组加入当前选项所对应的定时系数定值绑定。注意：本方法可以与BindingSetpoint作为其第2种用法进行重载。
		///</summary>
		///<param name="setpoint">绑定的定时限反曲线选择定值</param>
		///<returns>返回绑定的定时限反曲线选择定值</returns>
		public CSetpoint BindingSetpointWithTimeDial(CSetpoint setpoint)
		{
			// m_Edit_TimeDial is used here without a null check, so TimeDialControl has to be set
			// first.
			BindingSetpoint(setpoint);
			// The time dial setpoint is the one that follows the curve setpoint.
			m_TimeDialSetpoint = m_Edit_TimeDial.BindingSetpoint(setpoint.Next);
			// This applies the range for the loaded curve without flagging a change.
			On_Radio_Changed(null);
			return setpoint;
		}

		///<summary>
		///定时时间调节控件
		///</summary>
		public EditControl TimeDialControl
		{
			get{return m_Edit_TimeDial;}
			set{m_Edit_TimeDial = value;}
		}

		protected override void On_Radio_Changed(RadioButton radio)
		{
			// Nothing is adjusted until a time dial control is attached.
			if(m_Edit_TimeDial == null) return;
			m_Edit_TimeDial.SuspendLayout();
			// Values 1 to 4 get a time dial range of 50 to 1100 in steps of 10, and values 5 to 8
			// get 5 to 110 in steps of 1. Any other value leaves the range unchanged.
			// ValidateValue runs after each change so that the current value is brought into the
			// new range.
			if(Value >= 1 && Value <= 4)
			{
				// For example, a Value of 2 allows 50, 60, and so on up to 1100.
				m_Edit_TimeDial.Increment = 10;
				m_Edit_TimeDial.Min = 50;
				m_Edit_TimeDial.Max = 1100;
				m_Edit_TimeDial.ValidateValue();
			}
			else if(Value >= 5 && Value <= 8)
			{
				m_Edit_TimeDial.Increment = 1;
				m_Edit_TimeDial.Min = 5;
				m_Edit_TimeDial.Max = 110;
				m_Edit_TimeDial.ValidateValue();
			}
			m_Edit_TimeDial.ResumeLayout();
			// A null radio means the call came from binding. Only a user's choice marks the time
			// dial as changed, so m_TimeDialSetpoint must already be bound by then.
			if(radio != null) m_TimeDialSetpoint.ForceChange = true;
		}
	}
}
