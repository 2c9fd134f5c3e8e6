/*
 * Edits the single 49 setpoint group, whose keys start with "1." instead of a winding name, so
 * BindingSetpoint ignores its id.
 */
using System;
using System.Windows.Forms;

namespace M3311A
{
    /// <summary>
    /// 获取F49的设定值
    /// </summary>
    public partial class FormF49 : FormSetpointsBase
    {
        public FormF49()
        {
            InitializeComponent();
        }

        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("49");
                BindingSetpoint(null);
            }
            catch
            {
                this.Close();
            }
        }

        protected override void BindingSetpoint(String id)
        {
            BindingIO(enable1, inputs1, outputs1, "1.E" );
            // Time constant, maximum current and current selection follow each other via Next from
            // "1.TC", so this order matters.
            var sp = edit_TimeDial.BindingSetpoint(m_Setpoints["1.TC"]);
            sp = edit_Max.BindingSetpoint(sp.Next);
            sp = currentSumming.BindingSetpoint(sp.Next);
        }

        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }

        protected override bool OnBeforeSave()
        {
            // Before saving, the "SEL" setpoint starts a winding summing update, with 1 as the
            // second argument.
            CWindingInformation.Winding.BeginUpdateWindingSumming(m_Setpoints["SEL"], 1);
            return true;
        }
    }
}
