namespace Welririx.Core.Correspondence
{
    using System;
    using System.Data.SqlTypes;
    using System.Runtime.Serialization;

    using Welririx.Core;
    using Welririx.Core.Attributes;
    using Welririx.Core.Business;
    using Welririx.Core.Data;

    /// <summary>
    /// Class to Collect multiple objects of type Correspondence
    /// </summary>
    [Serializable]
    public class CorrespondenceCollection : CorrespondenceCollectionBase, ICorrespondenceCollection
    {
        /// <summary>
        /// Initializes a new instance of the CorrespondenceCollection class.
        /// </summary>
        public CorrespondenceCollection()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CorrespondenceCollection class.
        /// </summary>
        /// <param name="info">
        /// Serialized information representing network data.
        /// </param>
        /// <param name="context">
        /// Streaming context for serialization purposes.
        /// </param>
        public CorrespondenceCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
