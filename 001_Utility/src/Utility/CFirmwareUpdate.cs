/*
 * Sends firmware from an S-record file to the device over the data flow's serial port. Run gets
 * the port, asks for confirmation, picks a file and has CheckFileFormat load and checksum its
 * S1/S2 lines into m_List, then locks the data flow, sends the FACTORY UPDATE register through
 * FactorySet and allocates m_Buffer. A DialogWorker then runs OnFirmwareUpdating, which optionally
 * switches the baud rate, erases, sends each stored line and resets; each step expects a reply of
 * 0x06 followed by a letter. Afterwards the port is closed and the main context restored, whatever
 * the outcome.
 */
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using System.IO;
using System.Threading;
using Communication;
using DeviceDataSet;

namespace Utility
{
    /// <summary>
    /// Upgrade firmware from PC to Device
    /// </summary>
    public class CFirmwareUpdate
    {
        protected CCommDataFlow     m_DataFlow;
        protected CSerialPort       m_Comm;
        /// <summary>
        /// Shared command and reply buffer for all Send methods; Run allocates it before the update
        /// starts, so those methods depend on Run having reached that point.
        /// </summary>
        protected byte[]            m_Buffer;
        protected int               m_DataSize = 0;
        /// <summary>
        /// Accepted S1/S2 lines in file order; m_DataSize holds their count.
        /// </summary>
        protected ArrayList         m_List;
        
        /// <summary>
        /// Attempts per erase or data line before giving up.
        /// </summary>
        private const int           MAXTRY          = 8;
        protected int               m_UpdateCommandRegister;
        protected int               m_MaxBaudRate;
        protected bool              m_bCanSwitchBaudRate;

        /// <summary>
        /// Create the object with baud rate switching enabled.
        /// </summary>
        public CFirmwareUpdate()
        {
            try
            {
                m_DataSize              = 0;
                // Rate requested by OnFirmwareUpdating when m_bCanSwitchBaudRate is true.
                m_MaxBaudRate           = 57600;
                m_bCanSwitchBaudRate    = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Create the object
        /// </summary>
        /// <param name="canSwitchBaudRate"></param>
        public CFirmwareUpdate(bool canSwitchBaudRate)
        {
            try
            {
                m_DataSize              = 0;
                m_MaxBaudRate           = 57600;
                m_bCanSwitchBaudRate    = canSwitchBaudRate;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Check serial port state and popup message window to ask whether continue
        /// </summary>
        public virtual bool OnBeforeUpdate()
        {
            string str = "Warning! \r\n\r\n" +
                "   It is recommended that the computer"
				+ " and the device be powered by a UPS!  \r\n" +
                "Program interruption during Firmware Update"
				+ " will require the device to be \r\n" +
                "returned to the factory for reprogramming!\r\n" +
                "   \r\n"+
                "   Do you wish to continue?\r\n\r\n";
            return (MessageBox.Show(str, "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes);
        }

        /// <summary>
        /// Update executing from here .
        /// </summary>
        public void Run()
        {
            bool locked = false;
            try
            {
                m_DataFlow    = CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (m_DataFlow != null)
                {
                    m_Comm      = m_DataFlow.Connection as CSerialPort;
                }

                // Only a CCommDataFlow whose connection is a CSerialPort qualifies; anything else
                // returns without a message.
                if (null == m_Comm)
                {
                    return;
                }

                if ( ! OnBeforeUpdate() )
                {
                    return;
                }

                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter          = "Firmware files (*.mot)|*.mot|All files (*.*)|*.*";
                dlg.FilterIndex     = 0;
                dlg.RestoreDirectory = true;

                if (dlg.ShowDialog() != DialogResult.OK || dlg.FileName.Length < 1)
                {
                    return;
                }

                if ( ! CheckFileFormat( dlg.FileName ) )
                {
                    return;
                }

                m_DataFlow.Lock                  = true;
                // Marks the point after which a failure in the catch block shows an error, closes
                // the port and returns to the main context; earlier failures simply return.
                locked = true;
                m_UpdateCommandRegister         = CDataSet.DataSet.SetpointsSet["FACTORY"]["UPDATE"].Register;
                // Protocol error checking is switched off before FactorySet is sent with the
                // update register.
                m_DataFlow.Protocol.EnableCheckError( false );
                m_DataFlow.Protocol.FactorySet( m_UpdateCommandRegister );

                // Every Send method writes commands into this 256-byte buffer and reads replies
                // back into it.
                m_Buffer    = new byte[256];

                DialogWorker dialog = new DialogWorker();
                dialog.CancelButtonDisabled = true;
                dialog.Text = "Firmware Update";
                dialog.Message = "";
                dialog.OnWorking += OnFirmwareUpdating;
                // ShowDialog runs OnFirmwareUpdating; any result other than OK shows the failure
                // message.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    CMessages.ShowErrorMessage("  Failed to update the firmware.    ");
                }
                else
                {
                    CMessages.ShowInformationMessage(" Successfully updated the firmware.  ", "OK");
                }

                // The port and child forms are closed after both success and failure.
                m_Comm.Close();

                CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
                CDeviceContext.DeviceContext.SwitchContextToMain();
            }
            catch
            {
                if (locked)
                {
                    CMessages.ShowErrorMessage("  Failed to update the firmware.    ");
                    try
                    {
                        m_Comm.Close();
                        CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
                        CDeviceContext.DeviceContext.SwitchContextToMain();
                    }
                    catch
                    {
                    }
                }
            }

        }
        /// <summary>
        /// execute updating
        /// </summary>
        protected bool OnFirmwareUpdating(DialogWorker sender, object args)
        {
            try
            {
                if (m_bCanSwitchBaudRate)
                {
                    sender.Message = "Changing the baud rate...";
                    if (!SendChangeConnectionCommand(m_MaxBaudRate))
                    {
                        return false;
                    }
                    // The device acknowledges 'J' at the current rate and the local port switches;
                    // the 200 ms pause follows before erasing.
                    Thread.Sleep(200);
                }

                sender.Message = "Erasing... ";
                if (!SendEraseCommand())
                {
                    return false;
                }

                sender.Message  = "Programming...";
                string tailStr = " of " + m_DataSize.ToString() + ")";

                for (int DataCount = 0; DataCount < m_DataSize; DataCount ++)
                {
                    if (!SendData((string)m_List[DataCount]))
                    {
                        return false;
                    }
                    if (null != sender)
                    {
                        if (sender.IsCancelling)
                        {
                            return false;
                        }

                        sender.Percentage = (DataCount + 1) * 100 / m_DataSize;
                        sender.Message = "Programming... (" + (DataCount+1).ToString() + tailStr;
                    }
                }

                if (!SendResetCommand())
                {
                    return false;
                }
                // Success requires the reset to be acknowledged as well.
                return true;

            }
            catch
            {

            }
            // Any exception, or falling through the catch, counts as failure.
            return false;
        }


        /// <summary>
        /// Check whether the content of the file can be downloaded.
        /// </summary>
        protected virtual bool CheckFileFormat(string fileName)
        {
            try
            {
                bool checkResult = true;

                using (StreamReader fp = new StreamReader(fileName))
                {
                    m_List = new ArrayList(10000);
                    m_DataSize = 0;
                    string str;

                    while ((str = fp.ReadLine()) != null)
                    {
                        if (str[0] == 'S')
                        {
                            // Only S1 and S2 records are kept; other record types and lines not
                            // starting with S are skipped.
                            if (str[1] == '1' || str[1] == '2')
                            {
                                // The count byte gives how many bytes follow it: address, data and
                                // checksum.
                                int size = byte.Parse(str.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                                byte result = 0;
                                // Count runs from 0 to size inclusive, so the sum covers the count
                                // byte, every following byte and the checksum, with byte addition
                                // wrapping mod 256; for S1 03 0000 FC the sum is 03 + 00 + 00 + FC
                                // = FF, which passes.
                                for (int Count = 0; Count <= size; Count++)
                                {
                                    result += byte.Parse(str.Substring(2 + 2 * Count, 2), System.Globalization.NumberStyles.HexNumber);
                                }
                                // The first bad checksum stops reading and rejects the whole file.
                                if (result != 255)
                                {
                                    checkResult = false;
                                    break;
                                }
                                else
                                {
                                    m_List.Add(str);
                                    m_DataSize++;
                                }
                            }
                        }
                    }
                    fp.Close();
                }


                if (!checkResult)
                {
                    CMessages.ShowErrorMessage("The file is not a valid firmware file. ");
                }
                return checkResult;
            }
            catch
            {
                // Any exception from opening, reading or parsing ends here with this message.
                CMessages.ShowErrorMessage("  Cannot open the firmware file.   ");
                return false;
            }
        }

        /// <summary>
        /// Erase the flash
        /// </summary>
        protected bool SendEraseCommand()
        {
            m_Comm.ClearOutputBuffer();
            m_Comm.ClearInputBuffer();

            for (int TryCount = 0; TryCount < MAXTRY; TryCount++ )
            {
                m_Buffer[0] = (byte)'E';         //		Send (69) Erase Password
                m_Comm.Write(m_Buffer, 1);
                // Waits 5 s after each 'E', then polls for up to 27 s for the reply 0x06 followed
                // by 'E'.
                Thread.Sleep(5000);

                Stopwatch timer = new Stopwatch();
                timer.Start();
                
                while (timer.Elapsed.TotalSeconds < 20 + 7)
                {
                    m_Comm.Read(m_Buffer, 2);
                    if (m_Buffer[0] == 6 && m_Buffer[1] == 'E')
                    {
                        return true;
                    }
                }

                timer.Stop();

                // After each timed-out attempt the user picks Retry for another try or Cancel to
                // stop.
                if (DialogResult.Cancel == MessageBox.Show("Failed to erase. Please check the hardware setting and try it again.", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) ) 
                {
                    break;
                }
            }
            // Reached after a cancel or after all MAXTRY attempts; the user may send the restart
            // command, and the result is false either way.
            if (DialogResult.Yes == MessageBox.Show("Do you want to restart the device?  ","Error",MessageBoxButtons.YesNo,MessageBoxIcon.Error))
            {
                SendResetCommand();
            }
            return false;

        }


        /// <summary>
        /// Send data string
        /// </summary>
        protected bool SendData(string s)
        {
            // The line is sent as ASCII text followed by a single 0x0A byte.
            byte[] @sbyte = Encoding.ASCII.GetBytes(s);

            for (int TryCount = 0; TryCount < MAXTRY; TryCount++ )
            {
                m_Comm.ClearOutputBuffer();
                // Both buffers are cleared on every attempt, so the reply read belongs to this
                // send.
                m_Comm.ClearInputBuffer();

                m_Comm.Write(@sbyte, @sbyte.Length);

                m_Buffer[0] = 0x0A;  // '\n'
                m_Comm.Write(m_Buffer, 1);

                if (m_Comm.Read(m_Buffer, 2))
                {
                    // Success needs 0x06 followed by 'S'; the same line is sent up to MAXTRY times
                    // before the error message.
                    if (m_Buffer[0] == 0x06 && m_Buffer[1] == 'S')
                    {
                        return true;
                    }
                }
            }
            CMessages.ShowErrorMessage("  Failed to send data.       ");
            return false;
        }


        /// <summary>
        /// Restart the device
        /// </summary>
        protected bool SendResetCommand()
        {
            m_Comm.ClearInputBuffer();
            m_Comm.ClearOutputBuffer();

            m_Buffer[0] = (byte)'X';       //Send X - restart
            m_Comm.Write(m_Buffer, 1);

            //等待应答
            m_Comm.Read(m_Buffer, 2);
            // A single attempt with no message on failure; success is 0x06 followed by 'X'.
            if (m_Buffer[0] == 0x06 && m_Buffer[1] == 'X')
            {
                return true;
            }
            return false;            
        }

        /// <summary>
        /// Switch baud rate
        /// </summary>
        protected bool SendChangeConnectionCommand(int baudrate)
        {
            m_Comm.ClearInputBuffer();
            m_Comm.ClearOutputBuffer();

            m_Buffer[0] = (byte)'J';    //Send J - change baud rate
            m_Comm.Write(m_Buffer, 1);

            m_Comm.Read(m_Buffer, 2);
            // SetSettings runs only after the device answers 0x06 'J', because && short-circuits,
            // and a failure to change the local port also reports failure.
            if (m_Buffer[0] == 0x06 && m_Buffer[1] == 'J' && m_Comm.SetSettings(baudrate, 8, 1))
            {
                return true;
            }

            CMessages.ShowErrorMessage("  Failed to change the serial port baud rate.   ");
            return false;
        }
    }//Class
}//Namespace
