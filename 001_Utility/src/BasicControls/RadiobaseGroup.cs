/*
 * Shows caller-supplied radio buttons inside a group box and keeps one integer value in a
 * CValueBinding, where each radio stands for the value equal to its TabIndex. Radios adds the
 * buttons and hooks their Click to Radio_CheckedChanged; ValueGroup, DisableMask and UnvisileMask
 * all work on those TabIndex values, so they are set after Radios. Value and BindingSetpoint check
 * the matching radio while m_bDisableEvent is set, and RaiseControlChanged then raises at most one
 * ControlChanged and clears the flag. Radiosbase_Resize lays the radios out in a grid of
 * CountPerRow columns using scaled margins and row height.
 */
using Setpoint;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utility;


namespace BasicControls
{
    public partial class RadiobaseGroup : UserControl
    {
        /// <summary>
        /// Bit n disables the radio whose TabIndex is n; it is applied to existing radios only when
        /// DisableMask is set.
        /// </summary>
        protected int               m_DisableMask;
        protected int               m_CountPerRow           = 2;
        protected int               m_Height                = 16;        // unscaled height
        protected int               m_RightMargin           = 18;        // unscaled margin
        protected int               m_TopMargin             = 18;        // unscaled margin
        /// <summary>
        /// Bit n hides the radio whose TabIndex is n; it is applied to existing radios only when
        /// UnvisileMask is set.
        /// </summary>
        protected int               m_UnvisibleMask;
        protected CValueBinding     m_Binding;
        /// <summary>
        /// While true, Radio_CheckedChanged does nothing; it is set during programmatic updates and
        /// cleared only by RaiseControlChanged.
        /// </summary>
        protected bool              m_bDisableEvent;
        /// <summary>
        /// Stays false until the constructor finishes, so Radiosbase_Resize skips layout while
        /// InitializeComponent is still sizing the control.
        /// </summary>
        protected bool              m_bCreated;
        protected RadioButton[]     m_Radios;
        protected bool              m_bControlUseOwnColor;
        protected bool              m_AutoSize              = true;
        protected RadiobaseGroup    m_Next;


        public RadiobaseGroup()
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
            // Reads m_Radios.Length directly, so Radios must be assigned first.
            for ( int Count = 0 ; Count < m_Radios.Length ; Count++ )
            {
                m_Radios[Count].AutoCheck = autoCheck;
            }
        }
        /// <summary>
        /// Raised with the clicked radio after a user choice, or with null after Value or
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
        public RadiobaseGroup Next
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

        [DefaultValue(16)]
        public int RightMargin
        {
            // The getter returns the stored unscaled value times AutoScaleFactor, truncated, while
            // the setter stores its input unscaled; with a factor of 1.5 a stored 18 reads back as
            // 27.
            get             { return (int)( m_RightMargin * DeviceDataSet.CDeviceContext.AutoScaleFactor );     }
            set             { m_RightMargin = value;                                }
        }
        [DefaultValue(18)]
        public int TopMargin
        {
            get             { return (int)( m_TopMargin * DeviceDataSet.CDeviceContext.AutoScaleFactor );       }
            set             { m_TopMargin = value;                                  }
        }
        [DefaultValue(18)]
        public int RadioHeight
        {
            get             { return (int)( m_Height * DeviceDataSet.CDeviceContext.AutoScaleFactor );          }
            set             { m_Height = value;                                     }
        }

        public string Caption
        {	
            get             { return m_Group.Text;  } 
            set             { m_Group.Text = value; }
        }
        public int RadiosCount
        {
            // Zero before Radios is assigned, which lets the mask and layout loops run early
            // without touching a null array.
            get             { if ( m_Radios != null ) { return m_Radios.Length; } return 0; }
        }

        public RadioButton[] Radios
        {
            get             { return m_Radios;  }
            set
            {
                if ( value == null ) { return;  }
                SuspendLayout();
                m_Group.SuspendLayout();

                m_Radios    = value;
                // Only the group box is emptied before the new radios are added to it, so they sit
                // inside its border.
                m_Group.Controls.Clear();

                for ( int Count = 0 ; Count < m_Radios.Length ; Count++ )
                {
                    m_Group.Controls.Add( m_Radios[Count] );
                    
                    // AutoSize lets each radio size itself to its text; Radiosbase_Resize sets
                    // only positions.
                    m_Radios[Count].AutoSize = true;
                    if (false == m_bControlUseOwnColor)
                    {
                        m_Radios[Count].ForeColor = Color.Navy;
                    }
                    m_Radios[Count].UseVisualStyleBackColor = false;
                    // Hooked to Click rather than CheckedChanged, so the handler runs on clicks.
                    m_Radios[Count].Click += new EventHandler(Radio_CheckedChanged);
                }
                m_Group.ResumeLayout(false);
                ResumeLayout(false);
            }
        }
        /// <summary>
        /// The getter always returns null; the setter writes value[i] into the TabIndex of radio i
        /// and stops at the shorter of the two arrays, which fixes the value each radio stands for
        /// and the mask bit that affects it.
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
                    // With mask 5 (binary 101), radios with TabIndex 0 and 2 are disabled and the
                    // radio with TabIndex 1 stays enabled.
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
                    // Same bit test as DisableMask, applied to Visible: mask 2 hides only the
                    // radio whose TabIndex is 1.
                    m_Radios[Count].Visible = ( 0  == ( m_UnvisibleMask & ( 1 << (int)m_Radios[Count].TabIndex ) ) );
                }
            }
        }

        #endregion

        #region public

        public Setpoint.CSetpoint BindingSetpoint( CSetpoint s )
        {
            // Set before binding so the handler call below does nothing; RaiseControlChanged
            // clears it again.
            m_bDisableEvent     = true;

            m_Binding.BindingSetpoint( s );

            for ( int Count = 0 ; Count < RadiosCount ; Count++ )
            {
                if ( (int)m_Radios[Count].TabIndex == m_Binding.Value )
                {
                    m_Radios[Count].Checked = true;
                    // Returns at once because m_bDisableEvent is set, so the only notification is
                    // the one from RaiseControlChanged.
                    Radio_CheckedChanged( m_Radios[Count], null ); 
                }
                else
                {
                    m_Radios[Count].Checked = false;
                }
            }

            // Binding always raises ControlChanged(null), even when the value is unchanged.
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
                // Kept so ControlChanged fires only when the new value differs; On_Radio_Changed
                // is called either way.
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
                        // Every other radio is cleared explicitly, so a value that matches no
                        // TabIndex leaves all radios unchecked.
                        m_Radios[Count].Checked = false;
                    }
                }
                
                RaiseControlChanged(oldValue != value);
            }
        }
        #endregion

        private void Radiosbase_Resize(object sender, EventArgs e)
        {
            if (false == m_bCreated)
            {
                return;
            }
            SuspendLayout();
            m_Group.SuspendLayout();
            Point CurrLoc               = new Point();
            // The group box fills the control's width and is kept one pixel shorter than its
            // height.
            m_Group.Size                = new Size(this.Size.Width, this.Height - 1);

            if (m_AutoSize)
            {
                // Columns share the width left after the scaled right margin and 4 more pixels: at
                // width 115, scale 1 and 2 per row, CellWidth is (115 - 18 - 4) / 2 = 46.
                int CellWidth = (this.Size.Width - RightMargin - 4) / m_CountPerRow;
                // A control too narrow for one cell leaves the radios where they were.
                if(CellWidth > 0)
                {
                    for (int Count = 0; Count < RadiosCount; Count++)
                    {
                        // Continuing that example with RadioHeight 16, radio 3 lands in row 1,
                        // column 1, at (18 + 46, 18 + 16) = (64, 34).
                        CurrLoc.X = RightMargin + (Count % m_CountPerRow) * CellWidth;
                        CurrLoc.Y = TopMargin + (Count / m_CountPerRow) * RadioHeight;
                        m_Radios[Count].Location = CurrLoc;
                    }
                }
            }
            m_Group.ResumeLayout(false);
            ResumeLayout(false);
        }

        #region Event Handlers

        private void Radio_CheckedChanged(object sender, EventArgs e)
        {
            if ( m_bDisableEvent ) { return;    }

            RadioButton radio = (RadioButton)sender;
            // Only a checked sender counts, so a click that leaves its radio unchecked, as with
            // AutoCheck off, is ignored.
            if (radio.Checked)
            {
                // The value is stored before ControlChanged and On_Radio_Changed run, so both see
                // the new choice.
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
        /// Ends each programmatic update: ControlChanged(null) when asked, On_Radio_Changed(null)
        /// always, then clicks are handled again.
        /// </summary>
        private void RaiseControlChanged(bool raiseEvent)
        {
            if (raiseEvent && ControlChanged != null)
            {
                ControlChanged(null);
            }

            On_Radio_Changed(null);
            m_bDisableEvent = false;
        }
        /// <summary>
        /// Override hook called with the clicked radio after a user choice, or with null after a
        /// programmatic update; empty here.
        /// </summary>
        protected virtual void On_Radio_Changed(RadioButton radio)
        {
        }

    }
}
