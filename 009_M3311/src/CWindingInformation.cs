using System;

namespace M3311
{
  public class CWindingInformation
  {
    protected Setpoint.CSetpoint m_DisabledWinding = null;
    private int m_DisabledMask;
    // This is singleton class.
    private static CWindingInformation m_Instance;

    public Setpoint.CSetpoint DisabledWinding
    {
      get { return m_DisabledWinding; }
      set
      {
        m_DisabledWinding = value;
        UpdateWindingInformation();
      }
    }

    /// <summary>
    /// This is function statements sliced by windings.
    /// </summary>
    private string[][] m_WindingFunctionGroup = new string[][]
    {
      new string[] { "F50 W1 #1", "F50 W1 #2", "F50N W1 #1", "F50N W1 #2", "F50BF W1", "BM W1" }, // W1
      new string[] { "F46 DT W2", "F46 IT W2", "F50 W2 #1", "F50 W2 #2", "F50N W2 #1", "F50N W2 #2", "F50BF W2", "F50G W2 #1", "F50G W2 #2", "F51G W2", "F87GD W2", "BM W2" }, // W2
      new string[] { "F46 DT W3", "F46 IT W3", "F50 W3 #1", "F50 W3 #2", "F50N W3 #1", "F50N W3 #2", "F50BF W3", "F50G W3 #1", "F50G W3 #2", "F51G W3", "F87GD W3", "BM W3" } // W3
    };

    public CWindingInformation()
    {
      // The latest constructed instance replaces the one returned by Winding.
      m_Instance = this;
      m_DisabledMask = 0;
    }

    public static CWindingInformation Winding { get { return m_Instance; } }

    public bool IsWindingDisabled(string winding)
    {
      switch (winding)
      {
        case @"W1":
          return (0 != (m_DisabledMask & (1 << 0)));
        case @"W2":
          return (0 != (m_DisabledMask & (1 << 1)));
        case @"W3":
          return (0 != (m_DisabledMask & (1 << 2)));
        default:
          // An unrecognised tag, including null, counts as disabled, so tab pages whose Tag is not
          // W1, W2 or W3 come out disabled in CheckTabpages.
          return true;
      }
    }

    public string GetDisabledWindingName()
    {
      // This reads Value while UpdateWindingInformation reads DeviceValue, so the name and the
      // mask can disagree until both values match.
      switch (DisabledWinding.Value)
      {
        case 4:
          return "W4";
        case 3:
          return "W3";
        case 2:
          return "W2";
        case 1:
          return "W1";
        default:
          return "NONE";
      }
    }

    /// <summary>
    /// Returns true if conresponding windings disabled
    /// index = 0 => W1
    /// index = 1 => W2
    /// index = 2 => W3
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public bool IsWindingDisabled(int index)
    {
      // Index 0 maps to W1. Bit indexes 0 to 2 cover the three windings, and any other bit set
      // through DisabledWindingMask is also reported here.
      return (0 != (m_DisabledMask & (1 << index)));
    }

    /// <summary>
    /// Returns true if any winding is disabled.
    /// </summary>
    public bool HasWindingDisabled
    {
      get { return 0 != m_DisabledMask; }
    }

    /// <summary>
    /// Updates winding information using setpoint value.
    /// </summary>
    public void UpdateWindingInformation()
    {
      // With no setpoint assigned, the mask keeps its previous value instead of being cleared.
      if (null != m_DisabledWinding)
      {
        if (m_DisabledWinding.DeviceValue >= 1)
        {
          // Setpoint value N means winding N is disabled, so it sets bit N-1: a value of 2 gives
          // mask 0x2, which marks W2. Only one winding can be disabled through the setpoint.
          m_DisabledMask = (1 << (m_DisabledWinding.DeviceValue - 1));
        }
        else
        {
          m_DisabledMask = 0;
        }
      }
    }

    /// <summary>
    /// Returns disabled winding mask.
    /// </summary>
    public int DisabledWindingMask
    {
      get { return m_DisabledMask; }
      // Setting the mask directly bypasses the setpoint, and the next UpdateWindingInformation
      // call overwrites it.
      set { m_DisabledMask = value; }
    }

    /// <summary>
    /// Enables or Disables functions which are categorized to a winding.
    /// </summary>
    /// <param name="windingIndex"></param>
    /// <param name="enabled"></param>
    public void EnableWindingFunctions(int windingIndex, bool enabled)
    {
      DeviceDataSet.CFunctions functions = DeviceDataSet.CDataSet.DataSet.Device.Functions.SubFunctions;
      // windingIndex must be 0 to 2 to match the rows of m_WindingFunctionGroup, and each name
      // must exist in the device function collection.
      string[] functionList = m_WindingFunctionGroup[windingIndex];
      for (int i = 0; i < functionList.Length; i++)
      {
        functions[functionList[i]].Activated = enabled;
      }
    }

    /// <summary>
    /// Checks tabpages to updates enabled flags.
    /// </summary>
    /// <param name="tabpages"></param>
    public void CheckTabpages(System.Windows.Forms.TabControl tabpages)
    {
      foreach (System.Windows.Forms.TabPage page in tabpages.TabPages)
      {
        // The Tag must be a string or null, because any other type makes this cast throw.
        page.Enabled = !IsWindingDisabled((string)page.Tag);
      }
      // Owner drawing is needed because a disabled TabPage header is not greyed on its own, and
      // Selecting is handled because a disabled page can still be selected.
      tabpages.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
      // The handlers are added on every call, so calling this twice on the same control attaches
      // them twice.
      tabpages.DrawItem += new System.Windows.Forms.DrawItemEventHandler(tabpages_DrawItem);
      tabpages.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(tabpages_Selecting);
    }

    /// <summary>
    /// Draws disabled appearance for disabled tabpages.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void tabpages_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
      System.Windows.Forms.TabPage page = (sender as System.Windows.Forms.TabControl).TabPages[e.Index] as System.Windows.Forms.TabPage;
      if (page.Enabled)
      {
        using (System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush(page.ForeColor))
        {
          e.Graphics.DrawString(page.Text, page.Font, foreBrush, e.Bounds.Left + 2, e.Bounds.Top + 2);
        }
      }
      else
      {
        using (System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.GrayText))
        {
          e.Graphics.DrawString(page.Text, page.Font, foreBrush, e.Bounds.Left + 2, e.Bounds.Top + 2);
        }
      }
    }

    /// <summary>
    /// Cancels selection for disabled tabpages.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void tabpages_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
    {
      if (!e.TabPage.Enabled)
      {
        e.Cancel = true;
      }
    }
  }
}
