/*
 * Declares a plain record with three integer ids, a code and name pair of strings, and an editor
 * name, and no behaviour.
 */
using System;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class AddEditSubDCA
    {
        public Int32 SubDCACodeID { get; set; }
        public Int32 DCACodeID { get; set; }
        public String SubDCACode { get; set; }
        public String SubDCAName { get; set; }
        public Int32 ITCodeID { get; set; }
        public String ModifiedBy { get; set; }
    }
}
