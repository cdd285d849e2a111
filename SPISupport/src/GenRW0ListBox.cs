using System.Windows.Forms;

namespace SPISupport
{
    /// <summary>
    /// The list of transfers of the generic read/write cluster.
    /// </summary>
    public class GenRW0ListBox : ListBox
    {
    }
}
