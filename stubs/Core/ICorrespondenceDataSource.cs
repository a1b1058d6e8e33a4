// Stand-in for the suite's framework: the interface a business object implements to give a
// correspondence its content and contacts (the bill run, in Welririx.Billing).
using System.Data;

namespace Welririx.Core
{
    public interface ICorrespondenceDataSource
    {
        /// <summary>
        /// The XML content of the record's correspondence (one node per entity under the WELRIRIX
        /// root, with the entity's key as ID) and its contacts: one row per contact with ContactKey,
        /// DeliveryOption, EntityKey, EMail and SortSequence.
        /// </summary>
        Result GetCorrespondenceData(int p_iPrimaryKey, out string p_sContent, out DataTable p_dtContacts);
    }
}
