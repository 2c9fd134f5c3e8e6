namespace DeviceDataSet
{
    /// <summary>
    /// Builds a relay's function tree from a table, the same way for every relay.
    /// </summary>
    public static class CFunctionTree
    {
        /// <summary>
        /// One row per top function: group key (also its name and dialog key), description,
        /// BitField (the relay's purchase bit), then the sub-functions as name and short label, in
        /// the order of the group's enable words. A sub-function's BitField is its place in
        /// Functions.SubFunctions: its bit in the pickup/target words.
        /// </summary>
        public static void Build(CDeviceBase device, object[][] tree)
        {
            device.Functions.SubFunctions = new CFunctions();
            foreach (object[] entry in tree)
            {
                CFunction function = device.Functions.Add((string)entry[0], new CFunction());
                function.Name = function.GroupName = (string)entry[0];
                function.Description = (string)entry[1];
                function.BitField = (int)entry[2];
                function.Functions = new CFunctions();
                for (int i = 3; i < entry.Length; i += 2)
                {
                    CFunction sub = function.Functions.Add((string)entry[i], new CFunction());
                    sub.Name = (string)entry[i];
                    sub.Description = (string)entry[i + 1];
                    sub.GroupName = function.Name;
                    sub.Parent = function;
                    sub.BitField = device.Functions.SubFunctions.Count;
                    device.Functions.SubFunctions.Add(sub.Name, sub);
                }
            }
        }

        /// <summary>
        /// Phasors in the order of the relay's phasor block (METER PHASOR, real and imaginary word
        /// each): name, scale of a unit, format, unit, colour. The voltages are scaled in a group
        /// of their own (CVectorsGraph scales each group on its own), apart from the currents.
        /// </summary>
        public static void AddPhasor(CDeviceBase device, string name, float scale, string format, string unit, System.Drawing.Color color)
        {
            CPhasorVector vector = new CPhasorVector();
            vector.Name = name;
            vector.Scale = scale;
            vector.FormatString = format;
            vector.Unit = unit;
            vector.Color = color;
            vector.GroupIndex = unit == "V" ? 1 : 0;
            device.PhasorVectors.Add(vector.Name, vector);
        }
    }
}
