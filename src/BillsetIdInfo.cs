/*
 * Read-only holder for a billset id and its related main billset requirement, both exposed only
 * through getters of private fields.
 */
using System.ComponentModel;
using Ixrifen.Bnr.Module;

namespace Ixrifen.Bnr
{
    /// <summary>
    /// ExpandableObjectConverter lets property editors such as PropertyGrid expand this object into
    /// its two properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BillsetIdInfo
    {
	    string	            billsetId;
        [Description("Specifies the id")]
        public string BillsetId
        {
            get
            {
                return billsetId;
            }
        } 

        VersionRequirement	            mainBillsetRequirement;
        [Description("Specifies related mainBillset requirement.")]
        public VersionRequirement MainBillsetRequirement
        {
            get
            {
                return mainBillsetRequirement;
            }
        } 
    }
}
