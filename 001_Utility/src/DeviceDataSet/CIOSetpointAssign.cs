using Setpoint;

namespace DeviceDataSet
{
    /// <summary>
    /// The inputs and outputs of a function as its enable/IO word holds them: bit 15 enables the
    /// function, bits 0-7 are the outputs and bits 8-13 the blocking inputs.
    /// </summary>
    public class CIOSetpointAssign : CIOAssign
    {
        /// <summary>
        /// Sets the counts and the bit of each input and output.
        /// </summary>
        public static new void Initialize(int inputCount, int outputCount)
        {
            CIOAssign.Initialize(inputCount, outputCount);
            m_InputsBitMask = new int[inputCount];
            m_OutputsBitMask = new int[outputCount];
            // inputs past the regular ones from bit 16 (the next word), see BasicControls.Inputs
            for (int i = 0; i < inputCount; i++)
                m_InputsBitMask[i] = 1 << (i < CIOExt.RegularInputsCount ? 8 + i : 16 + i - CIOExt.RegularInputsCount);
            for (int i = 0; i < outputCount; i++) m_OutputsBitMask[i] = 1 << i;
        }

        public override bool FunctionEnabled
        {
            get { return (m_IOSetpoint.Value & (1 << CFunction.SetpointEnableBitField)) != 0; }
            set { m_IOSetpoint.Value ^= (FunctionEnabled != value) ? 1 << CFunction.SetpointEnableBitField : 0; }
        }

        /// <summary>
        /// The whole word: callers test and toggle it with InputsBitMask.
        /// </summary>
        public override int InputsValue
        {
            get { return m_IOSetpoint.Value; }
            set { m_IOSetpoint.Value = value; }
        }

        /// <summary>
        /// The whole word: callers test and toggle it with OutputsBitMask.
        /// </summary>
        public override int OutputsValue
        {
            get { return m_IOSetpoint.Value; }
            set { m_IOSetpoint.Value = value; }
        }
    }
}
