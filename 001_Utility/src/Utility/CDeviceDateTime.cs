/*
 * Holds one device timestamp and builds it from a raw int array, from a fixed-position text string
 * or from separate parts. Each builder sets IsValid to true and then tries to construct the
 * System.DateTime. On any exception it clears IsValid, falls back to the current time and returns
 * false, so callers must check the result or IsValid rather than trust the DateTime. A seconds
 * value of 60 or more marks a stopped device clock: it sets IsClockStopped and is stored as zero.
 */
using System;
using System.Windows.Forms;

namespace Utility
{
	public class CDeviceDateTime
	{
		private static string[] monthString = {"Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"};
		/// <summary>
		/// Static, so setting FormatString changes ToString and ToLongString output for every
		/// instance at once.
		/// </summary>
		protected static string m_FormatString = "MM/dd/yyyy HH:mm:ss";

		public static string FormatString
		{
			set{m_FormatString = value;}
			get{return m_FormatString;}
		}

		private System.DateTime m_DataTime;
		private bool			  m_ClockStopped;
		private bool			  m_ValidDate;

		/// <summary>
		/// Leaves the DateTime at its default value but still reports IsValid as true.
		/// </summary>
		public CDeviceDateTime()
		{
			m_ClockStopped = true;
			m_ValidDate    = true;
		}

		public CDeviceDateTime(CDeviceDateTime date)
		{
			m_ClockStopped = true;
			System.DateTime t = date.DateTime;
			m_DataTime = new System.DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second, t.Millisecond);
			m_ValidDate = true;
		}

		public CDeviceDateTime(System.DateTime time)
		{
			m_ClockStopped = true;
			m_DataTime = new System.DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second, time.Millisecond);
			m_ValidDate = true;
		}

		/// <summary>
		/// Out-of-range parts, such as month 13, make the DateTime constructor throw. The value
		/// then becomes the current time with IsValid false, and IsClockStopped stays false.
		/// </summary>
		public CDeviceDateTime(int year, int month, int day, int hour, int minute, int second, int mili)
		{
			try
			{
				m_DataTime     = new System.DateTime(year, month, day, hour, minute, second, mili);
				m_ValidDate = true;
			}
			catch
			{
				m_DataTime = System.DateTime.Now;
				m_ValidDate = false;
			}

		}

		public bool IsClockStopped
		{
			get{return m_ClockStopped;}
		}

		public bool IsValid
		{
			get{return m_ValidDate;}
		}

		public System.DateTime DateTime
		{
			set{m_DataTime = value;}
			get{return m_DataTime;}
		}

		public bool CreateFromStringDate_DD_MMM_YYYY(int [] DD_MMM_YYYY, int start, int length)
		{
			// Converts the int codes to text first, then parses that text with the fixed column
			// layout of ParseDeviceDateString.
			return ParseDeviceDateString(GetDeviceDateString(DD_MMM_YYYY, start, length));
		}

		/// <summary>
		/// Reads from start as day, month, two-digit year, hour, minute, second and an optional
		/// millisecond. An index past the array or an invalid part ends in the catch, which returns
		/// false with the current time.
		/// </summary>
		public bool CreateFromBinaryDeviceDate_DD_MM_YY(int [] deviceDate, int start, int length)
		{
			try
			{
				m_ValidDate = true;
				int second = deviceDate[start+5];
				m_ClockStopped = second >= 60;
				if(m_ClockStopped) second = 0;

				int mili   = 0;
				// Milliseconds are read only when both the requested length and the array's real
				// size cover a seventh element; otherwise they are zero.
				if(length >= 7 && deviceDate.Length >= start+7) mili = deviceDate[start+6];
				// Year mapping: below 81 adds 2000, 81 to 179 adds 1900, anything higher gives
				// 2080. So 25 gives 2000+25, 95 gives 1900+95 and 200 gives 2080.
				m_DataTime = new System.DateTime(
						deviceDate[start+2] < 81 ? 2000 + deviceDate[start+2] : 
						deviceDate[start+2] < 180 ? 1900 + deviceDate[start+2] : 2080,
						deviceDate[start+1],
						deviceDate[start],
						deviceDate[start+3], 
						deviceDate[start+4],
						second,
						mili
						);
				return true;
			}
			catch
			{
				m_ValidDate = false;
			}
            m_DataTime = System.DateTime.Now;
			return false;
		}

		/// <summary>
		/// Converts part of an int array to a date string.
		/// </summary>
		public string GetDeviceDateString(int [] date, int start, int length)
		{
			return CSetpointUtility.ConvertIntArryToString(date, start, length);
		}

		/// <summary>
		/// Create date/time from a string. The syntax of the string sting is 
		///		"DD-MMM-YYYY HH:MM:SS.XXX".
		/// </summary>
		public bool ParseDeviceDateString(string DD_MMM_YYYY)
		{
			try
			{
				m_ValidDate = true;
				
				// Fields are taken by fixed position: day 0-1, month name 3-5, year 7-10, hour
				// 12-13, minute 15-16, second 18-19, milliseconds 21-23. The separators between
				// them are never checked.
				int day   = Int32.Parse(DD_MMM_YYYY.Substring(0, 2)); //dd:MMM:yyyy hh:mm:ss
				string sm = DD_MMM_YYYY.Substring(3, 3);

				int month = 1;
				// Case-sensitive match against the three-letter English names. A name not found
				// ends the loop at 13, which the next line clamps to 12, so it reads as December.
				for(; month<=12; month++)
				{
					if(sm == monthString[month-1]) break;
				}
				if(month >=12) month = 12;

				int year  = Int32.Parse(DD_MMM_YYYY.Substring(7, 4)); //dd:MMM:yyyy hh:mm:ss
				int hour  = Int32.Parse(DD_MMM_YYYY.Substring(12, 2));
				int min   = Int32.Parse(DD_MMM_YYYY.Substring(15, 2));
				int sec   = Int32.Parse(DD_MMM_YYYY.Substring(18, 2));
				m_ClockStopped = sec >= 60;
				if(m_ClockStopped) sec = 0;

				int mili  = 0;

				// A string of 20 to 23 characters parses with zero milliseconds; a shorter one
				// throws in Substring and fails.
				if(DD_MMM_YYYY.Length >= 24)
					mili  = Int32.Parse(DD_MMM_YYYY.Substring(21, 3));

				return CrateDateTime(year, month, day, hour, min, sec, mili);
			}
			catch
			{
				m_ValidDate = false;
			}
            m_DataTime = System.DateTime.Now;
			return false;
		}

		public bool CrateDateTime(int year, int month, int day, int hour, int minute, int second, int mili)
		{
			try
			{
				m_ValidDate = true;
				m_DataTime = new System.DateTime(year, month, day, hour, minute, second, mili);
				return true;
			}
			catch
			{
				m_ValidDate = false;
			}
            m_DataTime = System.DateTime.Now;
			return false;
		}

		public override string ToString()
		{
			return m_DataTime.ToString(m_FormatString);
		}
	
		public string ToString(string format)
		{
			return m_DataTime.ToString(format);
		}

		public string ToLongString()
		{
			// Milliseconds are padded to three digits, so 7 ms is appended as ".007".
			return m_DataTime.ToString(m_FormatString) + "."+ m_DataTime.Millisecond.ToString("D3");
		}

		public static string ToLongString(System.DateTime t)
		{
			return t.ToString(m_FormatString) + "."+ t.Millisecond.ToString("D3");
		}

		public static string ToLongString(System.DateTime t, string format)
		{
			return t.ToString(format) + "."+ t.Millisecond.ToString("D3");
		}
	}

}
