/*
 * Declares callback signatures for a communication task that takes an id and an integer buffer,
 * and for device events.
 */
using System.Windows.Forms;
using Setpoint;
using Communication;

namespace DeviceDataSet
{
    public delegate void Delegate_CommunicationTask( string id, int[] buffer );
    public delegate void DeviceEvent( CDeviceBase sender, object id );
}
