/*
 * Reads the first two lines of a file: the first must be "IPSCOM" in any letter case, and the
 * second names a file type. That type is looked up under the "FILES" device collection, and its
 * "ID" entry is returned as text.
 */
using System;
using Setpoint;
using DeviceDataSet;

namespace Main
{
    public class CDATFile
    {
        public static string GetDeviceID(string fileName)
        {
            try
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(fileName))
                {
                    string header;

                    header = reader.ReadLine();
                    if (header == null) return null;
                    else if (header.ToUpper() != "IPSCOM") return null;

                    string fileType;

                    fileType = reader.ReadLine();
                    if (fileType == null) return null;

                    CCollectionBase fileSettings = CDeviceControl.DeviceControl.Devices.GetCollection("FILES").GetCollection(fileType);
                    if(fileSettings!=null)
                        return ((int)fileSettings["ID"]).ToString();

                    reader.Close();
                }
            }
            catch 
            {
            }

            return null;
        }
    }
}
