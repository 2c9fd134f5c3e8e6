/*
 * Lays caller-supplied radio buttons directly on this control in a grid and keeps one integer
 * value in a CValueBinding, where each radio stands for the value equal to its TabIndex. Radios
 * adds the buttons above m_Panel and hooks their Click to Radio_CheckedChanged; ValueGroup,
 * DisableMask and UnvisileMask work on those TabIndex values and so come after Radios. Value and
 * BindingSetpoint check the matching radio with m_bDisableEvent set, and RaiseControlChanged then
 * raises at most one ControlChanged and clears the flag. Radiosbase_Resize runs when the control
 * or its panel is resized and places the radios in CountPerRow columns.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Utility;
using Setpoint;

namespace BasicControls
{
    public partial class Radiosbase : UserControl
    {
        /// <summary>
        /// Bit n disables the radio whose TabIndex is n; it is applied to existing radios only when
        /// DisableMask is set.
        /// </summary>
        protected int               m_DisableMask           = 0;
        protected int               m_CountPerRow           = 2;
        protected int               m_Height                = 18;        // unscaled height
        protected int               m_RightMargin           = 0;        // unscaled margin
        protected int               m_TopMargin             = 0;        // unscaled margin
        protected bool              m_AutoSize              = true;
        /// <summary>
        /// Bit n hides the radio whose TabIndex is n; it is applied to existing radios only when
        /// UnvisileMask is set.
        /// </summary>
        protected int               m_UnvisibleMask         = 0;
        protected CValueBinding     m_Binding;
        /// <summary>
        /// While true, Radio_CheckedChanged does nothing; only RaiseControlChanged clears it.
        /// </summary>
        protected bool              m_bDisableEvent         = false;
        /// <summary>
        /// False until the constructor finishes, so resize events raised while InitializeComponent
        /// sets sizes skip layout.
        /// </summary>
        protected bool              m_bCreated              = false;
        protected RadioButton[]     m_Radios                = null;
        protected bool              m_bControlUseOwnColor   = false;
        protected Radiosbase        m_Next                  = null;

        public Radiosbase()
        {
            InitializeComponent();

            m_Binding   = new CValueBinding();
            m_bDisableEvent = false;

            m_bCreated = true;
        }

        /// <summary>
        /// only used for SettingGrid
        /// </summary>
        public void SetAutoCheck(bool autoCheck)
        {
            // Needs Radios to have been assigned first.
            for ( int Count = 0 ; Count < m_Radios.Length ; Count++ )
            {
                m_Radios[Count].AutoCheck = autoCheck;
            }
        }
        /// <summary>
        /// Raised with the clicked radio for a user choice, or with null after Value or
        /// BindingSetpoint.
        /// </summary>
        public event                Event_ControlChanged            ControlChanged;

        #region Properties

        [DefaultValue(false)]
        public bool ControlUseOwnColor
        {
            get             { return m_bControlUseOwnColor;     }
            set             { m_bControlUseOwnColor = value;    }
        }

        [DefaultValue(null)]
        public Radiosbase Next
        {
            get             { return m_Next;    }
            set             { m_Next = value;   }
        }
        [DefaultValue(true)]
        public bool ControlAutoSize
        {
            get             { return m_AutoSize;    }
            set             {   m_AutoSize = value; }
        }
        [DefaultValue(0)]
        public int RightMargin
        {
            get             { return (int)( m_RightMargin * DeviceDataSet.CDeviceContext.AutoScaleFactor );     }
            set             { m_RightMargin = value;                                }
        }
        [DefaultValue(0)]
        public int TopMargin
        {
            get             { return (int)( m_TopMargin * DeviceDataSet.CDeviceContext.AutoScaleFactor );       }
            set             { m_TopMargin = value;                                  }
        }
        [DefaultValue(18)]
        public int RadioHeight
        {
            // Stored unscaled and read scaled: with AutoScaleFactor 1.25, a stored 18 reads as 22
            // after truncation.
            get             { return (int)( m_Height * DeviceDataSet.CDeviceContext.AutoScaleFactor );          }
            set             { m_Height = value;                                     }
        }

        public int RadiosCount
        {
            // Zero until Radios is assigned, which lets the mask and layout loops run before then.
            get             { if ( m_Radios != null ) { return m_Radios.Length; } return 0; }
        }

        public RadioButton[] Radios
        {
            get             { return m_Radios;  }
            set
            {
                if ( value == null ) { return;  }
                SuspendLayout();
                m_Radios    = value;

                for ( int Count = 0 ; Count < m_Radios.Length ; Count++ )
                {
                    // Added to this control itself, not into m_Panel; BringToFront keeps each
                    // radio drawn above the panel.
                    Controls.Add( m_Radios[Count] );
                    m_Radios[Count].BringToFront();
                    
                    m_Radios[Count].AutoSize = true;
                    if (false == m_bControlUseOwnColor)
                    {
                        m_Radios[Count].ForeColor = Color.Navy;
                    }
                    m_Radios[Count].UseVisualStyleBackColor = false;
                    // Click, not CheckedChanged, drives the handler.
                    m_Radios[Count].Click += new EventHandler(Radio_CheckedChanged);
                }
                ResumeLayout( false );
            }
        }
        /// <summary>
        /// The getter always returns null; the setter copies value[i] into the TabIndex of radio i
        /// up to the shorter length, which fixes the value each radio stands for and the mask bit
        /// that affects it.
        /// </summary>
        protected virtual int[] ValueGroup
        {
            get             { return null;  }
            set
            {
                if ( value == null ) { return;  }
                for ( int Count = 0 ; Count < RadiosCount && Count < value.Length ; Count++ )
                {
                    m_Radios[Count].TabIndex = value[Count];
                }
            }
        }

        [DefaultValue(2)]
        public int CountPerRow
        {
            get             { return m_CountPerRow; }
            set             { m_CountPerRow = value;    }
        }

        [DefaultValue(0)]
        public int DisableMask
        {
            get             { return (int)m_DisableMask;    }
            set             
			{   
				m_DisableMask = value;       
				for (int Count = 0; Count < RadiosCount; Count++)
                {
                    // With mask 6 (binary 110), radios with TabIndex 1 and 2 are disabled and the
                    // radio with TabIndex 0 stays enabled.
                    m_Radios[Count].Enabled = (0 == (m_DisableMask & (1 << (int)m_Radios[Count].TabIndex)));
                }
			}
        }

        [DefaultValue(0)]
        public int UnvisileMask
        {
            get             { return (int)m_UnvisibleMask;  }
            set
            {
                m_UnvisibleMask = value;
                for ( int Count = 0 ; Count < RadiosCount ; Count++ )
                {
                    // Same bit test as DisableMask, applied to Visible.
                    m_Radios[Count].Visible = ( 0  == ( m_UnvisibleMask & ( 1 << (int)m_Radios[Count].TabIndex ) ) );
                }
            }
        }

        #endregion

        #region public

        public Setpoint.CSetpoint BindingSetpoint( CSetpoint s )
        {
            // Suppresses the handler during binding; RaiseControlChanged below clears the flag.
            m_bDisableEvent     = true;

            m_Binding.BindingSetpoint( s );

            for ( int Count = 0 ; Count < RadiosCount ; Count++ )
            {
                if ( (int)m_Radios[Count].TabIndex == m_Binding.Value )
                {
                    m_Radios[Count].Checked = true;
                    // Returns immediately because m_bDisableEvent is set; the notification comes
                    // from RaiseControlChanged instead.
                    Radio_CheckedChanged( m_Radios[Count], null ); 
                }
                else
                {
                    m_Radios[Count].Checked = false;
                }
            }

            // Binding always notifies, whether or not the value changed.
            RaiseControlChanged(true);

            return s;
        }

        public Setpoint.CSetpoint GetAssociatedSetpoint()
        {
            // Returns the first setpoint held by the binding.
            return m_Binding.Setpoints[ 0 ];
        }

        [DefaultValue(0)]
        public int Value
        {
            get             { return (int)m_Binding.Value;  }
            set
            {
                // Compared with the new value so ControlChanged fires only on a change;
                // On_Radio_Changed runs regardless.
                int oldValue    = m_Binding.Value;
                m_bDisableEvent = true;
                m_Binding.Value = (int)value;
                for ( int Count = 0 ; Count < RadiosCount ; Count++ )
                {
                    if ( (int)m_Radios[Count].TabIndex == m_Binding.Value )
                    {
                        m_Radios[Count].Checked = true;
                        Radio_CheckedChanged( m_Radios[Count], null ); 
                    }
                    else
                    {
                        // A value that matches no TabIndex leaves every radio unchecked.
                        m_Radios[Count].Checked = false;
                    }
                }
                
                RaiseControlChanged(oldValue != value);
            }
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Protected, and hooked to both this control's Resize and m_Panel's SizeChanged.
        /// </summary>
        protected void Radiosbase_Resize(object sender, EventArgs e)
        {
            if (false == m_bCreated)
            {
                return;
            }

            // With ControlAutoSize false, the radios keep whatever positions the caller gave them.
            if ( !m_AutoSize ) { return;    }
            SuspendLayout();
            Point CurrLoc               = new Point();

            // No left or top margin is added here: width 130, scale 1, RightMargin 0 and 2 per row
            // give CellWidth 65.
            int CellWidth = (this.Size.Width - RightMargin) / m_CountPerRow;
            for (int Count = 0; Count < RadiosCount; Count++ )
            {
                // With RadioHeight 18, radio 3 goes to column 1, row 1, at (65, 18).
                CurrLoc.X = (Count % m_CountPerRow) * CellWidth;
                CurrLoc.Y = (Count / m_CountPerRow) * RadioHeight;
                m_Radios[Count].Location    = CurrLoc;
            }
            ResumeLayout(false);
        }




        protected void Radio_CheckedChanged(object sender, EventArgs e)
        {
            if ( m_bDisableEvent ) { return;    }

            RadioButton radio = (RadioButton)sender;
            // Only a checked sender counts, so a click that leaves its radio unchecked, as with
            // AutoCheck off, is ignored.
            if (radio.Checked)
            {
                // The value is stored before ControlChanged and On_Radio_Changed are called, so
                // both see the new choice.
                m_Binding.Value = radio.TabIndex;
                if (ControlChanged != null)
                {
                    ControlChanged(radio);
                }
                On_Radio_Changed(radio);
            }
        }

        #endregion

        /// <summary>
        /// Closes each programmatic update: ControlChanged(null) when asked, On_Radio_Changed(null)
        /// always, then clicks are handled again.
        /// </summary>
        protected void RaiseControlChanged(bool raiseEvent)
        {

            if (raiseEvent && ControlChanged != null)
            {
                ControlChanged(null);
            }

            On_Radio_Changed(null);
            m_bDisableEvent = false;
        }
        /// <summary>
        /// Override hook called with the clicked radio, or with null after a programmatic update;
        /// empty here.
        /// </summary>
        protected virtual void On_Radio_Changed(RadioButton radio)
        {
        }

    }
}
