namespace M3310
{
    partial class FormStatus
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.group_Status = new System.Windows.Forms.GroupBox();
            this.cStatusLabel30 = new M3310.CStatusLabel();
            this.cStatusLabel27 = new M3310.CStatusLabel();
            this.cStatusLabel28 = new M3310.CStatusLabel();
            this.cStatusLabel26 = new M3310.CStatusLabel();
            this.cStatusLabel25 = new M3310.CStatusLabel();
            this.cStatusLabel22 = new M3310.CStatusLabel();
            this.cStatusLabel23 = new M3310.CStatusLabel();
            this.cStatusLabel24 = new M3310.CStatusLabel();
            this.cStatusLabel20 = new M3310.CStatusLabel();
            this.cStatusLabel21 = new M3310.CStatusLabel();
            this.cStatusLabel18 = new M3310.CStatusLabel();
            this.cStatusLabel19 = new M3310.CStatusLabel();
            this.cStatusLabel9 = new M3310.CStatusLabel();
            this.cStatusLabel10 = new M3310.CStatusLabel();
            this.cStatusLabel11 = new M3310.CStatusLabel();
            this.cStatusLabel12 = new M3310.CStatusLabel();
            this.cStatusLabel13 = new M3310.CStatusLabel();
            this.cStatusLabel14 = new M3310.CStatusLabel();
            this.cStatusLabel15 = new M3310.CStatusLabel();
            this.cStatusLabel16 = new M3310.CStatusLabel();
            this.cStatusLabel17 = new M3310.CStatusLabel();
            this.cStatusLabel6 = new M3310.CStatusLabel();
            this.cStatusLabel7 = new M3310.CStatusLabel();
            this.cStatusLabel8 = new M3310.CStatusLabel();
            this.cStatusLabel3 = new M3310.CStatusLabel();
            this.cStatusLabel4 = new M3310.CStatusLabel();
            this.cStatusLabel5 = new M3310.CStatusLabel();
            this.cStatusLabel2 = new M3310.CStatusLabel();
            this.cStatusLabel1 = new M3310.CStatusLabel();
            this.cExLabel1 = new M3310.CStatusLabel();
            this._IOGroup = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.led_Timeout = new BasicControls.LEDControl(this.components);
            this.led_Pickup = new BasicControls.LEDControl(this.components);
            this.group_Status.SuspendLayout();
            this._IOGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // group_Status
            // 
            this.group_Status.Controls.Add(this.cStatusLabel30);
            this.group_Status.Controls.Add(this.cStatusLabel27);
            this.group_Status.Controls.Add(this.cStatusLabel28);
            this.group_Status.Controls.Add(this.cStatusLabel26);
            this.group_Status.Controls.Add(this.cStatusLabel25);
            this.group_Status.Controls.Add(this.cStatusLabel22);
            this.group_Status.Controls.Add(this.cStatusLabel23);
            this.group_Status.Controls.Add(this.cStatusLabel24);
            this.group_Status.Controls.Add(this.cStatusLabel20);
            this.group_Status.Controls.Add(this.cStatusLabel21);
            this.group_Status.Controls.Add(this.cStatusLabel18);
            this.group_Status.Controls.Add(this.cStatusLabel19);
            this.group_Status.Controls.Add(this.cStatusLabel9);
            this.group_Status.Controls.Add(this.cStatusLabel10);
            this.group_Status.Controls.Add(this.cStatusLabel11);
            this.group_Status.Controls.Add(this.cStatusLabel12);
            this.group_Status.Controls.Add(this.cStatusLabel13);
            this.group_Status.Controls.Add(this.cStatusLabel14);
            this.group_Status.Controls.Add(this.cStatusLabel15);
            this.group_Status.Controls.Add(this.cStatusLabel16);
            this.group_Status.Controls.Add(this.cStatusLabel17);
            this.group_Status.Controls.Add(this.cStatusLabel6);
            this.group_Status.Controls.Add(this.cStatusLabel7);
            this.group_Status.Controls.Add(this.cStatusLabel8);
            this.group_Status.Controls.Add(this.cStatusLabel3);
            this.group_Status.Controls.Add(this.cStatusLabel4);
            this.group_Status.Controls.Add(this.cStatusLabel5);
            this.group_Status.Controls.Add(this.cStatusLabel2);
            this.group_Status.Controls.Add(this.cStatusLabel1);
            this.group_Status.Controls.Add(this.cExLabel1);
            this.group_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.group_Status.Location = new System.Drawing.Point(5, 3);
            this.group_Status.Name = "group_Status";
            this.group_Status.Size = new System.Drawing.Size(546, 287);
            this.group_Status.TabIndex = 8;
            this.group_Status.TabStop = false;
            this.group_Status.Text = "Function Pickup/Timeout";
            // 
            // cStatusLabel30
            // 
            this.cStatusLabel30.AutoEllipsis = true;
            this.cStatusLabel30.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel30.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel30.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel30.Location = new System.Drawing.Point(273, 259);
            this.cStatusLabel30.Name = "cStatusLabel30";
            this.cStatusLabel30.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel30.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel30.TabIndex = 29;
            this.cStatusLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel27
            // 
            this.cStatusLabel27.AutoEllipsis = true;
            this.cStatusLabel27.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel27.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel27.Location = new System.Drawing.Point(273, 242);
            this.cStatusLabel27.Name = "cStatusLabel27";
            this.cStatusLabel27.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel27.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel27.TabIndex = 28;
            this.cStatusLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel28
            // 
            this.cStatusLabel28.AutoEllipsis = true;
            this.cStatusLabel28.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel28.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel28.Location = new System.Drawing.Point(273, 225);
            this.cStatusLabel28.Name = "cStatusLabel28";
            this.cStatusLabel28.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel28.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel28.TabIndex = 27;
            this.cStatusLabel28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel26
            // 
            this.cStatusLabel26.AutoEllipsis = true;
            this.cStatusLabel26.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel26.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel26.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel26.Location = new System.Drawing.Point(273, 208);
            this.cStatusLabel26.Name = "cStatusLabel26";
            this.cStatusLabel26.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel26.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel26.TabIndex = 26;
            this.cStatusLabel26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel25
            // 
            this.cStatusLabel25.AutoEllipsis = true;
            this.cStatusLabel25.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel25.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel25.Location = new System.Drawing.Point(273, 191);
            this.cStatusLabel25.Name = "cStatusLabel25";
            this.cStatusLabel25.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel25.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel25.TabIndex = 25;
            this.cStatusLabel25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel22
            // 
            this.cStatusLabel22.AutoEllipsis = true;
            this.cStatusLabel22.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel22.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel22.Location = new System.Drawing.Point(273, 174);
            this.cStatusLabel22.Name = "cStatusLabel22";
            this.cStatusLabel22.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel22.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel22.TabIndex = 24;
            this.cStatusLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel23
            // 
            this.cStatusLabel23.AutoEllipsis = true;
            this.cStatusLabel23.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel23.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel23.Location = new System.Drawing.Point(273, 157);
            this.cStatusLabel23.Name = "cStatusLabel23";
            this.cStatusLabel23.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel23.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel23.TabIndex = 23;
            this.cStatusLabel23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel24
            // 
            this.cStatusLabel24.AutoEllipsis = true;
            this.cStatusLabel24.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel24.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel24.Location = new System.Drawing.Point(273, 140);
            this.cStatusLabel24.Name = "cStatusLabel24";
            this.cStatusLabel24.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel24.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel24.TabIndex = 22;
            this.cStatusLabel24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel20
            // 
            this.cStatusLabel20.AutoEllipsis = true;
            this.cStatusLabel20.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel20.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel20.Location = new System.Drawing.Point(273, 123);
            this.cStatusLabel20.Name = "cStatusLabel20";
            this.cStatusLabel20.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel20.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel20.TabIndex = 21;
            this.cStatusLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel21
            // 
            this.cStatusLabel21.AutoEllipsis = true;
            this.cStatusLabel21.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel21.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel21.Location = new System.Drawing.Point(273, 106);
            this.cStatusLabel21.Name = "cStatusLabel21";
            this.cStatusLabel21.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel21.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel21.TabIndex = 20;
            this.cStatusLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel18
            // 
            this.cStatusLabel18.AutoEllipsis = true;
            this.cStatusLabel18.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel18.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel18.Location = new System.Drawing.Point(273, 89);
            this.cStatusLabel18.Name = "cStatusLabel18";
            this.cStatusLabel18.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel18.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel18.TabIndex = 19;
            this.cStatusLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel19
            // 
            this.cStatusLabel19.AutoEllipsis = true;
            this.cStatusLabel19.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel19.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel19.Location = new System.Drawing.Point(273, 72);
            this.cStatusLabel19.Name = "cStatusLabel19";
            this.cStatusLabel19.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel19.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel19.TabIndex = 18;
            this.cStatusLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel9
            // 
            this.cStatusLabel9.AutoEllipsis = true;
            this.cStatusLabel9.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel9.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel9.Location = new System.Drawing.Point(273, 55);
            this.cStatusLabel9.Name = "cStatusLabel9";
            this.cStatusLabel9.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel9.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel9.TabIndex = 17;
            this.cStatusLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel10
            // 
            this.cStatusLabel10.AutoEllipsis = true;
            this.cStatusLabel10.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel10.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel10.Location = new System.Drawing.Point(273, 38);
            this.cStatusLabel10.Name = "cStatusLabel10";
            this.cStatusLabel10.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel10.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel10.TabIndex = 16;
            this.cStatusLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel11
            // 
            this.cStatusLabel11.AutoEllipsis = true;
            this.cStatusLabel11.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel11.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel11.Location = new System.Drawing.Point(273, 21);
            this.cStatusLabel11.Name = "cStatusLabel11";
            this.cStatusLabel11.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel11.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel11.TabIndex = 15;
            this.cStatusLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel12
            // 
            this.cStatusLabel12.AutoEllipsis = true;
            this.cStatusLabel12.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel12.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel12.Location = new System.Drawing.Point(11, 259);
            this.cStatusLabel12.Name = "cStatusLabel12";
            this.cStatusLabel12.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel12.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel12.TabIndex = 14;
            this.cStatusLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel13
            // 
            this.cStatusLabel13.AutoEllipsis = true;
            this.cStatusLabel13.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel13.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel13.Location = new System.Drawing.Point(11, 242);
            this.cStatusLabel13.Name = "cStatusLabel13";
            this.cStatusLabel13.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel13.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel13.TabIndex = 13;
            this.cStatusLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel14
            // 
            this.cStatusLabel14.AutoEllipsis = true;
            this.cStatusLabel14.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel14.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel14.Location = new System.Drawing.Point(11, 225);
            this.cStatusLabel14.Name = "cStatusLabel14";
            this.cStatusLabel14.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel14.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel14.TabIndex = 12;
            this.cStatusLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel15
            // 
            this.cStatusLabel15.AutoEllipsis = true;
            this.cStatusLabel15.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel15.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel15.Location = new System.Drawing.Point(11, 208);
            this.cStatusLabel15.Name = "cStatusLabel15";
            this.cStatusLabel15.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel15.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel15.TabIndex = 11;
            this.cStatusLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel16
            // 
            this.cStatusLabel16.AutoEllipsis = true;
            this.cStatusLabel16.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel16.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel16.Location = new System.Drawing.Point(11, 191);
            this.cStatusLabel16.Name = "cStatusLabel16";
            this.cStatusLabel16.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel16.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel16.TabIndex = 10;
            this.cStatusLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel17
            // 
            this.cStatusLabel17.AutoEllipsis = true;
            this.cStatusLabel17.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel17.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel17.Location = new System.Drawing.Point(11, 174);
            this.cStatusLabel17.Name = "cStatusLabel17";
            this.cStatusLabel17.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel17.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel17.TabIndex = 9;
            this.cStatusLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel6
            // 
            this.cStatusLabel6.AutoEllipsis = true;
            this.cStatusLabel6.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel6.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel6.Location = new System.Drawing.Point(11, 157);
            this.cStatusLabel6.Name = "cStatusLabel6";
            this.cStatusLabel6.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel6.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel6.TabIndex = 8;
            this.cStatusLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel7
            // 
            this.cStatusLabel7.AutoEllipsis = true;
            this.cStatusLabel7.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel7.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel7.Location = new System.Drawing.Point(11, 140);
            this.cStatusLabel7.Name = "cStatusLabel7";
            this.cStatusLabel7.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel7.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel7.TabIndex = 7;
            this.cStatusLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel8
            // 
            this.cStatusLabel8.AutoEllipsis = true;
            this.cStatusLabel8.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel8.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel8.Location = new System.Drawing.Point(11, 123);
            this.cStatusLabel8.Name = "cStatusLabel8";
            this.cStatusLabel8.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel8.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel8.TabIndex = 6;
            this.cStatusLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel3
            // 
            this.cStatusLabel3.AutoEllipsis = true;
            this.cStatusLabel3.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel3.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel3.Location = new System.Drawing.Point(11, 106);
            this.cStatusLabel3.Name = "cStatusLabel3";
            this.cStatusLabel3.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel3.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel3.TabIndex = 5;
            this.cStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel4
            // 
            this.cStatusLabel4.AutoEllipsis = true;
            this.cStatusLabel4.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel4.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel4.Location = new System.Drawing.Point(11, 89);
            this.cStatusLabel4.Name = "cStatusLabel4";
            this.cStatusLabel4.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel4.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel4.TabIndex = 4;
            this.cStatusLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel5
            // 
            this.cStatusLabel5.AutoEllipsis = true;
            this.cStatusLabel5.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel5.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel5.Location = new System.Drawing.Point(11, 72);
            this.cStatusLabel5.Name = "cStatusLabel5";
            this.cStatusLabel5.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel5.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel5.TabIndex = 3;
            this.cStatusLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel2
            // 
            this.cStatusLabel2.AutoEllipsis = true;
            this.cStatusLabel2.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel2.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel2.Location = new System.Drawing.Point(11, 55);
            this.cStatusLabel2.Name = "cStatusLabel2";
            this.cStatusLabel2.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel2.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel2.TabIndex = 2;
            this.cStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel1
            // 
            this.cStatusLabel1.AutoEllipsis = true;
            this.cStatusLabel1.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel1.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel1.Location = new System.Drawing.Point(11, 38);
            this.cStatusLabel1.Name = "cStatusLabel1";
            this.cStatusLabel1.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cStatusLabel1.Size = new System.Drawing.Size(261, 16);
            this.cStatusLabel1.TabIndex = 1;
            this.cStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cExLabel1
            // 
            this.cExLabel1.AutoEllipsis = true;
            this.cExLabel1.BackColor = System.Drawing.Color.Gainsboro;
            this.cExLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cExLabel1.ForeColor = System.Drawing.Color.Navy;
            this.cExLabel1.Location = new System.Drawing.Point(11, 21);
            this.cExLabel1.Name = "cExLabel1";
            this.cExLabel1.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.cExLabel1.Size = new System.Drawing.Size(261, 16);
            this.cExLabel1.TabIndex = 0;
            this.cExLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _IOGroup
            // 
            this._IOGroup.Controls.Add(this.label11);
            this._IOGroup.Controls.Add(this.label14);
            this._IOGroup.Controls.Add(this.label17);
            this._IOGroup.Controls.Add(this.label18);
            this._IOGroup.Controls.Add(this.label19);
            this._IOGroup.Controls.Add(this.label20);
            this._IOGroup.Controls.Add(this.label21);
            this._IOGroup.Controls.Add(this.label25);
            this._IOGroup.Controls.Add(this.label86);
            this._IOGroup.Controls.Add(this.label85);
            this._IOGroup.Controls.Add(this.label84);
            this._IOGroup.Controls.Add(this.label83);
            this._IOGroup.Controls.Add(this.label82);
            this._IOGroup.Controls.Add(this.label81);
            this._IOGroup.Location = new System.Drawing.Point(5, 296);
            this._IOGroup.Name = "_IOGroup";
            this._IOGroup.Size = new System.Drawing.Size(546, 73);
            this._IOGroup.TabIndex = 9;
            this._IOGroup.TabStop = false;
            this._IOGroup.Text = "Inputs and Outputs";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.LightGray;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.ForeColor = System.Drawing.Color.Navy;
            this.label11.Location = new System.Drawing.Point(467, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 22);
            this.label11.TabIndex = 23;
            this.label11.Text = "Output 8";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.LightGray;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.ForeColor = System.Drawing.Color.Navy;
            this.label14.Location = new System.Drawing.Point(402, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 22);
            this.label14.TabIndex = 22;
            this.label14.Text = "Output 7";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.LightGray;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label17.ForeColor = System.Drawing.Color.Navy;
            this.label17.Location = new System.Drawing.Point(337, 42);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(64, 22);
            this.label17.TabIndex = 21;
            this.label17.Text = "Output 6";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.LightGray;
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.ForeColor = System.Drawing.Color.Navy;
            this.label18.Location = new System.Drawing.Point(272, 42);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(64, 22);
            this.label18.TabIndex = 20;
            this.label18.Text = "Output 5";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.LightGray;
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label19.ForeColor = System.Drawing.Color.Navy;
            this.label19.Location = new System.Drawing.Point(207, 42);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 22);
            this.label19.TabIndex = 19;
            this.label19.Text = "Output 4";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.LightGray;
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label20.ForeColor = System.Drawing.Color.Navy;
            this.label20.Location = new System.Drawing.Point(142, 42);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(64, 22);
            this.label20.TabIndex = 18;
            this.label20.Text = "Output 3";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.LightGray;
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label21.ForeColor = System.Drawing.Color.Navy;
            this.label21.Location = new System.Drawing.Point(77, 42);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(64, 22);
            this.label21.TabIndex = 17;
            this.label21.Text = "Output 2";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.LightGray;
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label25.ForeColor = System.Drawing.Color.Navy;
            this.label25.Location = new System.Drawing.Point(12, 42);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(64, 22);
            this.label25.TabIndex = 16;
            this.label25.Text = "Output 1";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label86
            // 
            this.label86.BackColor = System.Drawing.Color.LightGray;
            this.label86.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label86.ForeColor = System.Drawing.Color.Navy;
            this.label86.Location = new System.Drawing.Point(446, 19);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(85, 22);
            this.label86.TabIndex = 5;
            this.label86.Text = "Input 6";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label85
            // 
            this.label85.BackColor = System.Drawing.Color.LightGray;
            this.label85.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label85.ForeColor = System.Drawing.Color.Navy;
            this.label85.Location = new System.Drawing.Point(359, 19);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(86, 22);
            this.label85.TabIndex = 4;
            this.label85.Text = "Input 5";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label84
            // 
            this.label84.BackColor = System.Drawing.Color.LightGray;
            this.label84.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label84.ForeColor = System.Drawing.Color.Navy;
            this.label84.Location = new System.Drawing.Point(272, 19);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(86, 22);
            this.label84.TabIndex = 3;
            this.label84.Text = "Input 4";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label83
            // 
            this.label83.BackColor = System.Drawing.Color.LightGray;
            this.label83.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label83.ForeColor = System.Drawing.Color.Navy;
            this.label83.Location = new System.Drawing.Point(184, 19);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(87, 22);
            this.label83.TabIndex = 2;
            this.label83.Text = "Input 3";
            this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label82
            // 
            this.label82.BackColor = System.Drawing.Color.LightGray;
            this.label82.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label82.ForeColor = System.Drawing.Color.Navy;
            this.label82.Location = new System.Drawing.Point(97, 19);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(86, 22);
            this.label82.TabIndex = 1;
            this.label82.Text = "Input 2";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label81
            // 
            this.label81.BackColor = System.Drawing.Color.LightGray;
            this.label81.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label81.ForeColor = System.Drawing.Color.Navy;
            this.label81.Location = new System.Drawing.Point(12, 19);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(84, 22);
            this.label81.TabIndex = 0;
            this.label81.Text = "Input 1";
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // led_Timeout
            // 
            this.led_Timeout.BackColor = System.Drawing.Color.Gainsboro;
            this.led_Timeout.ForeColor = System.Drawing.Color.Red;
            this.led_Timeout.Location = new System.Drawing.Point(31, 391);
            this.led_Timeout.Name = "led_Timeout";
            this.led_Timeout.Size = new System.Drawing.Size(12, 12);
            this.led_Timeout.TabIndex = 77;
            this.led_Timeout.Text = "ledControl1";
            this.led_Timeout.Visible = false;
            // 
            // led_Pickup
            // 
            this.led_Pickup.BackColor = System.Drawing.Color.Gainsboro;
            this.led_Pickup.ForeColor = System.Drawing.Color.GreenYellow;
            this.led_Pickup.Location = new System.Drawing.Point(9, 391);
            this.led_Pickup.Name = "led_Pickup";
            this.led_Pickup.Size = new System.Drawing.Size(12, 12);
            this.led_Pickup.TabIndex = 76;
            this.led_Pickup.Text = "ledControl1";
            this.led_Pickup.Visible = false;
            // 
            // FormStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(558, 376);
            this.Controls.Add(this.led_Timeout);
            this.Controls.Add(this.led_Pickup);
            this.Controls.Add(this._IOGroup);
            this.Controls.Add(this.group_Status);
            this.Name = "FormStatus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Function Status";
            this.Load += new System.EventHandler(this.FormStatus_Load);
            this.SizeChanged += new System.EventHandler(this.FormStatus_SizeChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormStatus_FormClosed);
            this.group_Status.ResumeLayout(false);
            this._IOGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox group_Status;
        private CStatusLabel cExLabel1;
        private CStatusLabel cStatusLabel30;
        private CStatusLabel cStatusLabel27;
        private CStatusLabel cStatusLabel28;
        private CStatusLabel cStatusLabel26;
        private CStatusLabel cStatusLabel25;
        private CStatusLabel cStatusLabel22;
        private CStatusLabel cStatusLabel23;
        private CStatusLabel cStatusLabel24;
        private CStatusLabel cStatusLabel20;
        private CStatusLabel cStatusLabel21;
        private CStatusLabel cStatusLabel18;
        private CStatusLabel cStatusLabel19;
        private CStatusLabel cStatusLabel9;
        private CStatusLabel cStatusLabel10;
        private CStatusLabel cStatusLabel11;
        private CStatusLabel cStatusLabel12;
        private CStatusLabel cStatusLabel13;
        private CStatusLabel cStatusLabel14;
        private CStatusLabel cStatusLabel15;
        private CStatusLabel cStatusLabel16;
        private CStatusLabel cStatusLabel17;
        private CStatusLabel cStatusLabel6;
        private CStatusLabel cStatusLabel7;
        private CStatusLabel cStatusLabel8;
        private CStatusLabel cStatusLabel3;
        private CStatusLabel cStatusLabel4;
        private CStatusLabel cStatusLabel5;
        private CStatusLabel cStatusLabel2;
        private CStatusLabel cStatusLabel1;
        private System.Windows.Forms.GroupBox _IOGroup;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label81;
        private BasicControls.LEDControl led_Timeout;
        private BasicControls.LEDControl led_Pickup;
    }
}
