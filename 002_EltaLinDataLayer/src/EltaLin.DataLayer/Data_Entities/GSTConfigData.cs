/*
 * Holds four code strings, a SameState flag and a ConfigCount integer, with no logic.
 */
namespace EltaLin.DataLayer.Data_Entities
{
    public class GSTConfigData
    {
        public string DCAcode { get; set; }
        public string CGSTSubDCA { get; set; }
        public string SGSTSubDCA { get; set; }
        public string IGSTSubDCA { get; set; }
        public bool SameState { get; set; }
        public int ConfigCount { get; set; }

    }
}
