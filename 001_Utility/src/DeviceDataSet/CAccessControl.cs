/*
 * Tracks which user access level (1 to 3) applies to a connected device and turns that level into
 * read, write and settings permissions. CheckAccessLevel and CheckExtAccessLevel reset the level
 * to the highest before each check. In local mode they grant full access at once; otherwise they
 * check a numeric or text password table, opening a password dialog when needed.
 * CheckCommunicationAccess separately unlocks the device over the link. It reads a lock register,
 * writes the shared static access code to an unlock register, then reads the lock again to see
 * whether the code was accepted.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Setpoint;
using Utility;



namespace DeviceDataSet
{
    /// <summary>
    /// CAccessControl class
    /// </summary>
    public class CAccessControl
    {
        /// <summary>
        /// Field for AccessExtPasswords
        /// </summary>
        protected string[] m_AccessExtPasswords;
        /// <summary>
        /// Property for AccessExtPasswords
        /// </summary>
        public string[] AccessExtPasswords { get { return m_AccessExtPasswords; } set { m_AccessExtPasswords = value; } }

        /// <summary>
        /// Entry i is the password for access level i+1, so with three levels 1001 gives level 1,
        /// 10001 gives level 2 and 9999 gives level 3.
        /// </summary>
        protected int[] m_AccessPasswords = new int[] { 1001, 10001, 9999 };
        public int[] AccessPasswords { get { return m_AccessPasswords; } set { m_AccessPasswords = value; } }
        /// <summary>
        /// Field for CommunicationAccessCode
        /// </summary>
        protected static int m_CommunicationAccessCode = -1;
        /// <summary>
        /// Static property for CommunicationAccessCode
        /// </summary>
        public static int CommunicationAccessCode { get { return m_CommunicationAccessCode; } 
            set { m_CommunicationAccessCode = value; } }
        /// <summary>
        /// Field for CommunicationExtAccessCode
        /// </summary>
        protected static string m_CommunicationExtAccessCode;
        /// <summary>
        /// This static code is shared by every instance. CheckCommunicationAccess either packs it
        /// into register words or parses it as an integer. If it is null on the packing path,
        /// ToCharArray throws, the catch runs and the method returns false.
        /// </summary>
        public static string CommunicationExtAccessCode { get { return m_CommunicationExtAccessCode; } 
            set { m_CommunicationExtAccessCode = value; } }
        /// <summary>
        /// When the highest-level entry of a password table equals this value, verification skips
        /// the dialog. The text table is compared with its decimal text, such as "9999".
        /// </summary>
        protected int m_DefaultAuthorizationCode = 9999;
        public int DefaultAuthorizationCode { get { return m_DefaultAuthorizationCode; } set { m_DefaultAuthorizationCode = value; } }

        /// <summary>
        /// Kept between m_LowwestLevel and m_HighestLevel, which the constructor sets to 1 and 3.
        /// </summary>
        protected int m_AccessLevel;
        public virtual int AccessLevel { get { return m_AccessLevel; } set { m_AccessLevel = value; } }

        protected int m_AccessLevelPassword;
        protected bool m_LocalMode;

        public virtual bool IsLocalMode { get { return m_LocalMode; } }

        protected int m_HighestLevel;
        protected int m_LowwestLevel;



        public virtual string GrantedAccessLevelMessage { get { return "Access level " + m_AccessLevel.ToString() + " was granted."; } }

        /// <summary>
        /// With m_HighestLevel 3, levels 3 and 2 may write setpoints, while level 1 may only read
        /// them.
        /// </summary>
        public virtual bool CanWriteSetpoints { get { return m_AccessLevel == m_HighestLevel || m_AccessLevel == (m_HighestLevel - 1); } }



        public virtual bool CanChangeSettings { get { return m_AccessLevel == m_HighestLevel; } }


        public virtual bool CanAccessDevice { get { return true; } }

        public virtual bool CanMonitorMetering { get { return true; } }
        public virtual bool CanReadSetpoints { get { return true; } }
        /// <summary>
        /// Always false here; only a subclass override can allow it.
        /// </summary>
        public virtual bool CanChangeFactorySetting { get { return false; } }
        public virtual bool CanChangeAdvancedSetting { get { return m_AccessLevel == m_HighestLevel; } }

        // constructor
        public CAccessControl()
        {
            m_HighestLevel = 3;
            m_LowwestLevel = 1;
            m_AccessLevelPassword = -1;
            // Starting at the highest level in local mode means every permission property grants
            // full rights until a check runs.
            m_AccessLevel = m_HighestLevel;
            m_LocalMode = true;
        }
        /// <summary>
        /// Checks the access level in serial communication 
        /// </summary>
        /// <param name="dataFlow">communication dataFlow</param>
        /// <returns>true for successful</returns>
        public virtual bool CheckAccessLevel(CDataFlow dataFlow)
        {
            // Resetting first stops a lower level from an earlier check carrying over into local
            // mode or an unprotected connection.
            m_AccessLevel = m_HighestLevel;

            if (dataFlow.IsLocalMode)
            {
                m_LocalMode = true;
                return true;
            }

            m_LocalMode = false;

            // A null table means no password protection, so the level stays at the highest.
            if (AccessPasswords == null)
                return true;

            // A table shorter than the level count would make VerifyAccessLevel index past its
            // end, so the code drops to the lowest level and fails instead.
            if (AccessPasswords.Length < m_HighestLevel)
            {
                m_AccessLevel = m_LowwestLevel;
                return false;
            }

            return VerifyAccessLevel();
        }
        /// <summary>
        /// Checks the extAccess level in ethernet communication
        /// </summary>
        /// <param name="dataFlow">communication dataFlow</param>
        /// <returns>true for successful</returns>
        public virtual bool CheckExtAccessLevel(CDataFlow dataFlow)
        {
            // Follows the same steps as CheckAccessLevel, but against the text password table and
            // FormExtPassword.
            m_AccessLevel = m_HighestLevel;

            if (dataFlow.IsLocalMode)
            {
                m_LocalMode = true;
                return true;
            }

            m_LocalMode = false;

            if (AccessExtPasswords == null)
                return true;

            if (AccessExtPasswords.Length < m_HighestLevel)
            {
                m_AccessLevel = m_LowwestLevel;
                return false;
            }

            return VerifyExtAccessLevel();
        }

        /// <summary>
        /// Checks the communication access
        /// </summary>
        /// <param name="dataFlow">communication dataFlow</param>
        /// <param name="access">access setpoints</param>
        /// <param name="extpass">ExtPassword setpoints</param>
        /// <returns>true for successful</returns>
        public virtual bool CheckCommunicationAccess(CDataFlow dataFlow, CSetpoints access, CSetpoints extpass)
        {
            // Any exception ends in the catch and returns false. Causes include a failed cast to
            // CCommDataFlow, a missing SYSTEM/FIRMWARE setting, a firmware string shorter than
            // five characters, or non-numeric digits.
            try
            {
                int deviceID = 0;
                // In local mode nothing is unlocked and the method falls through to return true.
                if (!dataFlow.IsLocalMode)
                {
                    CSetpoints SetpointsInfo = CDeviceControl.DeviceControl.SetpointsSet[CDeviceControl.DeviceControl.DomainName];
                    // If loading fails, deviceID stays 0, which matches neither ID, so the numeric
                    // unlock path runs.
                    if (dataFlow.LoadData(SetpointsInfo))
                    {
                        deviceID = SetpointsInfo["ID"].Value;
                    }


                    // The firmware text is read as two-digit fields at positions 0-1 and 3-4. For
                    // example, "02.08" gives firmware 2 and version 8.
                    string currentVersions = CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"];
                    string firmware = currentVersions.Substring(0, 2);
                    string version = currentVersions.Substring(3, 2);
                    // Only device IDs 205 and 179 at or above the listed firmware take the text
                    // unlock path. A higher firmware number passes whatever the version, so "03.05"
                    // passes the 205 check.
                    if ((deviceID == 205 && (Convert.ToInt16(firmware) > 2 || (Convert.ToInt16(firmware) == 2 && Convert.ToInt16(version) >= 8))) ||
                        (deviceID == 179 && (Convert.ToInt16(firmware) > 1 || (Convert.ToInt16(firmware) == 1 && Convert.ToInt16(version) >= 10))))
                    {
                        CSetpoint Lock = access["LOCK"];
                        CSetpoint EnaExtPass = extpass["EXTPASSENA"];
                        CSetpoint EnableExtPasswordForRead = extpass["EXTPASSENAREAD"];
                        CCommDataFlow commDataFlow = (CCommDataFlow)dataFlow;
                        // A nonzero read enables the packed text code. Zero sends the text code,
                        // parsed as an integer, to the UNLOCK register instead.
                        if (commDataFlow.Protocol.ReadData(EnableExtPasswordForRead.Register) != 0)
                        {
                            CSetpoint extunlock = access["EXTUNLOCK"];
                            commDataFlow.Protocol.ReadData(extunlock.Register);
                            int[] temparray = new int[20];
                            int[] writearray = new int[10];
                            int n = 0;
                            // Packs two characters into each 16-bit word, with the first character
                            // in the high byte. For "abc", i=1 stores 0x6162 in word 0 and i=2,
                            // the odd last character, stores 0x6300 in word 1. The 20-slot
                            // temparray holds at most 20 characters; a longer code throws and
                            // returns false.
                            char[] charexttask = CommunicationExtAccessCode.ToCharArray();
                            for (int i = 0; i < charexttask.Length; i++)
                            {
                                temparray[i] = charexttask[i];
                                if (i + 1 == charexttask.Length && (i + 1) % 2 != 0)
                                {
                                    writearray[i / 2] = (UInt16)((temparray[n]) << 8);
                                }
                                else if ((i + 1) % 2 == 0)
                                {
                                    writearray[(i + 1) / 2 - 1] = ((UInt16)(temparray[n + 1] | (temparray[n] << 8)));
                                    n = n + 2;
                                }
                            }
                            // A nonzero lock register means locked, so all ten words are written
                            // to EXTUNLOCK. If the lock still reads nonzero afterwards, the code
                            // was rejected.
                            if (Lock != null && extunlock != null)
                            {
                                CCommDataFlow LockFlow = (CCommDataFlow)dataFlow;
                                if (LockFlow.Protocol.ReadData(Lock.Register) != 0)
                                {
                                    LockFlow.Protocol.WriteData(extunlock.Register, writearray, 10);
                                    // Both buffers are zeroed once written so the code's character
                                    // values do not stay in them.
                                    Array.Clear(writearray, 0, writearray.Length);
                                    Array.Clear(temparray, 0, temparray.Length);
                                    if (LockFlow.Protocol.ReadData(Lock.Register) != 0)
                                    {
                                        ShowCommunicationAccessError();
                                        return false;
                                    }
                                }
                            }
                            else
                                return true;
                        }
                        else
                        {
                            CSetpoint ExtUnLock = access["UNLOCK"];
                            if (Lock != null && ExtUnLock != null)
                            {
                                CCommDataFlow commDataFlow1 = (CCommDataFlow)dataFlow;
                                if (commDataFlow1.Protocol.ReadData(Lock.Register) != 0)
                                {
                                    // Convert.ToInt32 throws on non-numeric or null text, which
                                    // the catch turns into false.
                                    commDataFlow1.Protocol.WriteData(ExtUnLock.Register, Convert.ToInt32(CommunicationExtAccessCode));
                                    if (commDataFlow1.Protocol.ReadData(Lock.Register) != 0)
                                    {
                                        ShowCommunicationAccessError();
                                        return false;
                                    }
                                }
                            }
                            else
                                return true;
                        }
                    }
                    else
                    {
                        // Device IDs or firmware below the listed thresholds use the plain numeric
                        // unlock.
                        CSetpoint Lock = access["LOCK"];
                        CSetpoint UnLock = access["UNLOCK"];
                        if (Lock != null && UnLock != null)
                        {
                            CCommDataFlow commDataFlow = (CCommDataFlow)dataFlow;
                            if (commDataFlow.Protocol.ReadData(Lock.Register) != 0)
                            {
                                // The text code is checked for blank; its numeric form,
                                // CommunicationAccessCode, set with it at connect, is written.
                                if (string.IsNullOrWhiteSpace(CommunicationExtAccessCode))
                                {
                                    ShowCommunicationAccessError();
                                    return false;
                                }
                                commDataFlow.Protocol.WriteData(UnLock.Register, CommunicationAccessCode);
                                if (commDataFlow.Protocol.ReadData(Lock.Register) != 0)
                                {
                                    ShowCommunicationAccessError();
                                    return false;
                                }
                            }
                        }
                        else
                            return true;
                    }

                }

            }
            catch
            {
                return false;
            }
            // Reached when the lock register reads zero either before or after the unlock write,
            // or when no unlock was needed.
            return true;
        }

        /// <summary>
        /// shows the error message of communication access 
        /// </summary>
        protected virtual void ShowCommunicationAccessError()
        {
            Utility.CMessages.ShowErrorMessage(
                " Invalid communication access code. Please try it again.   ");
        }



        /// <summary>
        /// Matches a password at any level without changing the current access level.
        /// </summary>
        public virtual bool IsPasswordMatched(int password)
        {
            for (int i = 0; i < m_AccessPasswords.Length; i++)
            {
                if (password == m_AccessPasswords[i])
                {
                    return true;
                }
            }
            return false;
        }

        public virtual bool SetAccessLevel(int password)
        {
            m_AccessLevel = m_LowwestLevel;
            // The search runs from the highest index down, so a password listed at two levels
            // grants the higher one. For example, 10001 is found at i=1 and gives level 2. With no
            // match, the level stays at the lowest and the method returns false.
            for (int i = m_AccessPasswords.Length - 1; i >= 0; i--)
            {
                if (password == m_AccessPasswords[i])
                {
                    m_AccessLevel = i + 1;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same downward search as SetAccessLevel, but it compares text with string equality
        /// against m_AccessExtPasswords.
        /// </summary>
        public virtual bool SetExtAccessLevel(string password)
        {
            m_AccessLevel = m_LowwestLevel;
            for (int i = m_AccessPasswords.Length - 1; i >= 0; i--)
            {
                if (password == m_AccessExtPasswords[i])
                {
                    m_AccessLevel = i + 1;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the highest-level entry decides whether a dialog appears. The dialog receives this
        /// instance, and any result other than OK drops the level to the lowest.
        /// </summary>
        protected virtual bool VerifyAccessLevel()
        {
            if (AccessPasswords[m_HighestLevel - 1] != DefaultAuthorizationCode)
            {
                FormPassword formPasswordDialog = new FormPassword(this);
                if (formPasswordDialog.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }

                m_AccessLevel = m_LowwestLevel;
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Mirrors VerifyAccessLevel for the text table. On a result other than OK it returns false
        /// and leaves m_AccessLevel as the caller set it.
        /// </summary>
        protected virtual bool VerifyExtAccessLevel()
        {
            if (AccessExtPasswords[m_HighestLevel - 1] != DefaultAuthorizationCode.ToString())
            {
                FormExtPassword formPasswordDialog = new FormExtPassword(this);
                if (formPasswordDialog.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }

                return false;
            }

            return true;
        }
    }
}
