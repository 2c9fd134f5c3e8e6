/*
 * Declares callbacks for a changed control and for an IO control value change at an index and
 * position.
 */
using System.Windows.Forms;

namespace Utility
{
	public delegate void Event_ControlChanged		( Control control );
    public delegate bool ChangeIOValueEvent(CIOControl sender, int index, int position);
}
