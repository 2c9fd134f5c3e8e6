/*
 * Turns on double buffering for a ListView and declares the list-view message ids, extended-style
 * bit flags and a SendMessage import for subclasses. SetExStyles has an empty body, so this class
 * sends no messages itself.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
#endregion

namespace BasicControls
{
   public class ExListView : System.Windows.Forms.ListView
   {
      #region Constructor
      public ExListView()
      {
         // Drawing to an off-screen buffer reduces flicker while items are repainted.
         DoubleBuffered = true;
      }

      public void SetExStyles()
      {
      }
      #endregion

      protected enum LVM : int
      {
         LVM_FIRST = 0x1000,
         /// <summary>
         /// Ids are offsets from LVM_FIRST: 0x1000 + 54 gives 0x1036.
         /// </summary>
         LVM_SETEXTENDEDLISTVIEWSTYLE = (LVM_FIRST + 54),
         LVM_GETEXTENDEDLISTVIEWSTYLE = (LVM_FIRST + 55)
      }

      /// <summary>
      /// Each member is a single bit, so several styles can be OR-ed into one value.
      /// </summary>
      protected enum LVS_EX : int
      {
         LVS_EX_GRIDLINES = 0x00000001,
         LVS_EX_SUBITEMIMAGES = 0x00000002,
         LVS_EX_CHECKBOXES = 0x00000004,
         LVS_EX_TRACKSELECT = 0x00000008,
         LVS_EX_HEADERDRAGDROP = 0x00000010,
         LVS_EX_FULLROWSELECT = 0x00000020,
         LVS_EX_ONECLICKACTIVATE = 0x00000040,
         LVS_EX_TWOCLICKACTIVATE = 0x00000080,
         LVS_EX_FLATSB = 0x00000100,
         LVS_EX_REGIONAL = 0x00000200,
         LVS_EX_INFOTIP = 0x00000400,
         LVS_EX_UNDERLINEHOT = 0x00000800,
         LVS_EX_UNDERLINECOLD = 0x00001000,
         LVS_EX_MULTIWORKAREAS = 0x00002000,
         LVS_EX_LABELTIP = 0x00004000,
         LVS_EX_BORDERSELECT = 0x00008000,
         LVS_EX_DOUBLEBUFFER = 0x00010000,
         LVS_EX_HIDELABELS = 0x00020000,
         LVS_EX_SINGLEROW = 0x00040000,
         LVS_EX_SNAPTOGRID = 0x00080000,
         LVS_EX_SIMPLESELECT = 0x00100000
      }

      /// <summary>
      /// P/Invoke into user32's SendMessage, with integer wParam and lParam.
      /// </summary>
      [DllImport("user32.dll", CharSet = CharSet.Auto)]
      protected static extern int SendMessage(IntPtr handle, int messg,
          int wparam, int lparam);
   }
}
