/*
 * Holds one process-wide instance, created by CreateInstance and read through DeviceContext,
 * around the main form. SwitchContextFromMain hides the main form's own controls and moves another
 * form's controls in, recording them in m_MainFormCollection. SwitchContextToMain removes those
 * controls again and shows the rest. The string indexer shares that same collection, so
 * SwitchContextToMain's Clear also drops indexer entries.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Setpoint;

namespace DeviceDataSet
{
	/// <summary>
	/// Summary description for CDeviceContext.
	/// </summary>
	public class CDeviceContext
	{
		/// <summary>
		/// Current System Font 
		/// </summary>
		public static Font			m_SystemFont;

		//construction
		private static 
		CDeviceContext				m_Instance;
		
		public string[]				CommandLineArgs=null;
		protected Form				m_MainForm;
		protected CCollectionBase	m_MainFormCollection;
		protected string			m_MainFormTitle;
		

		/// <summary>
		/// Current System Font for all controls
		/// </summary>
		public static Font SystemFont
		{
			get
			{
				return m_SystemFont;
			}
		}

		/// <summary>
		/// Set from the main form's AutoScaleDimensions width over 96, so 120 gives 1.25. It keeps
		/// its value when the width is 1 or less.
		/// </summary>
		public static float AutoScaleFactor=1.0f;
		/// <summary>
		/// Constructor
		/// </summary>
		public CDeviceContext(Form mainForm)
		{
			m_MainForm  = mainForm;
			m_MainFormCollection = new CCollectionBase();
		}
		
		public static CDeviceContext DeviceContext
		{
			get
			{ return m_Instance; }
		}

		public static void CreateInstance(Form mainForm)
		{
			// DeviceContext stays null until this runs. Each call replaces the instance and the
			// font.
			m_Instance = new CDeviceContext(mainForm);
			m_SystemFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			if (mainForm.AutoScaleDimensions.Width>1.0F)
			{
				AutoScaleFactor = mainForm.AutoScaleDimensions.Width / 96.0F; 
			}
		}

		public System.Windows.Forms.Form MainForm
		{
			get { return m_MainForm; }
		}

		public string MainFormTitle
		{
			get { return m_MainFormTitle; }
			set	{ m_MainFormTitle = value; }
		}
		
		/// <summary>
		/// Close all child forms
		/// </summary>
		public void CloseAllChildFormsInMainForm()
		{
			foreach (Form form in m_MainForm.OwnedForms)
			{
				form.Close();
			}
			foreach (Form form in m_MainForm.MdiChildren)
			{
				form.Close();
			}
		}

		public System.Windows.Forms.MenuStrip MainManu
		{
			get { return m_MainForm.MainMenuStrip; }
		}

		public object this[string key]
		{
			get
			{
				return m_MainFormCollection[key];
			}
			set
			{
				m_MainFormCollection[key] = value;
			}
		}

		public virtual void SwitchContextFromMain(Form form)
		{
			MainForm.SuspendLayout();
			form.SuspendLayout();
			foreach (Control control in MainForm.Controls)
			{
				// MdiClient is skipped so MDI child windows stay visible.
				if (!(control is MdiClient)) 
				{
					control.Visible = false;
				}
			}
			foreach (Control control in form.Controls)
			{
				if (!(control is MdiClient)) 
				{
					m_MainFormCollection.Add(control.Name, control);
				}
			}
			// Controls are first gathered into the collection because adding a control to
			// MainForm.Controls removes it from its previous parent. Moving them while enumerating
			// form.Controls would alter the collection being walked.
			foreach (Control control in m_MainFormCollection)
			{
				MainForm.Controls.Add(control);
				if (control is MenuStrip)
				{
					// If several MenuStrips arrive, the last one added becomes the main menu.
					MainForm.MainMenuStrip = (MenuStrip)control;
				}
			}
			MainForm.ResumeLayout();
			// By now the moved controls belong to MainForm, so closing the source form leaves them
			// in place.
			form.Close();
		}

		public virtual void SwitchContextToMain()
		{
			MainForm.SuspendLayout();
			foreach (Control control in m_MainFormCollection)
			{
				MainForm.Controls.Remove(control);
			}
			m_MainFormCollection.Clear();
			foreach (Control mainControl in MainForm.Controls)
			{
				// Every remaining control is made visible, whatever its state was before the
				// switch.
				mainControl.Visible = true;
				if (mainControl is MenuStrip)
				{
					MainForm.MainMenuStrip = (MenuStrip)mainControl;
				}
			}
			// The title comes from MainFormTitle, which has to be set beforehand.
			MainForm.Text = m_MainFormTitle;
			MainForm.ResumeLayout();
		}
	}
}
