using System;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Correspondence;

namespace Welririx.Core.Correspondence
{
	/// <summary>
	/// This class is a strongly-typed collection for instances of [CorrespondenceImage] implementors.
	/// </summary>
	/// <remarks>
	/// <para>IMPORTANT NOTE: CANNOT BE USED FOR SPANNING</para>
	/// </remarks>
	[System.Serializable]
	public class CorrespondenceImageCollection : Welririx.Core.Correspondence.CorrespondenceImageCollectionBase, Welririx.Core.Correspondence.ICorrespondenceImageCollection
	{
		/// <summary>
		/// Constructor for CorrespondenceImageCollection.
		/// </summary>
		public CorrespondenceImageCollection() : base()
		{
		}

		/// <summary>
		/// This constructor is used in data binding based on serialization mechanism
		/// </summary>
		/// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo" /> object that is populated with 
		/// data that pertains to serialization.</param>
		/// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext" /> object that contains information
		/// about the source or destination.</param>
		public CorrespondenceImageCollection(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{

		}
	}
}
