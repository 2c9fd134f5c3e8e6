using DeviceDataSet;

// In the global namespace on purpose: the relay files that name CIOExt share no namespace of this
// assembly (some have no using line for Utility, DeviceDataSet or BasicControls at all), and every
// one of them reaches the global namespace.

/// <summary>
/// Input/output helpers shared by the relays: the regular and the extended I/O, and the names of
/// the active inputs and outputs of a value. Bit layout (see BasicControls.Inputs): in a function
/// word inputs 1-6 are bits 8-13 and outputs 1-8 bits 0-7; inputs 7 and up are bits 16 and up, as
/// are outputs 17 and up; in a "BaseZero" word inputs 1-6 are bits 0-5. The bit of each input and
/// output is the one CIOAssign.InputsBitMask/OutputsBitMask hold.
/// </summary>
public class CIOExt
{
    private static bool m_EnableExtendedIO;

    /// <summary>
    /// true when the relay has its extended I/O (inputs and outputs past the regular ones).
    /// </summary>
    public static bool EnableExtendedIO
    {
        get { return m_EnableExtendedIO; }
        set { m_EnableExtendedIO = value; }
    }

    /// <summary>
    /// Inputs without the extended I/O.
    /// </summary>
    public static int RegularInputsCount
    {
        get { return 6; }
    }

    /// <summary>
    /// Outputs without the extended I/O.
    /// </summary>
    public static int RegularOutputsCount
    {
        get { return 8; }
    }

    /// <summary>
    /// Numbers of the active inputs of a function-layout value, separated by ",".
    /// </summary>
    public static string GetActiveInput(int inputs)
    {
        return CIOAssign.GetActiveInput(inputs, ",");
    }

    /// <summary>
    /// Numbers of the active outputs, separated by ",".
    /// </summary>
    public static string GetActiveOutput(int outputs)
    {
        return CIOAssign.GetActiveOutput(outputs, ",");
    }

    /// <summary>
    /// Numbers of the active inputs of a BaseZero word (inputs 1-6 in bits 0-5). For example,
    /// 0x05 gives "1, 3" with ", ".
    /// </summary>
    public static string GetActiveInputBaseZero(int inputs, string delimit)
    {
        return CIOAssign.GetActiveInput(inputs << 8, delimit);
    }
}
