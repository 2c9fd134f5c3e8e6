/*
 * Names the kinds a descriptor can be; Value through Enable number from zero to eight, and User is
 * set to 100.
 */
using System;
using System.Windows.Forms;
using Setpoint;

namespace Description
{
    public enum DescriptorType
    {
        Value,
        Bit,
        BitGroup,
        Index,
        Lookup,
        Null,
        Input,
        Output,
        Enable,
        User = 100
    }

}
