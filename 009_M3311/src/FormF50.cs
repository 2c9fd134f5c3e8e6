/*
 * Edits the two element groups of the "50" setpoint set, one winding at a time. The two group
 * boxes sit on the form above the tab control, not inside a tab page, so the same controls serve
 * every winding. Picking a tab rebinds them to the setpoints of the winding named in that tab's
 * Tag. OnInitialize loads the set and binds winding W1, and the save button writes the set back
 * through SaveSetpoints.
 */
namespace M3311
{
   using System;
   using System.Windows.Forms;

   public class FormF50 : FormSetpointsBase
   {
      private System.ComponentModel.IContainer components;
      protected System.Windows.Forms.GroupBox groupBox1;
      protected BasicControls.EditControl edit_Delay1;
      protected BasicControls.EditControl edit_Pickup1;
      protected BasicControls.ButtonEnable enable1;
      protected Inputs inputs1;
      protected Outputs outputs1;
      protected System.Windows.Forms.TabControl pages;
      protected System.Windows.Forms.TabPage tabPage2;
      protected System.Windows.Forms.TabPage tabPage3;
      protected System.Windows.Forms.TabPage tabPage1;
      protected System.Windows.Forms.GroupBox groupBox2;
      protected BasicControls.EditControl edit_Delay2;
      protected BasicControls.EditControl edit_Pickup2;
      protected BasicControls.ButtonEnable enable2;
      protected Inputs inputs2;
      protected Outputs outputs2;

      public FormF50()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         // the tabs of the windings that are disabled or that the relay lacks are greyed
         CWindingInformation.Winding.CheckTabpages(pages);
      }

      protected override void OnInitialize()
      {
         // Any exception from loading or binding is swallowed, and the form stays open.
         try
         {
            LoadSetpoints("50");
            BindingSetpoint("W1");
         }
         catch 
         {
         }
      }

      /// <summary>
      /// Each key is the winding id, then the group number, then a suffix; for id "W2" the keys are
      /// "W21.E", "W22.E", "W21.PU" and "W22.PU".
      /// </summary>
      protected override void BindingSetpoint(string id)
      {
         BindingIO(enable1, inputs1, outputs1, id + "1.E");
         BindingIO(enable2, inputs2, outputs2, id + "2.E");

         Setpoint.CSetpoint setpoint;

         setpoint = m_Setpoints[id + "1.PU"];
         setpoint = edit_Pickup1.BindingSetpoint(setpoint);
         // The delay setpoint is the one after the pickup in the chain, reached through Next on
         // the setpoint that the pickup binding returns.
         setpoint = edit_Delay1.BindingSetpoint(setpoint.Next);

         setpoint = m_Setpoints[id + "2.PU"];
         setpoint = edit_Pickup2.BindingSetpoint(setpoint);
         setpoint = edit_Delay2.BindingSetpoint(setpoint.Next);
      }

      private void pages_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         try
         {
            // The tab's Tag (W1, W2 or W3) is the winding id; errors from a bad tag or a missing
            // key are ignored.
            BindingSetpoint((string)(pages.TabPages[pages.SelectedIndex].Tag));
         }
         catch
         {}
      }

      private void _Save_Click(object sender, System.EventArgs e)
      {
         SaveSetpoints();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

    #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.edit_Delay1 = new BasicControls.EditControl();
         this.edit_Pickup1 = new BasicControls.EditControl();
         this.enable1 = new BasicControls.ButtonEnable();
         this.inputs1 = new M3311.Inputs();
         this.outputs1 = new M3311.Outputs();
         this.pages = new System.Windows.Forms.TabControl();
         this.tabPage1 = new System.Windows.Forms.TabPage();
         this.tabPage2 = new System.Windows.Forms.TabPage();
         this.tabPage3 = new System.Windows.Forms.TabPage();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.edit_Delay2 = new BasicControls.EditControl();
         this.edit_Pickup2 = new BasicControls.EditControl();
         this.enable2 = new BasicControls.ButtonEnable();
         this.inputs2 = new M3311.Inputs();
         this.outputs2 = new M3311.Outputs();
         this.groupBox1.SuspendLayout();
         this.pages.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.SuspendLayout();
         // 
         // save
         // 
         this.save.Location = new System.Drawing.Point(417, 292);
         this.save.Click += new System.EventHandler(this._Save_Click);
         // 
         // cancel
         // 
         this.cancel.Location = new System.Drawing.Point(507, 292);
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.edit_Delay1);
         this.groupBox1.Controls.Add(this.edit_Pickup1);
         this.groupBox1.Controls.Add(this.enable1);
         this.groupBox1.Controls.Add(this.inputs1);
         this.groupBox1.Controls.Add(this.outputs1);
         this.groupBox1.Location = new System.Drawing.Point(18, 34);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(562, 117);
         this.groupBox1.TabIndex = 12;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "#1";
         // 
         // edit_Delay1
         // 
         this.edit_Delay1.Caption = "Time Delay:";
         this.edit_Delay1.Location = new System.Drawing.Point(39, 36);
         this.edit_Delay1.Name = "edit_Delay1";
         this.edit_Delay1.Size = new System.Drawing.Size(417, 24);
         this.edit_Delay1.TabIndex = 9;
         this.edit_Delay1.Unit = "Cycles";
         // 
         // edit_Pickup1
         // 
         this.edit_Pickup1.Caption = "Pickup:";
         this.edit_Pickup1.Location = new System.Drawing.Point(28, 15);
         this.edit_Pickup1.Name = "edit_Pickup1";
         this.edit_Pickup1.Size = new System.Drawing.Size(428, 21);
         this.edit_Pickup1.TabIndex = 8;
         this.edit_Pickup1.Unit = "A";
         // 
         // enable1
         // 
         this.enable1.ForeColor = System.Drawing.Color.Navy;
         this.enable1.Group = this.groupBox1;
         this.enable1.Location = new System.Drawing.Point(481, 14);
         this.enable1.Name = "enable1";
         this.enable1.Size = new System.Drawing.Size(70, 26);
         this.enable1.TabIndex = 7;
         this.enable1.UseVisualStyleBackColor = true;
         // 
         // inputs1
         // 
         this.inputs1.CountPerRow = 6;
         this.inputs1.Location = new System.Drawing.Point(312, 66);
         this.inputs1.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
         this.inputs1.Name = "inputs1";
         this.inputs1.Size = new System.Drawing.Size(241, 44);
         this.inputs1.TabIndex = 6;
         // 
         // outputs1
         // 
         this.outputs1.Location = new System.Drawing.Point(8, 66);
         this.outputs1.Name = "outputs1";
         this.outputs1.Size = new System.Drawing.Size(298, 44);
         this.outputs1.TabIndex = 5;
         // 
         // pages
         // 
         this.pages.Controls.Add(this.tabPage1);
         this.pages.Controls.Add(this.tabPage2);
         this.pages.Controls.Add(this.tabPage3);
         this.pages.Location = new System.Drawing.Point(7, 6);
         this.pages.Name = "pages";
         this.pages.SelectedIndex = 0;
         this.pages.Size = new System.Drawing.Size(584, 280);
         this.pages.TabIndex = 13;
         this.pages.SelectedIndexChanged += new System.EventHandler(this.pages_SelectedIndexChanged);
         // 
         // tabPage1
         // 
         this.tabPage1.Location = new System.Drawing.Point(4, 22);
         this.tabPage1.Name = "tabPage1";
         this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
         this.tabPage1.Size = new System.Drawing.Size(576, 254);
         this.tabPage1.TabIndex = 0;
         this.tabPage1.Tag = "W1";
         this.tabPage1.Text = "Winding 1";
         this.tabPage1.UseVisualStyleBackColor = true;
         // 
         // tabPage2
         // 
         this.tabPage2.Location = new System.Drawing.Point(4, 22);
         this.tabPage2.Name = "tabPage2";
         this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
         this.tabPage2.Size = new System.Drawing.Size(576, 254);
         this.tabPage2.TabIndex = 1;
         this.tabPage2.Tag = "W2";
         this.tabPage2.Text = "Winding 2";
         this.tabPage2.UseVisualStyleBackColor = true;
         // 
         // tabPage3
         // 
         this.tabPage3.Location = new System.Drawing.Point(4, 22);
         this.tabPage3.Name = "tabPage3";
         this.tabPage3.Size = new System.Drawing.Size(576, 254);
         this.tabPage3.TabIndex = 2;
         this.tabPage3.Tag = "W3";
         this.tabPage3.Text = "Winding 3";
         this.tabPage3.UseVisualStyleBackColor = true;
         // 
         // groupBox2
         // 
         this.groupBox2.Controls.Add(this.edit_Delay2);
         this.groupBox2.Controls.Add(this.edit_Pickup2);
         this.groupBox2.Controls.Add(this.enable2);
         this.groupBox2.Controls.Add(this.inputs2);
         this.groupBox2.Controls.Add(this.outputs2);
         this.groupBox2.Location = new System.Drawing.Point(18, 157);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size(562, 117);
         this.groupBox2.TabIndex = 14;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "#2";
         // 
         // edit_Delay2
         // 
         this.edit_Delay2.Caption = "Time Delay:";
         this.edit_Delay2.Location = new System.Drawing.Point(39, 36);
         this.edit_Delay2.Name = "edit_Delay2";
         this.edit_Delay2.Size = new System.Drawing.Size(417, 24);
         this.edit_Delay2.TabIndex = 9;
         this.edit_Delay2.Unit = "Cycles";
         // 
         // edit_Pickup2
         // 
         this.edit_Pickup2.Caption = "Pickup:";
         this.edit_Pickup2.Location = new System.Drawing.Point(28, 15);
         this.edit_Pickup2.Name = "edit_Pickup2";
         this.edit_Pickup2.Size = new System.Drawing.Size(428, 21);
         this.edit_Pickup2.TabIndex = 8;
         this.edit_Pickup2.Unit = "A";
         // 
         // enable2
         // 
         this.enable2.ForeColor = System.Drawing.Color.Navy;
         this.enable2.Group = this.groupBox2;
         this.enable2.Location = new System.Drawing.Point(480, 14);
         this.enable2.Name = "enable2";
         this.enable2.Size = new System.Drawing.Size(70, 26);
         this.enable2.TabIndex = 7;
         this.enable2.UseVisualStyleBackColor = true;
         // 
         // inputs2
         // 
         this.inputs2.CountPerRow = 6;
         this.inputs2.Location = new System.Drawing.Point(312, 66);
         this.inputs2.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
         this.inputs2.Name = "inputs2";
         this.inputs2.Size = new System.Drawing.Size(241, 44);
         this.inputs2.TabIndex = 6;
         // 
         // outputs2
         // 
         this.outputs2.Location = new System.Drawing.Point(8, 66);
         this.outputs2.Name = "outputs2";
         this.outputs2.Size = new System.Drawing.Size(298, 44);
         this.outputs2.TabIndex = 5;
         // 
         // FormF50
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.ClientSize = new System.Drawing.Size(597, 323);
         this.Controls.Add(this.groupBox2);
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.pages);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Name = "FormF50";
         this.Text = "50: Instantaneous Phase Overcurrent";
         this.Controls.SetChildIndex(this.cancel, 0);
         this.Controls.SetChildIndex(this.pages, 0);
         this.Controls.SetChildIndex(this.save, 0);
         this.Controls.SetChildIndex(this.groupBox1, 0);
         this.Controls.SetChildIndex(this.groupBox2, 0);
         this.groupBox1.ResumeLayout(false);
         this.pages.ResumeLayout(false);
         this.groupBox2.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
