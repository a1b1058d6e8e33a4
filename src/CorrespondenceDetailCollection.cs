using System;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using System.Xml.Serialization;

using Welririx.Core.SystemUtilities.ObjectIO;
using Welririx.Core.SystemUtilities.System;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization;
using Welririx.Core.Data.BusinessSchemaSupport;
using Welririx.Core.SystemUtilities.Integration;
using Welririx.Core.Logger;
using Welririx.Core.SystemUtilities;

namespace Welririx.Core.Correspondence
{
    /// <summary>
    /// Concrete serializable collection of CorrespondenceDetail items; all behaviour comes from the
    /// base class.
    /// </summary>
    [Serializable]
    public class CorrespondenceDetailCollection : CorrespondenceDetailCollectionBase, ICorrespondenceDetailCollection
    {
        public CorrespondenceDetailCollection()
        {
        }

        public CorrespondenceDetailCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
