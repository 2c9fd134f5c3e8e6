/*
 * CComplex is a float complex number with a degree angle and a magnitude. CPhasorVector pairs one
 * with display attributes and scales raw signed 16-bit pairs into it. CStringCollection stores
 * settings as strings behind typed getters and setters. CSettings groups named CStringCollections
 * and loads or saves them as an XML file through CArchive.
 */
using System;
using Setpoint;

namespace DeviceDataSet
{
	/// <summary>
	/// Summary description for CComplex.
	/// </summary>
	public struct CComplex
	{
		public float R,I;
		public CComplex(float r, float i)
		{
			R=r;
			I=i;
		}
		public CComplex(CComplex complex)
		{
			this.R = complex.R;
			this.I = complex.I;
		}
		/// <summary>
		/// convert it to degree
		/// </summary>
		public float Angle
		{
			// Atan2 yields -180 to 180 degrees: (0, 1) gives 90.
			get { return (float)(Math.Atan2(I,R)*180.0/Math.PI); }
		}

		public void Set(float r, float i)
		{
			R = r;
			I = i;
		}

		public float Magnitude
		{
			// (3, 4) gives 5.
			get { return (float)(Math.Sqrt(R*R+I*I)); }
		}
		public void Copy(CComplex v)
		{
			this.R = v.R;
			this.I = v.I;
		}
		public void Conjugate(CComplex v)
		{
			// Multiplies this by the conjugate of v, so the angle becomes this.Angle - v.Angle:
			// (1, 1) with v = (0, 1) gives (1, -1), -45 = 45 - 90. R0 holds the new real part
			// because the next line still needs the old R.
			float R0 = this.R * v.R + this.I * v.I;
			this.I = this.I * v.R - this.R * v.I;
			this.R = R0;
		}
	}

	/// <summary>
	/// Summary description for CPhasorVector.
	/// </summary>
	public class CPhasorVector
	{
		/// <summary>
		/// A field rather than a property, so calls like Vector.Set change this phasor's value and
		/// not a struct copy.
		/// </summary>
		public CComplex			Vector;
		public string			Name;
		public float			Scale;
		public string			FormatString;
		public string			Unit;
		public System.Drawing.Color	Color;
		public bool				Enable;
		public int				GroupIndex;
		public float			Threshold;
		public CPhasorVector()
		{
			Scale = 1.0f;
			this.Enable = true;
			this.GroupIndex = 0;
		}

		public void SetRawData(int r, int i)
		{
			// The short cast keeps the low 16 bits as signed: 65535 becomes -1, and with Scale 0.5
			// that gives -0.5.
			Vector.R = (float)((short)r * Scale);
			Vector.I = (float)((short)i * Scale);
		}
	}
	public class CStringCollection : CCollection<string>
	{
		public int GetInt(string key, int defaultValue)
		{
			string value = this[key];
			if (value !=null)
			{
				// The default applies only when the lookup returns null. Text that is present but
				// not numeric makes int.Parse throw.
				return (int.Parse(value));
			}
			return defaultValue;
		}

		public int GetInt(string key)
		{
			string value = this[key];
			if (value !=null)
			{
				return (int.Parse(value));
			}
			return 0;
		}

		public float GetFloat(string key, float defaultValue)
		{
			string value = this[key];
			if (value !=null)
			{
				// float.Parse and ToString("g") both use the current culture, so saved values read
				// back consistently only under the same culture.
				return (float.Parse(value));
			}
			return defaultValue;
		}
		public float GetFloat(string key)
		{
			string value = this[key];
			if (value !=null)
			{
				return (float.Parse(value));
			}
			return 0.0f;
		}

		public string GetString(string key, string defaultString)
		{
			return this[key] ?? defaultString;
		}
		public string GetString(string key)
		{
			return this[key];
		}
		public void SetValue(string key, int number)
		{
			this.BaseAdd(key, number.ToString());
		}

		public void SetValue(string key, float number)
		{
			this.BaseAdd(key, number.ToString("g"));
		}
		public void SetValue(string key, float number, string format)
		{
			// format is a composite format string and needs a {0} placeholder: "{0:F2}" with 1.5
			// stores "1.50".
			this.BaseAdd(key, string.Format(format,number));
		}

	}

	/// <summary>
	/// Summary description for CSettings.
	/// </summary>
	public class CSettings : CCollection<CStringCollection>
	{
		public string ID=null;
		public string SettingType=null;

		public CSettings()
		{
		}

		public CStringCollection CreateSetting(string key)
		{
			CStringCollection setting =this[key];
			// Returns the existing entry or adds an empty one, so repeated calls with the same key
			// share one collection.
			return setting ?? this.Add(key, new CStringCollection());
		}

		/// <summary>
		/// Load the parameters from default settings of current module 
		/// </summary>
		/// <returns></returns>
		public bool LoadFromDefault()
		{
			// Without ID, the file name is the lowercased executable path with every "exe"
			// replaced by "xml", so "tool.exe" becomes "tool.xml". With ID, "ID.xml" is used as a
			// relative path.
			return CArchive.LoadSettings( 
				((ID!=null) ? ID+".xml" : System.Windows.Forms.Application.ExecutablePath.ToLower().Replace("exe", "xml") ),
				this);
		}
		/// <summary>
		/// Load the parameters from a given file
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public bool Load(string fileName)
		{
			return CArchive.LoadSettings(fileName, this);
		}
		/// <summary>
		/// Save the parameters to a given file
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public bool Save(string fileName)
		{
			return CArchive.SaveSettings(fileName, this);
		}
		/// <summary>
		/// Save the parameters to default settings of current module 
		/// </summary>
		/// <returns></returns>
		public bool SaveToDefault()
		{
			// Uses the same naming rule as LoadFromDefault, so both read and write the same file.
			return CArchive.SaveSettings( 
				((this.ID!=null) ? ID+".xml" : System.Windows.Forms.Application.ExecutablePath.ToLower().Replace("exe", "xml") ),
				this);
		}
	}
}
