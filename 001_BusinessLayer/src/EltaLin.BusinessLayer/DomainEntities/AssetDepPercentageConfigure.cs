/*
 * Declares four string fields that pair a current depreciation rate and value with their
 * replacement figures; none of them is parsed or checked.
 */
using System;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class AssetDepPercentageConfigure
    {
        public String CurrentDepreciationRate { get; set; }
        public String ToBeChangedAs { get; set; }
        public String CurrentDepreciationvalue { get; set; }
        public String ChangedNewValue { get; set; }
    }
}
