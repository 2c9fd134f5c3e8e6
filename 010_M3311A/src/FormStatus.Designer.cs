namespace M3311A
{
    partial class FormStatus
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStatus));
            this.group_Status = new System.Windows.Forms.GroupBox();
            this.cStatusLabel76 = new M3311A.CStatusLabel();
            this.cStatusLabel75 = new M3311A.CStatusLabel();
            this.cStatusLabel74 = new M3311A.CStatusLabel();
            this.cStatusLabel70 = new M3311A.CStatusLabel();
            this.cStatusLabel71 = new M3311A.CStatusLabel();
            this.cStatusLabel72 = new M3311A.CStatusLabel();
            this.cStatusLabel73 = new M3311A.CStatusLabel();
            this.cStatusLabel66 = new M3311A.CStatusLabel();
            this.cStatusLabel67 = new M3311A.CStatusLabel();
            this.cStatusLabel68 = new M3311A.CStatusLabel();
            this.cStatusLabel69 = new M3311A.CStatusLabel();
            this.cStatusLabel62 = new M3311A.CStatusLabel();
            this.cStatusLabel63 = new M3311A.CStatusLabel();
            this.cStatusLabel64 = new M3311A.CStatusLabel();
            this.cStatusLabel65 = new M3311A.CStatusLabel();
            this.cStatusLabel58 = new M3311A.CStatusLabel();
            this.cStatusLabel59 = new M3311A.CStatusLabel();
            this.cStatusLabel60 = new M3311A.CStatusLabel();
            this.cStatusLabel61 = new M3311A.CStatusLabel();
            this.cStatusLabel54 = new M3311A.CStatusLabel();
            this.cStatusLabel55 = new M3311A.CStatusLabel();
            this.cStatusLabel56 = new M3311A.CStatusLabel();
            this.cStatusLabel57 = new M3311A.CStatusLabel();
            this.cStatusLabel52 = new M3311A.CStatusLabel();
            this.cStatusLabel53 = new M3311A.CStatusLabel();
            this.cStatusLabel51 = new M3311A.CStatusLabel();
            this.cStatusLabel50 = new M3311A.CStatusLabel();
            this.cStatusLabel49 = new M3311A.CStatusLabel();
            this.cStatusLabel43 = new M3311A.CStatusLabel();
            this.cStatusLabel44 = new M3311A.CStatusLabel();
            this.cStatusLabel45 = new M3311A.CStatusLabel();
            this.cStatusLabel46 = new M3311A.CStatusLabel();
            this.cStatusLabel47 = new M3311A.CStatusLabel();
            this.cStatusLabel48 = new M3311A.CStatusLabel();
            this.cStatusLabel37 = new M3311A.CStatusLabel();
            this.cStatusLabel38 = new M3311A.CStatusLabel();
            this.cStatusLabel39 = new M3311A.CStatusLabel();
            this.cStatusLabel40 = new M3311A.CStatusLabel();
            this.cStatusLabel41 = new M3311A.CStatusLabel();
            this.cStatusLabel42 = new M3311A.CStatusLabel();
            this.cStatusLabel31 = new M3311A.CStatusLabel();
            this.cStatusLabel32 = new M3311A.CStatusLabel();
            this.cStatusLabel33 = new M3311A.CStatusLabel();
            this.cStatusLabel34 = new M3311A.CStatusLabel();
            this.cStatusLabel35 = new M3311A.CStatusLabel();
            this.cStatusLabel36 = new M3311A.CStatusLabel();
            this.cStatusLabel29 = new M3311A.CStatusLabel();
            this.cStatusLabel30 = new M3311A.CStatusLabel();
            this.cStatusLabel27 = new M3311A.CStatusLabel();
            this.cStatusLabel28 = new M3311A.CStatusLabel();
            this.cStatusLabel26 = new M3311A.CStatusLabel();
            this.cStatusLabel25 = new M3311A.CStatusLabel();
            this.cStatusLabel22 = new M3311A.CStatusLabel();
            this.cStatusLabel23 = new M3311A.CStatusLabel();
            this.cStatusLabel24 = new M3311A.CStatusLabel();
            this.cStatusLabel20 = new M3311A.CStatusLabel();
            this.cStatusLabel21 = new M3311A.CStatusLabel();
            this.cStatusLabel18 = new M3311A.CStatusLabel();
            this.cStatusLabel19 = new M3311A.CStatusLabel();
            this.cStatusLabel9 = new M3311A.CStatusLabel();
            this.cStatusLabel10 = new M3311A.CStatusLabel();
            this.cStatusLabel11 = new M3311A.CStatusLabel();
            this.cStatusLabel12 = new M3311A.CStatusLabel();
            this.cStatusLabel13 = new M3311A.CStatusLabel();
            this.cStatusLabel14 = new M3311A.CStatusLabel();
            this.cStatusLabel15 = new M3311A.CStatusLabel();
            this.cStatusLabel16 = new M3311A.CStatusLabel();
            this.cStatusLabel17 = new M3311A.CStatusLabel();
            this.cStatusLabel6 = new M3311A.CStatusLabel();
            this.cStatusLabel7 = new M3311A.CStatusLabel();
            this.cStatusLabel8 = new M3311A.CStatusLabel();
            this.cStatusLabel3 = new M3311A.CStatusLabel();
            this.cStatusLabel4 = new M3311A.CStatusLabel();
            this.cStatusLabel5 = new M3311A.CStatusLabel();
            this.cStatusLabel2 = new M3311A.CStatusLabel();
            this.cStatusLabel1 = new M3311A.CStatusLabel();
            this.cExLabel1 = new M3311A.CStatusLabel();
            this.group_Outputs = new System.Windows.Forms.GroupBox();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.group_Inputs = new System.Windows.Forms.GroupBox();
            this.label90 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.led_Timeout = new BasicControls.LEDControl(this.components);
            this.led_Pickup = new BasicControls.LEDControl(this.components);
            this.group_Status.SuspendLayout();
            this.group_Outputs.SuspendLayout();
            this.group_Inputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // group_Status
            // 
            this.group_Status.Controls.Add(this.cStatusLabel76);
            this.group_Status.Controls.Add(this.cStatusLabel75);
            this.group_Status.Controls.Add(this.cStatusLabel74);
            this.group_Status.Controls.Add(this.cStatusLabel70);
            this.group_Status.Controls.Add(this.cStatusLabel71);
            this.group_Status.Controls.Add(this.cStatusLabel72);
            this.group_Status.Controls.Add(this.cStatusLabel73);
            this.group_Status.Controls.Add(this.cStatusLabel66);
            this.group_Status.Controls.Add(this.cStatusLabel67);
            this.group_Status.Controls.Add(this.cStatusLabel68);
            this.group_Status.Controls.Add(this.cStatusLabel69);
            this.group_Status.Controls.Add(this.cStatusLabel62);
            this.group_Status.Controls.Add(this.cStatusLabel63);
            this.group_Status.Controls.Add(this.cStatusLabel64);
            this.group_Status.Controls.Add(this.cStatusLabel65);
            this.group_Status.Controls.Add(this.cStatusLabel58);
            this.group_Status.Controls.Add(this.cStatusLabel59);
            this.group_Status.Controls.Add(this.cStatusLabel60);
            this.group_Status.Controls.Add(this.cStatusLabel61);
            this.group_Status.Controls.Add(this.cStatusLabel54);
            this.group_Status.Controls.Add(this.cStatusLabel55);
            this.group_Status.Controls.Add(this.cStatusLabel56);
            this.group_Status.Controls.Add(this.cStatusLabel57);
            this.group_Status.Controls.Add(this.cStatusLabel52);
            this.group_Status.Controls.Add(this.cStatusLabel53);
            this.group_Status.Controls.Add(this.cStatusLabel51);
            this.group_Status.Controls.Add(this.cStatusLabel50);
            this.group_Status.Controls.Add(this.cStatusLabel49);
            this.group_Status.Controls.Add(this.cStatusLabel43);
            this.group_Status.Controls.Add(this.cStatusLabel44);
            this.group_Status.Controls.Add(this.cStatusLabel45);
            this.group_Status.Controls.Add(this.cStatusLabel46);
            this.group_Status.Controls.Add(this.cStatusLabel47);
            this.group_Status.Controls.Add(this.cStatusLabel48);
            this.group_Status.Controls.Add(this.cStatusLabel37);
            this.group_Status.Controls.Add(this.cStatusLabel38);
            this.group_Status.Controls.Add(this.cStatusLabel39);
            this.group_Status.Controls.Add(this.cStatusLabel40);
            this.group_Status.Controls.Add(this.cStatusLabel41);
            this.group_Status.Controls.Add(this.cStatusLabel42);
            this.group_Status.Controls.Add(this.cStatusLabel31);
            this.group_Status.Controls.Add(this.cStatusLabel32);
            this.group_Status.Controls.Add(this.cStatusLabel33);
            this.group_Status.Controls.Add(this.cStatusLabel34);
            this.group_Status.Controls.Add(this.cStatusLabel35);
            this.group_Status.Controls.Add(this.cStatusLabel36);
            this.group_Status.Controls.Add(this.cStatusLabel29);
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
            this.group_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.group_Status.Location = new System.Drawing.Point(5, 3);
            this.group_Status.Name = "group_Status";
            this.group_Status.Size = new System.Drawing.Size(545, 286);
            this.group_Status.TabIndex = 8;
            this.group_Status.TabStop = false;
            this.group_Status.Text = "Function Pickup/Timeout";
            // 
            // cStatusLabel76
            // 
            this.cStatusLabel76.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel76.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel76.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel76.Location = new System.Drawing.Point(430, 213);
            this.cStatusLabel76.Name = "cStatusLabel76";
            this.cStatusLabel76.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel76.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel76.TabIndex = 76;
            this.cStatusLabel76.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel75
            // 
            this.cStatusLabel75.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel75.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel75.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel75.Location = new System.Drawing.Point(430, 197);
            this.cStatusLabel75.Name = "cStatusLabel75";
            this.cStatusLabel75.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel75.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel75.TabIndex = 75;
            this.cStatusLabel75.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel74
            // 
            this.cStatusLabel74.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel74.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel74.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel74.Location = new System.Drawing.Point(430, 181);
            this.cStatusLabel74.Name = "cStatusLabel74";
            this.cStatusLabel74.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel74.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel74.TabIndex = 74;
            this.cStatusLabel74.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel70
            // 
            this.cStatusLabel70.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel70.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel70.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel70.Location = new System.Drawing.Point(430, 165);
            this.cStatusLabel70.Name = "cStatusLabel70";
            this.cStatusLabel70.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel70.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel70.TabIndex = 73;
            this.cStatusLabel70.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel71
            // 
            this.cStatusLabel71.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel71.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel71.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel71.Location = new System.Drawing.Point(430, 149);
            this.cStatusLabel71.Name = "cStatusLabel71";
            this.cStatusLabel71.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel71.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel71.TabIndex = 72;
            this.cStatusLabel71.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel72
            // 
            this.cStatusLabel72.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel72.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel72.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel72.Location = new System.Drawing.Point(430, 133);
            this.cStatusLabel72.Name = "cStatusLabel72";
            this.cStatusLabel72.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel72.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel72.TabIndex = 71;
            this.cStatusLabel72.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel73
            // 
            this.cStatusLabel73.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel73.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel73.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel73.Location = new System.Drawing.Point(430, 117);
            this.cStatusLabel73.Name = "cStatusLabel73";
            this.cStatusLabel73.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel73.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel73.TabIndex = 70;
            this.cStatusLabel73.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel66
            // 
            this.cStatusLabel66.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel66.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel66.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel66.Location = new System.Drawing.Point(430, 101);
            this.cStatusLabel66.Name = "cStatusLabel66";
            this.cStatusLabel66.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel66.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel66.TabIndex = 69;
            this.cStatusLabel66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel67
            // 
            this.cStatusLabel67.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel67.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel67.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel67.Location = new System.Drawing.Point(430, 85);
            this.cStatusLabel67.Name = "cStatusLabel67";
            this.cStatusLabel67.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel67.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel67.TabIndex = 68;
            this.cStatusLabel67.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel68
            // 
            this.cStatusLabel68.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel68.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel68.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel68.Location = new System.Drawing.Point(430, 69);
            this.cStatusLabel68.Name = "cStatusLabel68";
            this.cStatusLabel68.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel68.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel68.TabIndex = 67;
            this.cStatusLabel68.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel69
            // 
            this.cStatusLabel69.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel69.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel69.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel69.Location = new System.Drawing.Point(430, 53);
            this.cStatusLabel69.Name = "cStatusLabel69";
            this.cStatusLabel69.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel69.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel69.TabIndex = 66;
            this.cStatusLabel69.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel62
            // 
            this.cStatusLabel62.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel62.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel62.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel62.Location = new System.Drawing.Point(430, 37);
            this.cStatusLabel62.Name = "cStatusLabel62";
            this.cStatusLabel62.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel62.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel62.TabIndex = 65;
            this.cStatusLabel62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel63
            // 
            this.cStatusLabel63.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel63.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel63.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel63.Location = new System.Drawing.Point(430, 21);
            this.cStatusLabel63.Name = "cStatusLabel63";
            this.cStatusLabel63.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel63.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel63.TabIndex = 64;
            this.cStatusLabel63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel64
            // 
            this.cStatusLabel64.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel64.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel64.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel64.Location = new System.Drawing.Point(325, 261);
            this.cStatusLabel64.Name = "cStatusLabel64";
            this.cStatusLabel64.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel64.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel64.TabIndex = 63;
            this.cStatusLabel64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel65
            // 
            this.cStatusLabel65.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel65.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel65.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel65.Location = new System.Drawing.Point(325, 245);
            this.cStatusLabel65.Name = "cStatusLabel65";
            this.cStatusLabel65.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel65.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel65.TabIndex = 62;
            this.cStatusLabel65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel58
            // 
            this.cStatusLabel58.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel58.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel58.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel58.Location = new System.Drawing.Point(325, 229);
            this.cStatusLabel58.Name = "cStatusLabel58";
            this.cStatusLabel58.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel58.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel58.TabIndex = 61;
            this.cStatusLabel58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel59
            // 
            this.cStatusLabel59.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel59.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel59.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel59.Location = new System.Drawing.Point(325, 213);
            this.cStatusLabel59.Name = "cStatusLabel59";
            this.cStatusLabel59.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel59.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel59.TabIndex = 60;
            this.cStatusLabel59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel60
            // 
            this.cStatusLabel60.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel60.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel60.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel60.Location = new System.Drawing.Point(325, 197);
            this.cStatusLabel60.Name = "cStatusLabel60";
            this.cStatusLabel60.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel60.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel60.TabIndex = 59;
            this.cStatusLabel60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel61
            // 
            this.cStatusLabel61.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel61.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel61.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel61.Location = new System.Drawing.Point(325, 181);
            this.cStatusLabel61.Name = "cStatusLabel61";
            this.cStatusLabel61.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel61.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel61.TabIndex = 58;
            this.cStatusLabel61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel54
            // 
            this.cStatusLabel54.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel54.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel54.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel54.Location = new System.Drawing.Point(325, 165);
            this.cStatusLabel54.Name = "cStatusLabel54";
            this.cStatusLabel54.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel54.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel54.TabIndex = 57;
            this.cStatusLabel54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel55
            // 
            this.cStatusLabel55.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel55.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel55.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel55.Location = new System.Drawing.Point(325, 149);
            this.cStatusLabel55.Name = "cStatusLabel55";
            this.cStatusLabel55.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel55.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel55.TabIndex = 56;
            this.cStatusLabel55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel56
            // 
            this.cStatusLabel56.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel56.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel56.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel56.Location = new System.Drawing.Point(325, 133);
            this.cStatusLabel56.Name = "cStatusLabel56";
            this.cStatusLabel56.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel56.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel56.TabIndex = 55;
            this.cStatusLabel56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel57
            // 
            this.cStatusLabel57.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel57.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel57.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel57.Location = new System.Drawing.Point(325, 117);
            this.cStatusLabel57.Name = "cStatusLabel57";
            this.cStatusLabel57.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel57.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel57.TabIndex = 54;
            this.cStatusLabel57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel52
            // 
            this.cStatusLabel52.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel52.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel52.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel52.Location = new System.Drawing.Point(325, 101);
            this.cStatusLabel52.Name = "cStatusLabel52";
            this.cStatusLabel52.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel52.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel52.TabIndex = 53;
            this.cStatusLabel52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel53
            // 
            this.cStatusLabel53.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel53.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel53.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel53.Location = new System.Drawing.Point(325, 85);
            this.cStatusLabel53.Name = "cStatusLabel53";
            this.cStatusLabel53.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel53.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel53.TabIndex = 52;
            this.cStatusLabel53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel51
            // 
            this.cStatusLabel51.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel51.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel51.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel51.Location = new System.Drawing.Point(325, 69);
            this.cStatusLabel51.Name = "cStatusLabel51";
            this.cStatusLabel51.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel51.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel51.TabIndex = 51;
            this.cStatusLabel51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel50
            // 
            this.cStatusLabel50.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel50.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel50.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel50.Location = new System.Drawing.Point(325, 53);
            this.cStatusLabel50.Name = "cStatusLabel50";
            this.cStatusLabel50.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel50.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel50.TabIndex = 50;
            this.cStatusLabel50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel49
            // 
            this.cStatusLabel49.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel49.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel49.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel49.Location = new System.Drawing.Point(325, 37);
            this.cStatusLabel49.Name = "cStatusLabel49";
            this.cStatusLabel49.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel49.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel49.TabIndex = 49;
            this.cStatusLabel49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel43
            // 
            this.cStatusLabel43.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel43.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel43.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel43.Location = new System.Drawing.Point(325, 21);
            this.cStatusLabel43.Name = "cStatusLabel43";
            this.cStatusLabel43.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel43.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel43.TabIndex = 48;
            this.cStatusLabel43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel44
            // 
            this.cStatusLabel44.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel44.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel44.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel44.Location = new System.Drawing.Point(220, 261);
            this.cStatusLabel44.Name = "cStatusLabel44";
            this.cStatusLabel44.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel44.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel44.TabIndex = 47;
            this.cStatusLabel44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel45
            // 
            this.cStatusLabel45.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel45.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel45.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel45.Location = new System.Drawing.Point(220, 245);
            this.cStatusLabel45.Name = "cStatusLabel45";
            this.cStatusLabel45.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel45.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel45.TabIndex = 46;
            this.cStatusLabel45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel46
            // 
            this.cStatusLabel46.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel46.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel46.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel46.Location = new System.Drawing.Point(220, 229);
            this.cStatusLabel46.Name = "cStatusLabel46";
            this.cStatusLabel46.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel46.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel46.TabIndex = 45;
            this.cStatusLabel46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel47
            // 
            this.cStatusLabel47.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel47.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel47.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel47.Location = new System.Drawing.Point(220, 213);
            this.cStatusLabel47.Name = "cStatusLabel47";
            this.cStatusLabel47.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel47.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel47.TabIndex = 44;
            this.cStatusLabel47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel48
            // 
            this.cStatusLabel48.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel48.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel48.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel48.Location = new System.Drawing.Point(220, 197);
            this.cStatusLabel48.Name = "cStatusLabel48";
            this.cStatusLabel48.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel48.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel48.TabIndex = 43;
            this.cStatusLabel48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel37
            // 
            this.cStatusLabel37.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel37.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel37.Location = new System.Drawing.Point(220, 181);
            this.cStatusLabel37.Name = "cStatusLabel37";
            this.cStatusLabel37.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel37.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel37.TabIndex = 42;
            this.cStatusLabel37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel38
            // 
            this.cStatusLabel38.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel38.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel38.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel38.Location = new System.Drawing.Point(220, 165);
            this.cStatusLabel38.Name = "cStatusLabel38";
            this.cStatusLabel38.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel38.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel38.TabIndex = 41;
            this.cStatusLabel38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel39
            // 
            this.cStatusLabel39.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel39.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel39.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel39.Location = new System.Drawing.Point(220, 149);
            this.cStatusLabel39.Name = "cStatusLabel39";
            this.cStatusLabel39.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel39.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel39.TabIndex = 40;
            this.cStatusLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel40
            // 
            this.cStatusLabel40.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel40.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel40.Location = new System.Drawing.Point(220, 133);
            this.cStatusLabel40.Name = "cStatusLabel40";
            this.cStatusLabel40.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel40.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel40.TabIndex = 39;
            this.cStatusLabel40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel41
            // 
            this.cStatusLabel41.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel41.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel41.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel41.Location = new System.Drawing.Point(220, 117);
            this.cStatusLabel41.Name = "cStatusLabel41";
            this.cStatusLabel41.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel41.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel41.TabIndex = 38;
            this.cStatusLabel41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel42
            // 
            this.cStatusLabel42.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel42.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel42.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel42.Location = new System.Drawing.Point(220, 101);
            this.cStatusLabel42.Name = "cStatusLabel42";
            this.cStatusLabel42.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel42.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel42.TabIndex = 37;
            this.cStatusLabel42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel31
            // 
            this.cStatusLabel31.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel31.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel31.Location = new System.Drawing.Point(220, 85);
            this.cStatusLabel31.Name = "cStatusLabel31";
            this.cStatusLabel31.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel31.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel31.TabIndex = 36;
            this.cStatusLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel32
            // 
            this.cStatusLabel32.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel32.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel32.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel32.Location = new System.Drawing.Point(220, 69);
            this.cStatusLabel32.Name = "cStatusLabel32";
            this.cStatusLabel32.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel32.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel32.TabIndex = 35;
            this.cStatusLabel32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel33
            // 
            this.cStatusLabel33.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel33.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel33.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel33.Location = new System.Drawing.Point(220, 53);
            this.cStatusLabel33.Name = "cStatusLabel33";
            this.cStatusLabel33.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel33.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel33.TabIndex = 34;
            this.cStatusLabel33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel34
            // 
            this.cStatusLabel34.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel34.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel34.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel34.Location = new System.Drawing.Point(220, 37);
            this.cStatusLabel34.Name = "cStatusLabel34";
            this.cStatusLabel34.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel34.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel34.TabIndex = 33;
            this.cStatusLabel34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel35
            // 
            this.cStatusLabel35.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel35.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel35.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel35.Location = new System.Drawing.Point(220, 21);
            this.cStatusLabel35.Name = "cStatusLabel35";
            this.cStatusLabel35.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel35.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel35.TabIndex = 32;
            this.cStatusLabel35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel36
            // 
            this.cStatusLabel36.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel36.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel36.Location = new System.Drawing.Point(115, 261);
            this.cStatusLabel36.Name = "cStatusLabel36";
            this.cStatusLabel36.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel36.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel36.TabIndex = 31;
            this.cStatusLabel36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel29
            // 
            this.cStatusLabel29.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel29.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel29.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel29.Location = new System.Drawing.Point(115, 245);
            this.cStatusLabel29.Name = "cStatusLabel29";
            this.cStatusLabel29.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel29.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel29.TabIndex = 30;
            this.cStatusLabel29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel30
            // 
            this.cStatusLabel30.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel30.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel30.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel30.Location = new System.Drawing.Point(115, 229);
            this.cStatusLabel30.Name = "cStatusLabel30";
            this.cStatusLabel30.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel30.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel30.TabIndex = 29;
            this.cStatusLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel27
            // 
            this.cStatusLabel27.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel27.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel27.Location = new System.Drawing.Point(115, 213);
            this.cStatusLabel27.Name = "cStatusLabel27";
            this.cStatusLabel27.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel27.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel27.TabIndex = 28;
            this.cStatusLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel28
            // 
            this.cStatusLabel28.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel28.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel28.Location = new System.Drawing.Point(115, 197);
            this.cStatusLabel28.Name = "cStatusLabel28";
            this.cStatusLabel28.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel28.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel28.TabIndex = 27;
            this.cStatusLabel28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel26
            // 
            this.cStatusLabel26.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel26.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel26.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel26.Location = new System.Drawing.Point(115, 181);
            this.cStatusLabel26.Name = "cStatusLabel26";
            this.cStatusLabel26.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel26.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel26.TabIndex = 26;
            this.cStatusLabel26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel25
            // 
            this.cStatusLabel25.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel25.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel25.Location = new System.Drawing.Point(115, 165);
            this.cStatusLabel25.Name = "cStatusLabel25";
            this.cStatusLabel25.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel25.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel25.TabIndex = 25;
            this.cStatusLabel25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel22
            // 
            this.cStatusLabel22.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel22.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel22.Location = new System.Drawing.Point(115, 149);
            this.cStatusLabel22.Name = "cStatusLabel22";
            this.cStatusLabel22.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel22.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel22.TabIndex = 24;
            this.cStatusLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel23
            // 
            this.cStatusLabel23.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel23.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel23.Location = new System.Drawing.Point(115, 133);
            this.cStatusLabel23.Name = "cStatusLabel23";
            this.cStatusLabel23.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel23.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel23.TabIndex = 23;
            this.cStatusLabel23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel24
            // 
            this.cStatusLabel24.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel24.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel24.Location = new System.Drawing.Point(115, 117);
            this.cStatusLabel24.Name = "cStatusLabel24";
            this.cStatusLabel24.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel24.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel24.TabIndex = 22;
            this.cStatusLabel24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel20
            // 
            this.cStatusLabel20.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel20.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel20.Location = new System.Drawing.Point(115, 101);
            this.cStatusLabel20.Name = "cStatusLabel20";
            this.cStatusLabel20.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel20.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel20.TabIndex = 21;
            this.cStatusLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel21
            // 
            this.cStatusLabel21.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel21.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel21.Location = new System.Drawing.Point(115, 85);
            this.cStatusLabel21.Name = "cStatusLabel21";
            this.cStatusLabel21.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel21.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel21.TabIndex = 20;
            this.cStatusLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel18
            // 
            this.cStatusLabel18.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel18.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel18.Location = new System.Drawing.Point(115, 69);
            this.cStatusLabel18.Name = "cStatusLabel18";
            this.cStatusLabel18.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel18.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel18.TabIndex = 19;
            this.cStatusLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel19
            // 
            this.cStatusLabel19.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel19.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel19.Location = new System.Drawing.Point(115, 53);
            this.cStatusLabel19.Name = "cStatusLabel19";
            this.cStatusLabel19.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel19.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel19.TabIndex = 18;
            this.cStatusLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel9
            // 
            this.cStatusLabel9.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel9.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel9.Location = new System.Drawing.Point(115, 37);
            this.cStatusLabel9.Name = "cStatusLabel9";
            this.cStatusLabel9.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel9.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel9.TabIndex = 17;
            this.cStatusLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel10
            // 
            this.cStatusLabel10.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel10.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel10.Location = new System.Drawing.Point(115, 21);
            this.cStatusLabel10.Name = "cStatusLabel10";
            this.cStatusLabel10.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel10.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel10.TabIndex = 16;
            this.cStatusLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel11
            // 
            this.cStatusLabel11.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel11.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel11.Location = new System.Drawing.Point(10, 261);
            this.cStatusLabel11.Name = "cStatusLabel11";
            this.cStatusLabel11.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel11.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel11.TabIndex = 15;
            this.cStatusLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel12
            // 
            this.cStatusLabel12.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel12.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel12.Location = new System.Drawing.Point(10, 245);
            this.cStatusLabel12.Name = "cStatusLabel12";
            this.cStatusLabel12.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel12.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel12.TabIndex = 14;
            this.cStatusLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel13
            // 
            this.cStatusLabel13.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel13.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel13.Location = new System.Drawing.Point(10, 229);
            this.cStatusLabel13.Name = "cStatusLabel13";
            this.cStatusLabel13.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel13.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel13.TabIndex = 13;
            this.cStatusLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel14
            // 
            this.cStatusLabel14.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel14.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel14.Location = new System.Drawing.Point(10, 213);
            this.cStatusLabel14.Name = "cStatusLabel14";
            this.cStatusLabel14.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel14.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel14.TabIndex = 12;
            this.cStatusLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel15
            // 
            this.cStatusLabel15.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel15.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel15.Location = new System.Drawing.Point(10, 197);
            this.cStatusLabel15.Name = "cStatusLabel15";
            this.cStatusLabel15.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel15.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel15.TabIndex = 11;
            this.cStatusLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel16
            // 
            this.cStatusLabel16.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel16.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel16.Location = new System.Drawing.Point(10, 181);
            this.cStatusLabel16.Name = "cStatusLabel16";
            this.cStatusLabel16.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel16.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel16.TabIndex = 10;
            this.cStatusLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel17
            // 
            this.cStatusLabel17.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel17.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel17.Location = new System.Drawing.Point(10, 165);
            this.cStatusLabel17.Name = "cStatusLabel17";
            this.cStatusLabel17.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel17.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel17.TabIndex = 9;
            this.cStatusLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel6
            // 
            this.cStatusLabel6.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel6.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel6.Location = new System.Drawing.Point(10, 149);
            this.cStatusLabel6.Name = "cStatusLabel6";
            this.cStatusLabel6.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel6.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel6.TabIndex = 8;
            this.cStatusLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel7
            // 
            this.cStatusLabel7.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel7.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel7.Location = new System.Drawing.Point(10, 133);
            this.cStatusLabel7.Name = "cStatusLabel7";
            this.cStatusLabel7.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel7.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel7.TabIndex = 7;
            this.cStatusLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel8
            // 
            this.cStatusLabel8.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel8.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel8.Location = new System.Drawing.Point(10, 117);
            this.cStatusLabel8.Name = "cStatusLabel8";
            this.cStatusLabel8.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel8.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel8.TabIndex = 6;
            this.cStatusLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel3
            // 
            this.cStatusLabel3.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel3.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel3.Location = new System.Drawing.Point(10, 101);
            this.cStatusLabel3.Name = "cStatusLabel3";
            this.cStatusLabel3.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel3.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel3.TabIndex = 5;
            this.cStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel4
            // 
            this.cStatusLabel4.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel4.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel4.Location = new System.Drawing.Point(10, 85);
            this.cStatusLabel4.Name = "cStatusLabel4";
            this.cStatusLabel4.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel4.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel4.TabIndex = 4;
            this.cStatusLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel5
            // 
            this.cStatusLabel5.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel5.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel5.Location = new System.Drawing.Point(10, 69);
            this.cStatusLabel5.Name = "cStatusLabel5";
            this.cStatusLabel5.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel5.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel5.TabIndex = 3;
            this.cStatusLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel2
            // 
            this.cStatusLabel2.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel2.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel2.Location = new System.Drawing.Point(10, 53);
            this.cStatusLabel2.Name = "cStatusLabel2";
            this.cStatusLabel2.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel2.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel2.TabIndex = 2;
            this.cStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cStatusLabel1
            // 
            this.cStatusLabel1.BackColor = System.Drawing.Color.Gainsboro;
            this.cStatusLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cStatusLabel1.ForeColor = System.Drawing.Color.Navy;
            this.cStatusLabel1.Location = new System.Drawing.Point(10, 37);
            this.cStatusLabel1.Name = "cStatusLabel1";
            this.cStatusLabel1.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cStatusLabel1.Size = new System.Drawing.Size(105, 16);
            this.cStatusLabel1.TabIndex = 1;
            this.cStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cExLabel1
            // 
            this.cExLabel1.BackColor = System.Drawing.Color.Gainsboro;
            this.cExLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cExLabel1.ForeColor = System.Drawing.Color.Navy;
            this.cExLabel1.Location = new System.Drawing.Point(10, 21);
            this.cExLabel1.Name = "cExLabel1";
            this.cExLabel1.Padding = new System.Windows.Forms.Padding(28, 0, 1, 0);
            this.cExLabel1.Size = new System.Drawing.Size(105, 16);
            this.cExLabel1.TabIndex = 0;
            this.cExLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // group_Outputs
            // 
            this.group_Outputs.Controls.Add(this.label104);
            this.group_Outputs.Controls.Add(this.label105);
            this.group_Outputs.Controls.Add(this.label106);
            this.group_Outputs.Controls.Add(this.label107);
            this.group_Outputs.Controls.Add(this.label108);
            this.group_Outputs.Controls.Add(this.label109);
            this.group_Outputs.Controls.Add(this.label110);
            this.group_Outputs.Controls.Add(this.label111);
            this.group_Outputs.Controls.Add(this.label103);
            this.group_Outputs.Controls.Add(this.label102);
            this.group_Outputs.Controls.Add(this.label101);
            this.group_Outputs.Controls.Add(this.label80);
            this.group_Outputs.Controls.Add(this.label100);
            this.group_Outputs.Controls.Add(this.label78);
            this.group_Outputs.Controls.Add(this.label79);
            this.group_Outputs.Controls.Add(this.label89);
            this.group_Outputs.Location = new System.Drawing.Point(5, 361);
            this.group_Outputs.Name = "group_Outputs";
            this.group_Outputs.Size = new System.Drawing.Size(545, 59);
            this.group_Outputs.TabIndex = 50;
            this.group_Outputs.TabStop = false;
            this.group_Outputs.Text = "Outputs";
            // 
            // label104
            // 
            this.label104.BackColor = System.Drawing.Color.LightGray;
            this.label104.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label104.ForeColor = System.Drawing.Color.Navy;
            this.label104.Location = new System.Drawing.Point(468, 34);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(65, 18);
            this.label104.TabIndex = 15;
            this.label104.Text = "16";
            this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label105
            // 
            this.label105.BackColor = System.Drawing.Color.LightGray;
            this.label105.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label105.ForeColor = System.Drawing.Color.Navy;
            this.label105.Location = new System.Drawing.Point(403, 34);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(65, 18);
            this.label105.TabIndex = 14;
            this.label105.Text = "15";
            this.label105.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label106
            // 
            this.label106.BackColor = System.Drawing.Color.LightGray;
            this.label106.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label106.ForeColor = System.Drawing.Color.Navy;
            this.label106.Location = new System.Drawing.Point(338, 34);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(65, 18);
            this.label106.TabIndex = 13;
            this.label106.Text = "14";
            this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label107
            // 
            this.label107.BackColor = System.Drawing.Color.LightGray;
            this.label107.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label107.ForeColor = System.Drawing.Color.Navy;
            this.label107.Location = new System.Drawing.Point(273, 34);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(65, 18);
            this.label107.TabIndex = 12;
            this.label107.Text = "13";
            this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label108
            // 
            this.label108.BackColor = System.Drawing.Color.LightGray;
            this.label108.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label108.ForeColor = System.Drawing.Color.Navy;
            this.label108.Location = new System.Drawing.Point(208, 34);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(65, 18);
            this.label108.TabIndex = 11;
            this.label108.Text = "12";
            this.label108.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label109
            // 
            this.label109.BackColor = System.Drawing.Color.LightGray;
            this.label109.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label109.ForeColor = System.Drawing.Color.Navy;
            this.label109.Location = new System.Drawing.Point(143, 34);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(65, 18);
            this.label109.TabIndex = 10;
            this.label109.Text = "11";
            this.label109.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label110
            // 
            this.label110.BackColor = System.Drawing.Color.LightGray;
            this.label110.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label110.ForeColor = System.Drawing.Color.Navy;
            this.label110.Location = new System.Drawing.Point(78, 34);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(65, 18);
            this.label110.TabIndex = 9;
            this.label110.Text = "10";
            this.label110.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label111
            // 
            this.label111.BackColor = System.Drawing.Color.LightGray;
            this.label111.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label111.ForeColor = System.Drawing.Color.Navy;
            this.label111.Location = new System.Drawing.Point(13, 34);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(65, 18);
            this.label111.TabIndex = 8;
            this.label111.Text = "9";
            this.label111.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label103
            // 
            this.label103.BackColor = System.Drawing.Color.LightGray;
            this.label103.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label103.ForeColor = System.Drawing.Color.Navy;
            this.label103.Location = new System.Drawing.Point(468, 16);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(65, 18);
            this.label103.TabIndex = 7;
            this.label103.Text = "8";
            this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label102
            // 
            this.label102.BackColor = System.Drawing.Color.LightGray;
            this.label102.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label102.ForeColor = System.Drawing.Color.Navy;
            this.label102.Location = new System.Drawing.Point(403, 16);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(65, 18);
            this.label102.TabIndex = 6;
            this.label102.Text = "7";
            this.label102.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label101
            // 
            this.label101.BackColor = System.Drawing.Color.LightGray;
            this.label101.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label101.ForeColor = System.Drawing.Color.Navy;
            this.label101.Location = new System.Drawing.Point(338, 16);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(65, 18);
            this.label101.TabIndex = 5;
            this.label101.Text = "6";
            this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label80
            // 
            this.label80.BackColor = System.Drawing.Color.LightGray;
            this.label80.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label80.ForeColor = System.Drawing.Color.Navy;
            this.label80.Location = new System.Drawing.Point(143, 16);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(65, 18);
            this.label80.TabIndex = 2;
            this.label80.Text = "3";
            this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label100
            // 
            this.label100.BackColor = System.Drawing.Color.LightGray;
            this.label100.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label100.ForeColor = System.Drawing.Color.Navy;
            this.label100.Location = new System.Drawing.Point(273, 16);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(65, 18);
            this.label100.TabIndex = 4;
            this.label100.Text = "5";
            this.label100.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label78
            // 
            this.label78.BackColor = System.Drawing.Color.LightGray;
            this.label78.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label78.ForeColor = System.Drawing.Color.Navy;
            this.label78.Location = new System.Drawing.Point(13, 16);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(65, 18);
            this.label78.TabIndex = 0;
            this.label78.Text = "1";
            this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label79
            // 
            this.label79.BackColor = System.Drawing.Color.LightGray;
            this.label79.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label79.ForeColor = System.Drawing.Color.Navy;
            this.label79.Location = new System.Drawing.Point(78, 16);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(65, 18);
            this.label79.TabIndex = 1;
            this.label79.Text = "2";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label89
            // 
            this.label89.BackColor = System.Drawing.Color.LightGray;
            this.label89.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label89.ForeColor = System.Drawing.Color.Navy;
            this.label89.Location = new System.Drawing.Point(208, 16);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(65, 18);
            this.label89.TabIndex = 3;
            this.label89.Text = "4";
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // group_Inputs
            // 
            this.group_Inputs.Controls.Add(this.label90);
            this.group_Inputs.Controls.Add(this.label91);
            this.group_Inputs.Controls.Add(this.label93);
            this.group_Inputs.Controls.Add(this.label94);
            this.group_Inputs.Controls.Add(this.label95);
            this.group_Inputs.Controls.Add(this.label96);
            this.group_Inputs.Controls.Add(this.label97);
            this.group_Inputs.Controls.Add(this.label98);
            this.group_Inputs.Controls.Add(this.label99);
            this.group_Inputs.Controls.Add(this.label88);
            this.group_Inputs.Controls.Add(this.label92);
            this.group_Inputs.Controls.Add(this.label87);
            this.group_Inputs.Controls.Add(this.label86);
            this.group_Inputs.Controls.Add(this.label85);
            this.group_Inputs.Controls.Add(this.label84);
            this.group_Inputs.Controls.Add(this.label83);
            this.group_Inputs.Controls.Add(this.label82);
            this.group_Inputs.Controls.Add(this.label81);
            this.group_Inputs.Location = new System.Drawing.Point(5, 295);
            this.group_Inputs.Name = "group_Inputs";
            this.group_Inputs.Size = new System.Drawing.Size(545, 60);
            this.group_Inputs.TabIndex = 49;
            this.group_Inputs.TabStop = false;
            this.group_Inputs.Text = "Inputs";
            // 
            // label90
            // 
            this.label90.BackColor = System.Drawing.Color.LightGray;
            this.label90.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label90.ForeColor = System.Drawing.Color.Navy;
            this.label90.Location = new System.Drawing.Point(360, 34);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(58, 18);
            this.label90.TabIndex = 25;
            this.label90.Text = "16";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label91
            // 
            this.label91.BackColor = System.Drawing.Color.LightGray;
            this.label91.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label91.ForeColor = System.Drawing.Color.Navy;
            this.label91.Location = new System.Drawing.Point(476, 34);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(58, 18);
            this.label91.TabIndex = 27;
            this.label91.Text = "18";
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label93
            // 
            this.label93.BackColor = System.Drawing.Color.LightGray;
            this.label93.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label93.ForeColor = System.Drawing.Color.Navy;
            this.label93.Location = new System.Drawing.Point(418, 34);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(58, 18);
            this.label93.TabIndex = 26;
            this.label93.Text = "17";
            this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label94
            // 
            this.label94.BackColor = System.Drawing.Color.LightGray;
            this.label94.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label94.ForeColor = System.Drawing.Color.Navy;
            this.label94.Location = new System.Drawing.Point(302, 34);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(58, 18);
            this.label94.TabIndex = 24;
            this.label94.Text = "15";
            this.label94.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label95
            // 
            this.label95.BackColor = System.Drawing.Color.LightGray;
            this.label95.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label95.ForeColor = System.Drawing.Color.Navy;
            this.label95.Location = new System.Drawing.Point(244, 34);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(58, 18);
            this.label95.TabIndex = 23;
            this.label95.Text = "14";
            this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label96
            // 
            this.label96.BackColor = System.Drawing.Color.LightGray;
            this.label96.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label96.ForeColor = System.Drawing.Color.Navy;
            this.label96.Location = new System.Drawing.Point(186, 34);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(58, 18);
            this.label96.TabIndex = 22;
            this.label96.Text = "13";
            this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label97
            // 
            this.label97.BackColor = System.Drawing.Color.LightGray;
            this.label97.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label97.ForeColor = System.Drawing.Color.Navy;
            this.label97.Location = new System.Drawing.Point(128, 34);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(58, 18);
            this.label97.TabIndex = 21;
            this.label97.Text = "12";
            this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label98
            // 
            this.label98.BackColor = System.Drawing.Color.LightGray;
            this.label98.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label98.ForeColor = System.Drawing.Color.Navy;
            this.label98.Location = new System.Drawing.Point(70, 34);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(58, 18);
            this.label98.TabIndex = 20;
            this.label98.Text = "11";
            this.label98.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label99
            // 
            this.label99.BackColor = System.Drawing.Color.LightGray;
            this.label99.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label99.ForeColor = System.Drawing.Color.Navy;
            this.label99.Location = new System.Drawing.Point(12, 34);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(58, 18);
            this.label99.TabIndex = 19;
            this.label99.Text = "10";
            this.label99.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label88
            // 
            this.label88.BackColor = System.Drawing.Color.LightGray;
            this.label88.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label88.ForeColor = System.Drawing.Color.Navy;
            this.label88.Location = new System.Drawing.Point(360, 16);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(58, 18);
            this.label88.TabIndex = 16;
            this.label88.Text = "7";
            this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label92
            // 
            this.label92.BackColor = System.Drawing.Color.LightGray;
            this.label92.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label92.ForeColor = System.Drawing.Color.Navy;
            this.label92.Location = new System.Drawing.Point(476, 16);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(58, 18);
            this.label92.TabIndex = 18;
            this.label92.Text = "9";
            this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label87
            // 
            this.label87.BackColor = System.Drawing.Color.LightGray;
            this.label87.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label87.ForeColor = System.Drawing.Color.Navy;
            this.label87.Location = new System.Drawing.Point(418, 16);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(58, 18);
            this.label87.TabIndex = 17;
            this.label87.Text = "8";
            this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label86
            // 
            this.label86.BackColor = System.Drawing.Color.LightGray;
            this.label86.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label86.ForeColor = System.Drawing.Color.Navy;
            this.label86.Location = new System.Drawing.Point(302, 16);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(58, 18);
            this.label86.TabIndex = 5;
            this.label86.Text = "6";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label85
            // 
            this.label85.BackColor = System.Drawing.Color.LightGray;
            this.label85.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label85.ForeColor = System.Drawing.Color.Navy;
            this.label85.Location = new System.Drawing.Point(244, 16);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(58, 18);
            this.label85.TabIndex = 4;
            this.label85.Text = "5";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label84
            // 
            this.label84.BackColor = System.Drawing.Color.LightGray;
            this.label84.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label84.ForeColor = System.Drawing.Color.Navy;
            this.label84.Location = new System.Drawing.Point(186, 16);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(58, 18);
            this.label84.TabIndex = 3;
            this.label84.Text = "4";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label83
            // 
            this.label83.BackColor = System.Drawing.Color.LightGray;
            this.label83.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label83.ForeColor = System.Drawing.Color.Navy;
            this.label83.Location = new System.Drawing.Point(128, 16);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(58, 18);
            this.label83.TabIndex = 2;
            this.label83.Text = "3";
            this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label82
            // 
            this.label82.BackColor = System.Drawing.Color.LightGray;
            this.label82.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label82.ForeColor = System.Drawing.Color.Navy;
            this.label82.Location = new System.Drawing.Point(70, 16);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(58, 18);
            this.label82.TabIndex = 1;
            this.label82.Text = "2";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label81
            // 
            this.label81.BackColor = System.Drawing.Color.LightGray;
            this.label81.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label81.ForeColor = System.Drawing.Color.Navy;
            this.label81.Location = new System.Drawing.Point(12, 16);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(58, 18);
            this.label81.TabIndex = 0;
            this.label81.Text = "1";
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // led_Timeout
            // 
            this.led_Timeout.BackColor = System.Drawing.Color.Gainsboro;
            this.led_Timeout.ForeColor = System.Drawing.Color.Red;
            this.led_Timeout.Location = new System.Drawing.Point(30, 436);
            this.led_Timeout.Name = "led_Timeout";
            this.led_Timeout.Size = new System.Drawing.Size(12, 12);
            this.led_Timeout.TabIndex = 75;
            this.led_Timeout.Text = "ledControl1";
            this.led_Timeout.Visible = false;
            // 
            // led_Pickup
            // 
            this.led_Pickup.BackColor = System.Drawing.Color.Gainsboro;
            this.led_Pickup.ForeColor = System.Drawing.Color.GreenYellow;
            this.led_Pickup.Location = new System.Drawing.Point(8, 436);
            this.led_Pickup.Name = "led_Pickup";
            this.led_Pickup.Size = new System.Drawing.Size(12, 12);
            this.led_Pickup.TabIndex = 74;
            this.led_Pickup.Text = "ledControl1";
            this.led_Pickup.Visible = false;
            // 
            // FormStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(556, 426);
            this.Controls.Add(this.led_Timeout);
            this.Controls.Add(this.led_Pickup);
            this.Controls.Add(this.group_Outputs);
            this.Controls.Add(this.group_Inputs);
            this.Controls.Add(this.group_Status);
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(320, 240);
            this.Name = "FormStatus";
            this.ShowInTaskbar = false;
            this.Text = "Pickup/Timeout Status";
            this.Load += new System.EventHandler(this.FormStatus_Load);
            this.SizeChanged += new System.EventHandler(this.FormStatus_SizeChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormStatus_FormClosed);
            this.group_Status.ResumeLayout(false);
            this.group_Outputs.ResumeLayout(false);
            this.group_Inputs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox group_Status;
        private CStatusLabel cExLabel1;
        private CStatusLabel cStatusLabel29;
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
        private CStatusLabel cStatusLabel49;
        private CStatusLabel cStatusLabel43;
        private CStatusLabel cStatusLabel44;
        private CStatusLabel cStatusLabel45;
        private CStatusLabel cStatusLabel46;
        private CStatusLabel cStatusLabel47;
        private CStatusLabel cStatusLabel48;
        private CStatusLabel cStatusLabel37;
        private CStatusLabel cStatusLabel38;
        private CStatusLabel cStatusLabel39;
        private CStatusLabel cStatusLabel40;
        private CStatusLabel cStatusLabel41;
        private CStatusLabel cStatusLabel42;
        private CStatusLabel cStatusLabel31;
        private CStatusLabel cStatusLabel32;
        private CStatusLabel cStatusLabel33;
        private CStatusLabel cStatusLabel34;
        private CStatusLabel cStatusLabel35;
        private CStatusLabel cStatusLabel36;
        private CStatusLabel cStatusLabel71;
        private CStatusLabel cStatusLabel72;
        private CStatusLabel cStatusLabel73;
        private CStatusLabel cStatusLabel66;
        private CStatusLabel cStatusLabel67;
        private CStatusLabel cStatusLabel68;
        private CStatusLabel cStatusLabel69;
        private CStatusLabel cStatusLabel62;
        private CStatusLabel cStatusLabel63;
        private CStatusLabel cStatusLabel64;
        private CStatusLabel cStatusLabel65;
        private CStatusLabel cStatusLabel58;
        private CStatusLabel cStatusLabel59;
        private CStatusLabel cStatusLabel60;
        private CStatusLabel cStatusLabel61;
        private CStatusLabel cStatusLabel54;
        private CStatusLabel cStatusLabel55;
        private CStatusLabel cStatusLabel56;
        private CStatusLabel cStatusLabel57;
        private CStatusLabel cStatusLabel52;
        private CStatusLabel cStatusLabel53;
        private CStatusLabel cStatusLabel51;
        private CStatusLabel cStatusLabel50;
        private CStatusLabel cStatusLabel70;
        private System.Windows.Forms.GroupBox group_Outputs;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.GroupBox group_Inputs;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label81;
        private BasicControls.LEDControl led_Pickup;
        private BasicControls.LEDControl led_Timeout;
        private CStatusLabel cStatusLabel76;
        private CStatusLabel cStatusLabel75;
        private CStatusLabel cStatusLabel74;
    }
}
