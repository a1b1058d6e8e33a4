/*
 * Serializable collection of correspondence detail records; table setup, keys and property
 * handling all come from CorrespondenceDetailCollectionBase, and the second constructor lets the
 * runtime serializer rebuild an instance.
 */
using System;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using System.Xml.Serialization;

using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization;

namespace Welririx.Core.Correspondence
{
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
