using Setpoint;

namespace M3311B
{
    /// <summary>
    /// File › Compare in the M-3311B's context: the M-3311A's compare (a file against the relay
    /// or the open file) over the M-3311B's own groups, printed by the blocks of the two-file
    /// compare (FormMainFileCompare).
    /// </summary>
    public class FormFileCompare : M3311A.FormFileCompare
    {
        protected override void GenerateFunctionList()
        {
            FormMainFileCompare blocks = new FormMainFileCompare(0);
            CCollection<FormMainFileCompare.PrintFunction> list = blocks.ContextBlocks(m_FileSetpointsSet);
            m_List = new CCollection<PrintFunction>();
            for (int i = 0; i < list.Count; i++)
            {
                FormMainFileCompare.PrintFunction print = list[i];
                m_List.Add(list.GetKey(i), id =>
                {
                    blocks.Document = doc;
                    print(id, 0);
                });
            }
        }
    }
}
