using System.Drawing;
using System.Windows.Forms;

namespace M3311A
{
    /// <summary>
    /// Picks a range of records between min and max: the first and the last one (MinValue,
    /// MaxValue).
    /// </summary>
    public class FormSetRange : Form
    {
        private readonly NumericUpDown m_First = new NumericUpDown();
        private readonly NumericUpDown m_Last = new NumericUpDown();

        public FormSetRange(int min, int max, int start, int end)
        {
            Text = "Set Range";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(240, 110);
            foreach (NumericUpDown box in new[] { m_First, m_Last })
            {
                box.Minimum = min;
                box.Maximum = max;
            }
            m_First.Value = System.Math.Max(min, System.Math.Min(max, start));
            m_Last.Value = System.Math.Max(min, System.Math.Min(max, end));
            AddRow("First:", m_First, 10);
            AddRow("Last:", m_Last, 40);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(60, 75, 80, 26) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(150, 75, 80, 26) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void AddRow(string caption, Control box, int top)
        {
            Controls.Add(new Label { Text = caption, Bounds = new Rectangle(10, top + 3, 60, 20) });
            box.Bounds = new Rectangle(80, top, 150, 22);
            Controls.Add(box);
        }

        public int MinValue
        {
            get { return (int)System.Math.Min(m_First.Value, m_Last.Value); }
        }

        public int MaxValue
        {
            get { return (int)System.Math.Max(m_First.Value, m_Last.Value); }
        }
    }
}
