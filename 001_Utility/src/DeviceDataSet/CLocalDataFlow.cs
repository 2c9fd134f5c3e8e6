using System.Windows.Forms;
using Setpoint;
using Utility;

namespace DeviceDataSet 
{
	/// <summary>
	/// CLocalDataFlow is useful when there is a local file and no client/server sercie attached
	/// </summary>
	public class CLocalDataFlow : CDataFlow
	{
		protected string		m_LocalFileName;
		protected string		m_LocalFileMode;
		/// <summary>
		/// Is in local file mode?
		/// </summary>
		public override bool IsLocalMode
		{ get { return true; } }
		
		public string LocalFileName
		{
			get { return m_LocalFileName; }
			set { m_LocalFileName = value; }
		}

		public string LocalFileMode
		{
			get { return m_LocalFileMode; }
			set { m_LocalFileMode = value; }
		}

		public override string ConnectionName
		{
			get	
			{ 
				if (m_LocalFileName!=null) return m_LocalFileName;
				return "New File";
			}
		}

		/// <summary>
		/// Load the reset value to the Setpoint
		/// </summary>
		/// <param name="setpoint"></param>
		/// <returns></returns>
		public override bool LoadData(CSetpoint setpoint)
		{
			setpoint.ResetValue();
			return true;
		}

		/// <summary>
		/// Load the reset values to the set of Setpoints
		/// </summary>
		/// <param name="setpoints"></param>
		/// <returns></returns>
		public override bool LoadData(CSetpoints setpoints)
		{
			// In local mode no setpoint can be invalid, so the count is reset and every setpoint
			// gets its reset value. Any exception stops the loop early, but true is still
			// returned.
			m_InvalidSetpointCount=0;
			try
			{
				foreach(CSetpoint setpoint in setpoints)
				{
					setpoint.ResetValue();
				}
			}
			catch {}
			return true;
		}

		/// <summary>
		/// Store only changed setpoint
		/// </summary>
		/// <param name="setpoint"></param>
		/// <returns></returns>
		public override bool SaveData(CSetpoint setpoint)
		{
			if (setpoint.IsChanged) 
			{
				setpoint.StoreValue();
			}
			return true;
		}
		/// <summary>
		/// Store all changed setpoints
		/// </summary>
		/// <param name="setpoints"></param>
		/// <returns></returns>
		public override bool SaveData(CSetpoints setpoints)
		{
			// allSame stays true only if no setpoint changed. The changed flag and
			// OnSetpointsChanged fire at most once per save, not once per setpoint.
			bool allSame=true;
			try
			{
				foreach(CSetpoint setpoint in setpoints)
				{
					if (setpoint.IsChanged) 
					{
						setpoint.StoreValue();
						allSame=false;				
					}
				}
				if (!allSame) 
				{
					setpoints.IsSetpointChanged=true;
					if (setpoints.OnSetpointsChanged!=null) 
					{
						setpoints.OnSetpointsChanged.Invoke(setpoints, null);
					}
				}
			}
			catch {}
			return true;
		}
	}



}
