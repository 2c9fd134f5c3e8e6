/*
 * Plain data types for device channels and functions. CAnalogChannel turns a squared integer
 * reading into a scaled number or a display string, and CDigitalChannel addresses one bit in an
 * int array packed sixteen bits per element. CIOAssign keeps input and output counts and bit masks
 * in static fields shared by every instance, with virtual members that subclasses override.
 * CFunction builds on CDigitalChannel as a tree in which enabled and activated status combine with
 * every ancestor, and CFunctions is its collection type.
 */
using System;
using Setpoint;

namespace DeviceDataSet
{
    /// <summary>
    /// Analog channel information.
    /// </summary>
	public class CAnalogChannel
    {
        /// <summary>
        /// Channel name.
        /// </summary>
		public string Name;
        /// <summary>
        /// format string of float value to convert value to display string.
        /// </summary>
		public string FormatString;
		/// <summary>
        /// unit of channel.
        /// </summary>
        public string Unit;
		/// <summary>
        /// scale of channel.
        /// </summary>
		public float Scale;
        /// <summary>
        /// ratio of channel.
        /// </summary>
		public float Ratio;
		/// <summary>
        /// raw data scale of channel.
        /// </summary>
        public float RawDataScale;
		/// <summary>
        /// constructor.
        /// </summary>
		public CAnalogChannel()
		{
			// Scale and Ratio start at 1, so conversions return the plain square root until they
			// are configured.
			FormatString="{0:g}";
			Scale=1;
			Ratio=1;
		}
        /// <summary>
        /// Convert squared value to string.
        /// </summary>
        /// <param name="sqValue">squared value.</param>
        /// <returns>string of value.</returns>
		public string SquaredValueToString(int sqValue)
		{
			// Takes the square root, multiplies by Scale and formats with FormatString: sqValue
			// 400 with Scale 0.5 gives 20 × 0.5 = 10, shown as "10". A negative input gives NaN.
			return string.Format(FormatString, (float)System.Math.Sqrt(sqValue)*Scale);
		}
        /// <summary>
        /// Convert squared value to primary value of power system.
        /// </summary>
        /// <param name="sqValue">squared value.</param>
        /// <returns>the primary value.</returns>
        /// <remarks>
        /// primary = sqrt(squared) * scale * ratio.
        /// </remarks>
        public float SquaredValueToPrimary(int sqValue)
        {
            // Same as the display conversion with Ratio applied as well: 400, Scale 0.5 and Ratio
            // 100 give 20 × 0.5 × 100 = 1000.
            return (float)System.Math.Sqrt(sqValue) * Scale * Ratio;
        }

    }

    /// <summary>
    /// This class implement Digital Bit.
    /// </summary>
    public class CDigitalChannel
	{
        /// <summary>
        /// const value of the size of bit field.
        /// </summary>
		private const int m_BitFieldSize=16;
        /// <summary>
        /// Digital bit name.
        /// </summary>
		public string Name;
        /// <summary>
        /// Offset in digital bit array.
        /// </summary>
		public int BitField;
        /// <summary>
        /// constructor.
        /// </summary>
		public CDigitalChannel()
		{}
        /// <summary>
        /// check the bit of this value in the array of integer array.
        /// </summary>
        /// <param name="array">array to be tested.</param>
        /// <returns>return true if bit is 1, otherwise return false.</returns>
		public bool CheckBit(int[] array)
		{
			// BitField selects element BitField / 16 and bit BitField % 16, so BitField 19 tests
			// bit 3 (mask 8) of element 1. Only the low sixteen bits of each int are addressed,
			// and an index beyond the array throws.
			return (array[BitField/m_BitFieldSize] & (1<< BitField%m_BitFieldSize))!=0;
		}
        /// <summary>
        /// set the bit of this value in the array of integer array.
        /// </summary>
        /// <param name="array">array to be tested.</param>
        /// <param name="bitValue">set to true or false.</param>
		public void SetBit(int[] array, bool bitValue)
		{
			// Sets or clears the same bit CheckBit tests, leaving the other bits of that element
			// unchanged.
			if(bitValue)
				array[BitField/m_BitFieldSize]|= (1<< BitField%m_BitFieldSize);
			else 
				array[BitField/m_BitFieldSize]&=~(1<< BitField%m_BitFieldSize);
		}
	}
    /// <summary>
    /// IO Assign setpoints.
    /// </summary>
	public class CIOAssign
	{
        /// <summary>
        /// How many inputs.
        /// </summary>
		protected static int m_InputCount=0;
        /// <summary>
        /// How many outputs.
        /// </summary>
		protected static int m_OutputCount=0;
        /// <summary>
        /// Bit mask of each input.
        /// </summary>
		protected static int[] m_InputsBitMask;
        /// <summary>
        /// Bit mask of each output.
        /// </summary>
		protected static int[] m_OutputsBitMask;
        /// <summary>
        /// The setpoint recording I/O Enabled.
        /// </summary>
		protected CSetpoint m_IOSetpoint;
        /// <summary>
        /// constructor.
        /// </summary>
		public CIOAssign()
		{}
        /// <summary>
        /// Inialize the input and output numbers.
        /// </summary>
        /// <param name="inputCount">number of input.</param>
        /// <param name="outputCount">number of output.</param>
		public static void Initialize(int inputCount, int outputCount)
		{
			// Only the counts are stored; the mask arrays are not touched here, and GetActiveInput
			// and GetActiveOutput need them to be non-null.
			m_InputCount=inputCount;
			m_OutputCount=outputCount;
		}
        /// <summary>
        /// Indicating I/O is enabled.
        /// </summary>
		public virtual bool FunctionEnabled
		{
			// The base class reports I/O as disabled and ignores writes; subclasses supply real
			// behaviour.
			get{return false;}
			set{}
		}
        /// <summary>
        /// The bit mask of each input.
        /// </summary>
		public static int[] InputsBitMask
		{
			get{return m_InputsBitMask;}
		}
        /// <summary>
        /// The bit mask of each output.
        /// </summary>
		public static int[] OutputsBitMask
		{
			get{return m_OutputsBitMask;}
		}
        /// <summary>
        /// the count of input.
        /// </summary>
		public static int InputsCount
		{
			get{return m_InputCount;}
		}
        /// <summary>
        /// the count of output.
        /// </summary>
        public static int OutputsCount
		{
			get{return m_OutputCount;}
		}
        /// <summary>
        /// The value of all inputs.
        /// </summary>
		public virtual int InputsValue
		{
			// The base class always reports zero inputs and ignores writes.
			get{return 0;}
			set{}
		}
        /// <summary>
        /// The setpoint of input including all enabled input status.
        /// </summary>
		public virtual CSetpoint InputSetpoint
		{
			// In the base class both the input and output setpoint return the single bound
			// setpoint.
			get{return m_IOSetpoint;}
		}
        /// <summary>
        /// The setpoint of output including all enabled output status.
        /// </summary>
		public virtual CSetpoint OutputSetpoint
		{
			get{return m_IOSetpoint;}
		}
        /// <summary>
        /// The value of all outputs.
        /// </summary>
		public virtual int OutputsValue
		{
			get{return 0;}
			set{}
		}
        /// <summary>
        /// Binding the setpoint indicating which input/output is enable.
        /// </summary>
        /// <param name="setpoint">setpoint indicating IO.</param>
        /// <returns>setpoint indicating each bit of IO setting.</returns>
		public virtual CSetpoint BindingSetpoint(CSetpoint setpoint)
		{
			// Stores the setpoint for InputSetpoint and OutputSetpoint and returns the same
			// object.
			m_IOSetpoint=setpoint;
			return setpoint;
		}
        /// <summary>
        /// Get the active input bit array, using "delimit" splitting each input.
        /// </summary>
        /// <param name="inputs">input bit value.</param>
        /// <param name="delimit">delimit string, default is ",".</param>
        /// <returns>string of active input bit 1 ~ m_InputsBitMask.length.</returns>
		public static string GetActiveInput(int inputs, string delimit)
		{
			// Lists the 1-based positions of every mask that overlaps inputs: masks {1, 2, 4} with
			// inputs 5 give "1,3" when delimit is ",". The result is empty when no mask matches.
			string result="";
			for(int i=0; i<m_InputsBitMask.Length; i++)
			{
				if((inputs & m_InputsBitMask[i])!=0)
				{
					result+=(result.Length<1 ? "" : delimit)+(i+1);
				}
			}
			return result;
		}
        /// <summary>
        /// Get the active output bit array, using "delimit" splitting each output.
        /// </summary>
        /// <param name="outputs">output bit value.</param>
        /// <param name="delimit">delimit string, default is ",".</param>
        /// <returns>string of active output bit 1 ~ m_OutputsBitMask.length.</returns>
		public static string GetActiveOutput(int outputs, string delimit)
		{
			// Same as GetActiveInput, over the output masks: masks {1, 2, 4} with outputs 6 give
			// "2,3".
			string result="";
			for(int i=0; i<m_OutputsBitMask.Length; i++)
			{
				if((outputs & m_OutputsBitMask[i])!=0)
				{
					result+=(result.Length<1 ? "" : delimit)+(i+1);
				}
			}
			return result;
		}
	}

    /// <summary>
    /// Function each bit definition.
    /// </summary>
	public class CFunction: CDigitalChannel
	{
        /// <summary>
        /// flag indicating the function is enabled.
        /// </summary>
		protected bool m_Enabled;
        /// <summary>
        /// flag indicating the function is activated.
        /// </summary>
        protected bool m_Activated;
        /// <summary>
        /// Function description.
        /// </summary>
		public string Description;
        /// <summary>
        /// function belongs to this function group.
        /// </summary>
		public string GroupName;
        /// <summary>
        /// function parent, top function has no parent.
        /// </summary>
		public CFunction Parent;
        /// <summary>
        /// Sub functions.
        /// </summary>
		public CFunctions Functions;
        /// <summary>
        /// IO assign setting.
        /// </summary>
		public CIOAssign IO;
        /// <summary>
        /// reserved bit field of function setpoints to indicate enabled status.
        /// </summary>
        private static int m_SetpointEnableBitField = 15;
        /// <summary>
        /// reserved bit field of function setpoint to indicate enabled status.
        /// default enabled bit number = 15..
        /// </summary>
        public static int SetpointEnableBitField
        {
            // Static, so one value (15 by default) applies to every function.
            set { m_SetpointEnableBitField = value; }
            get { return m_SetpointEnableBitField; }
        }
        /// <summary>
        /// if this function has one more child.
        /// </summary>
        public bool HasSubFunctions
        {
            get
            {
                // False both when Functions is null and when it is empty.
                return Functions != null && Functions.Count > 0;
            }
        }
        /// <summary>
        /// indicating function is enabled, returns its parent status if parent is not null.
        /// </summary>
		public bool Enabled
		{
			// True only when this function and every ancestor are both activated and enabled; the
			// setter changes only the local flag. A parent that is not activated makes every
			// descendant report false even with its own flags true.
			get { return Parent==null ? m_Activated && m_Enabled : Parent.Enabled && m_Activated && m_Enabled; }
			set { m_Enabled=value; }
		}
        /// <summary>
        /// indicating function is activated, returns its parent status if parent is not null.
        /// </summary>
        public bool Activated
        {
            // True only when this function and all ancestors are activated; the enabled flags play
            // no part here.
            get { return Parent == null ? m_Activated : Parent.Activated && m_Activated; }
            set { m_Activated = value; }
        }
        /// <summary>
        /// constructor.
        /// </summary>
		public CFunction()
		{
			// A new function starts enabled and activated with no parent and no sub-functions, so
			// HasSubFunctions is false until Functions is assigned.
			Functions=null;
			Parent=null;
			m_Enabled=true;
            m_Activated = true;
		}
	}
    /// <summary>
    /// A collection of functions.
    /// </summary>
	public class CFunctions: CCollection<CFunction>
	{
        /// <summary>
        /// a collection of setting function to have sub-functions.
        /// </summary>
		public CFunctions SubFunctions;
        /// <summary>
        /// constructor.
        /// </summary>
		public CFunctions():base()
		{
			// SubFunctions starts null; nothing in this class fills it.
			SubFunctions=null;
		}
	}
}
