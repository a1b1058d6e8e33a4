using System;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Correspondence;

namespace Welririx.Core.Correspondence
{
	//-------------------------------------------------------------------------
	/// <summary>
	/// This is the code behind class for <see cref="Welririx.Core.Correspondence.CorrespondenceScheduleCollection">, which is the Correspondence Schedule
	/// Collection class. This object contains a whole series of 
	/// <see cref="Welririx.Core.Correspondence.CorrespondenceSchedule"> objects represented
	/// as a collection. You can iterate over this collection to gain access to 
	/// each individual component in this collection.  From this class you can 
	/// access the SchemaTable which contains information about the database 
	/// table that this class will do Load, Save and Delete against.  Client apps 
	/// and other components that call on this component generally wouldn't call 
	/// methods on this object but more likely will be calling methods on the 
	/// internal collection that this holds.  This makes them much easier to work 
	/// with within .Net.  As such you can bind your grids directly to the 
	/// inner collection of this collection by calling GetList() from this 
	/// collection and binding to the return value.
	/// </summary>
	/// <remarks> If adding Framework center code to the custom code file, please be aware 
    /// of the name space and class name: 
    /// Welririx.Core.Correspondence.CorrespondenceScheduleCollection 
    /// </remarks>
	//-------------------------------------------------------------------------
	[Serializable]
    public class CorrespondenceScheduleCollection : CorrespondenceScheduleCollectionBase, ICorrespondenceScheduleCollection
    {
		//---------------------------------------------------------------------
		/// <summary>
		/// CorrespondenceScheduleCollection()
		/// </summary>
		/// <returns></returns>
		//---------------------------------------------------------------------
		public CorrespondenceScheduleCollection( ) : base( )
		{
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// CorrespondenceScheduleCollection(SerializationInfo info, StreamingContext context)
		/// </summary>
		/// <returns></returns>
		//---------------------------------------------------------------------
		public CorrespondenceScheduleCollection( SerializationInfo info, StreamingContext context ) : base(info, context)
		{
		}


		//---------------------------------------------------------------------
		/// <summary>
		/// Load all the schedules with the given status.
		/// </summary>
		/// <remarks> If adding Framework center code to the custom code file, please be aware 
        /// of the name space and class name: 
        /// Welririx.Core.Correspondence.CorrespondenceScheduleCollection 
        /// </remarks>
		//---------------------------------------------------------------------
        public Result LoadCorrespondenceSchedules( CorrespondenceStatus p_enCorrespondenceStatus )
        {
			// The Result is accumulated with += so that any failure from Load is carried into the
			// value returned.
			Result oResult = Result.Success;
			DBOperativeCollection oCriteria = new DBOperativeCollection();
			
			// Criteria use logical field names such as "CorrespondenceSchedule.Status", which the
			// product family maps to columns. The enum is compared by its integer value.
			oCriteria.Add( new IDOperativeByCommonID( this.TablesProductFamily,
						                              "CorrespondenceSchedule.Status",
						                              ComparisonOperator.Equal, 
						                              (int) p_enCorrespondenceStatus ) );

            oResult += this.Load( oCriteria );
			
			return oResult;
        }

		//---------------------------------------------------------------------
		/// <summary>
		/// Load all the schedules with a status of scheduled that are due to be created.
		/// </summary>
		/// <remarks> If adding Framework center code to the custom code file, please be aware 
        /// of the name space and class name: 
        /// Welririx.Core.Correspondence.CorrespondenceScheduleCollection 
        /// </remarks>
		//---------------------------------------------------------------------
        public Result LoadCorrespondenceSchedulesToCreate()
        {
			Result oResult = Result.Success;
			DBOperativeCollection oCriteria = new DBOperativeCollection();
			
			oCriteria.Add( new IDOperativeByCommonID( this.TablesProductFamily,
						                              "CorrespondenceSchedule.Status",
						                              ComparisonOperator.Equal, 
						                              (int) CorrespondenceStatus.SCHEDULED ) );
			// The one-day look-ahead also picks up schedules due tomorrow. For example, with a
			// server date of the 10th, anything scheduled up to the 11th is loaded.
			oCriteria.Add( new IDOperativeByCommonID( this.TablesProductFamily,
													  "CorrespondenceSchedule.ScheduledDate",
													  ComparisonOperator.LessOrEqual, 
													  ServerApplication.GetDateNow().AddDays(1) ) );

            oResult += this.Load( oCriteria );
			
			return oResult;
        }


		//---------------------------------------------------------------------
		/// <summary>
		/// Load all the schedules with a status of created that are due to be emailed or sent to a printer.
		/// </summary>
		/// <remarks> If adding Framework center code to the custom code file, please be aware 
        /// of the name space and class name: 
        /// Welririx.Core.Correspondence.CorrespondenceScheduleCollection 
        /// </remarks>
		//---------------------------------------------------------------------
        public Result LoadCorrespondenceSchedulesToSend()
        {
			Result oResult = Result.Success;
			DBOperativeCollection oCriteria = new DBOperativeCollection();
			DBOperativeCollection oStatusCriteria = new DBOperativeCollection();
			
			// The status test sits in its own nested group. That lets more statuses be OR-ed
			// together inside it while the whole group is AND-ed with the conditions below.
			oStatusCriteria.Add( new IDOperativeByCommonID( this.TablesProductFamily,
						                              "CorrespondenceSchedule.Status",
						                              ComparisonOperator.Equal, 
						                              (int) CorrespondenceStatus.COLLATING ) );
     
			oCriteria.Add( new IDOpNestCollection( oStatusCriteria,
												   Concatinator.OR, 
												   Concatinator.And ) );
     
			// NotEqual "Y" also selects rows still carrying the default "N".
			oCriteria.Add( new IDOperativeByCommonID( this.TablesProductFamily,
						                              "CorrespondenceSchedule.IsCorrespondenceSent",
						                              ComparisonOperator.NotEqual, 
						                              "Y" ) );
             
			// This uses the same one-day look-ahead on the send date as the create query.
			oCriteria.Add( new IDOperativeByCommonID( this.TablesProductFamily,
						                              "CorrespondenceSchedule.CorrespondenceSendDate",
						                              ComparisonOperator.LessOrEqual, 
						                              ServerApplication.GetDateNow().AddDays(1) ) );

            oResult += this.Load( oCriteria );
			
			return oResult;
        }
	}
}
