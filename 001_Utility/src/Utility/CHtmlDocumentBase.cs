/*
 * Builds an HTML page as text in a growing buffer and hands it to an optional WinForms WebBrowser
 * to show, print or save. Callers open with BeginHtml, add content with the Append methods, and
 * finish with EndHtml, which closes the page and pushes the text to the browser. Without a
 * browser, the text stays in the buffer until AssociateToBrowser loads it or GetDocumentString
 * reads it. A static constructor also rewrites the current user's Internet Explorer page-setup
 * header and footer before the class is first used.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace Utility
{
	public class CHtmlDocumentBase
	{
		protected WebBrowser m_Browser;
		protected StringBuilder m_Block;

		/// <summary>
		/// Runs once per process. If the PageSetup key is absent or cannot be opened for writing,
		/// the exception is swallowed and the printed header and footer are left unchanged.
		/// </summary>
		static CHtmlDocumentBase()
		{
			try
			{
				string regPath = @"Software\Microsoft\Internet Explorer\PageSetup";
    
				Microsoft.Win32.RegistryKey pageSetup = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regPath, true);
				string footer = (string)pageSetup.GetValue("footer");
				string header = (string)pageSetup.GetValue("header");
    
				// Each value is written only when it differs from the wanted one, so the registry
				// is left alone after the first run.
				if (footer != "&d &bPage &p of &P")
				{
					pageSetup.SetValue("footer", "&d &bPage &p of &P");
				}
				if (header != "")
				{
					pageSetup.SetValue("header", "");
				}
			}
			catch
			{
			}
		}

		public System.Windows.Forms.WebBrowser Browser
		{
			get
			{
				return m_Browser;
			}
		}

		public CHtmlDocumentBase(WebBrowser browser)
		{
			m_Browser = browser;
			m_Block   = new StringBuilder(64*1024);
			// Length is set to zero so the buffer starts empty while keeping the reserved
			// capacity.
			m_Block.Length = 0;
		}

		public CHtmlDocumentBase()
		{
			m_Browser = null;
			m_Block   = new StringBuilder(64*1024);
			m_Block.Length = 0;
		}

		public CHtmlDocumentBase(WebBrowser browser, int bufferSize)
		{
			m_Browser = browser;
			m_Block   = new StringBuilder(bufferSize);
			m_Block.Length = 0;
		}

		/// <summary>
		/// The title and style strings are inserted as given. A caller passing user text must
		/// escape it first through ReplaceHtmlTag.
		/// </summary>
		public void BeginHtml(string title, string style)
		{
			AppendLine("<html><head><title>"+title+"</title>");
			AppendLine(style);
			AppendLine("</head>");
			AppendLine("<body bottomMargin=4 leftMargin=4 topMargin=4 rightMargin=1>");
		}

		public void Append(string text)
		{
			m_Block.Append(text);
		}

		public void AppendTag(string tag, string text)
		{
			m_Block.Append("<");
			m_Block.Append(tag);
			m_Block.Append(">");
			m_Block.Append(text);
			m_Block.Append("</");
			m_Block.Append(tag);
			m_Block.AppendLine(">");
		}

		public void AppendTag(string tag, string tag1, string text)
		{
			m_Block.Append("<");
			m_Block.Append(tag);
			m_Block.Append(" "+tag1);
			m_Block.Append(">");
			m_Block.Append(text);
			m_Block.Append("</");
			m_Block.Append(tag);
			m_Block.AppendLine(">");
		}

		public void AppendLine(string text)
		{
			m_Block.AppendLine(text);
		}


		/// <summary>
		/// The closing tags are added before the text is pushed, so the browser always receives a
		/// complete page.
		/// </summary>
		public void EndHtml()
		{
			AppendLine("</body>");
			AppendLine("</html>");

			// With no browser, the buffer is kept so that AssociateToBrowser or GetDocumentString
			// can use it later.
			if (m_Browser != null)
			{
				m_Browser.DocumentText = m_Block.ToString();
				// A browser without an engine (Mono's) holds no document: the text stays here,
				// readable through GetDocumentString.
				if (m_Browser.Document != null) m_Block.Length = 0;
			}
		}

		/// <summary>
		/// The buffer is not cleared here. The UI thread pumps messages until loading completes, so
		/// a call right after this one sees the finished document.
		/// </summary>
		public void AssociateToBrowser(WebBrowser browser)
		{
			m_Browser = browser;

			if (m_Browser != null)
			{
				m_Browser.DocumentText = m_Block.ToString();

				while (m_Browser.ReadyState != WebBrowserReadyState.Complete)
				{
					Application.DoEvents();
				}
			}
		}

		public string ReplaceHtmlTag(string text)
		{
			// The & is replaced first so that entities made by the later replacements are not
			// escaped again: "<" becomes "&lt;", not "&amp;lt;".
			return text.Replace("&", "&amp;").Replace(">", "&gt;").Replace("<", "&lt;");
		}

		public string GetDocumentString()
		{
			return m_Block.ToString();
		}

		/// <summary>
		/// This needs a browser with a loaded document. It runs the browser's Print command with
		/// its dialog shown.
		/// </summary>
		public void PrintPreview()
		{
			m_Browser.Document.ExecCommand("Print", true, null);
		}

		public bool SaveAs()
		{
			if (m_Browser != null)
			{
				m_Browser.ShowSaveAsDialog();
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// The method writes the browser's current DocumentText, not the buffer. It returns false
		/// when there is no browser or when any step throws, for example when the file cannot be
		/// created.
		/// </summary>
		public bool SaveHtml(string fileName)
		{
			try
			{
				if (m_Browser!=null)
				{
					while (m_Browser.ReadyState != WebBrowserReadyState.Complete)
					{
						Application.DoEvents();
					}

					using (StreamWriter w = new StreamWriter(fileName))
					{
						w.Write(m_Browser.DocumentText);
						w.Flush();
						return true;
					}
				}
			}
			catch
			{
			}
			return false;
		}
	}
}
