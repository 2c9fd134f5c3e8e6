/*
 * Shows a device's simulation switch and the magnitude, angle and frequency of 12 analog channels,
 * and writes user edits back to the device. Data moves through three indirect registers: an
 * address register, a command register and a data register. Load reads a 49-word block starting at
 * Simu_Address. ListViewWithControl reports each in-place edit, and that edit becomes a
 * single-word write. Only one form exists at a time: ShowForm reuses it, and FormClosed clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DeviceDataSet;
using Utility;
using BasicControls;

namespace M3311
{
	public partial class FormSimulation : System.Windows.Forms.Form
	{
		#region Members
		private CCommDataFlow m_DataFlow = null;
		/// <summary>
		/// Word 0 is the simulation flag. Words 1..48 hold four words for each of the 12 channels;
		/// per channel, frequency is at offset 1, angle at 3 and magnitude at 4.
		/// </summary>
		private int[] m_Buffer = new int[49];
		private const int Simu_Address = 0x4000;
		private const int Channel_Address = 0x4001;
		private const int Register_data = 0x79c;		// data register
		private const int Register_length = 0x7a4;		// new data length
		private const int Register_address = 0x7a5;		// data address register
		private const int Register_command = 0x7a6;		// command register
		private const int DataSize = 8;					// data size pre transaction
		private const int CMD_read = 0x1;
		private const int CMD_write = 0x2;
		/// <summary>
		/// Converts raw frequency to Hz, so a raw value of 4096 reads as 60.00.
		/// </summary>
		private float FSCALE = 60.0f / 4096;
		private const float ISCALE = 1.0f / 536.6f;
		private const float VSCALE = 290.0f / 11600f;
		private const float ASCALE = 180.0f / 32768f;
		#endregion
		#region Attributes
		private static FormSimulation m_Instance = null;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private BasicControls.OptionControl option_Simu;
		private System.Windows.Forms.Label label1;
		private BasicControls.EditBox edit_Mag;
		private BasicControls.EditBox edit_Angle;
		private BasicControls.EditBox edit_Freq;
	    private ListViewWithControl list;
		#endregion
		#region constructor and destructor
		public FormSimulation()
		{
			// Windows  Form
			InitializeComponent();
		}
		#endregion
		#region Implementations
        public static void ShowForm( Form parent )
        {
            // Reuses the open window; a new one is created only after the previous one was
            // disposed.
            if ( m_Instance == null || m_Instance.IsDisposed )
            {
                m_Instance = new FormSimulation();
            }
			m_Instance.Show();
		}
		#endregion
		#region Events handling
		private void FormSimulation_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Clearing the instance lets the next ShowForm call build a fresh form.
			m_Instance = null;
		}

		private void FormSimulation_Load(object sender, System.EventArgs e)
		{
			m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
			// Without a communication data flow or a successful read, the form disposes itself
			// before it is shown.
			if ( m_DataFlow == null )
			{
				Dispose( );
				return;
			}
			if ( !ReadData( m_Buffer, Simu_Address, m_Buffer.Length ) )
			{
				Dispose();
				return;
			}
			// The device marks simulation as on with the word 0x55aa; any other value shows it as
			// off.
			option_Simu.Value = ( m_Buffer[0] == 0x55aa );			// read simulation state
			list.BeginUpdate();
			list.Associate( 1, edit_Mag );
			list.Associate( 2, edit_Angle );
			list.Associate( 3, edit_Freq );
			list.OnSubItemChanged += new SubItemChanged( OnSubItemChanged );
			for ( int i = 0; i < 12; i++ )
			{
                System.Windows.Forms.ListViewItem item = list.Items[i];
				item.UseItemStyleForSubItems = false;
				// Row 0 is the voltage channel. For example, a raw value of 11600 times VSCALE
				// gives "290.0".
				item.SubItems.Add( ( m_Buffer[i*4+4] * ( i == 0 ? VSCALE : ISCALE ) ).ToString( i == 0 ? "F1" : "F2" ) );	// 0
				item.SubItems.Add( ( m_Buffer[i*4+3] * ASCALE ).ToString("F1") );							// 1
				item.SubItems.Add( ( m_Buffer[i*4+1] * FSCALE ).ToString("F2") );							// 2
				item.SubItems[1].ForeColor = Color.Blue;
				item.SubItems[2].ForeColor = Color.DarkGreen;
			}
			list.EndUpdate();
		}
		#endregion
		#region Communication
		private bool ReadData( int[] buffer, int address, int count )
		{
			m_DataFlow.Lock = true;
			// For 49 words this gives six full chunks of 8 words plus one remaining word.
			int remain = count % DataSize;
			int number = count / DataSize;
			bool bError = true;
			// The start address is written once. Each read command then fills the next chunk of
			// the buffer. Only a failure of this address write makes the method return false.
			if ( m_DataFlow.Protocol.WriteData( Register_address, address ) )
			{
				for ( int i = 0; i < number; i++ )
				{
					m_DataFlow.Protocol.WriteData( Register_command, CMD_read );
					m_DataFlow.Protocol.ReadData( Register_data, buffer, i*DataSize, DataSize );
				}
				if ( remain != 0 )
				{
					m_DataFlow.Protocol.WriteData( Register_command, CMD_read );
					m_DataFlow.Protocol.ReadData( Register_data, buffer, DataSize*number, remain );
				}
			}
			else
			{
				bError = false;
			}
			// The lock is released before the error dialog is shown, so the data flow is not held
			// while the user reads it.
			m_DataFlow.Lock = false;
			if ( !bError )
			{
				m_DataFlow.Protocol.ShowLastErrorMessage();
				return false;
			}
			return true;
		}

		private bool WriteData( int address, int data )
		{
			m_DataFlow.Lock = true;
			// The || short-circuits, so the first failed register write skips the remaining
			// writes.
			if ( !m_DataFlow.Protocol.WriteData( Register_address, address    ) ||
				 !m_DataFlow.Protocol.WriteData( Register_data,  data       ) ||
				 !m_DataFlow.Protocol.WriteData( Register_command, CMD_write ) )
			{
				m_DataFlow.Lock = false;
				m_DataFlow.Protocol.ShowLastErrorMessage();
				return false;
			}
			m_DataFlow.Lock = false;
			return true;
		}
		#endregion
		#region Changes on controls
		private void option_Simu_ControlChanged(System.Windows.Forms.Control control)
		{
			WriteData( Simu_Address, option_Simu.Value ? 0x55aa : 0x0000 );
		}

		private void OnSubItemChanged( System.Windows.Forms.ListViewItem item, int subItemIndex )
		{
			if ( list.SelectedItems.Count < 1 )
			{
				return;
			}
			// The target channel comes from the selected row, not from the item argument.
			int index = list.SelectedIndices[0];
			int data;
			int address = 0;
			if ( subItemIndex == 1 )	// magnitude changed
			{
				// Dividing by Scaled undoes the edit box's fixed-point factor. For example, Value
				// 2900 with Scaled 10 on row 0 gives 2900 / 0.025 / 10 = 11600. The added 0.1
				// guards the truncation against rounding error.
				data = (int)( edit_Mag.Value / ( index == 0 ? VSCALE : ISCALE ) / edit_Mag.Scaled + 0.1f );
				// These device addresses match the buffer offsets read in Load: Channel_Address +
				// k equals buffer index k + 1.
				address = Channel_Address + index*4+3;
			}
			else if ( subItemIndex == 2 )				// angle changed
			{
				data = (int)( edit_Angle.Value / ASCALE / 10 + 0.1f );
				address = Channel_Address + index*4+2;
			}
			else						// frequency changed
			{
				data = (int)( edit_Freq.Value / FSCALE / 100 + 0.1f );
				address = Channel_Address + index*4;
			}
			WriteData( address, (int)data );
		}
		#endregion
		
		private void list_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( list.SelectedItems.Count > 0 )
			{
			    if ( list.SelectedIndices[0] == 0 )
			    {
				    // The voltage row allows up to 200.0 with one decimal; the current rows allow
				    // up to 50.00 with two decimals.
				    edit_Mag.Max = 2000;
				    edit_Mag.Scaled = 10;
			    }
			    else
			    {
				    edit_Mag.Max = 5000;
				    edit_Mag.Scaled = 100;
			    }
				return;
			}
		}
	}
}
