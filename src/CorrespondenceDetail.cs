/*
 * Adds, updates and deletes one correspondence detail record, wrapping each inherited internal
 * operation in its own named transaction save point so it can run inside an outer transaction and
 * still be undone on its own. Each operation commits when the internal call succeeds and rolls
 * back when it returns a failure or throws, merging every result into the one returned. The two
 * save helpers reuse this same object: they clear it, fill in the contact, delivery type and
 * parent correspondence key, and then call Add. One does this once per contact in a list, the
 * other once with extra XML, entity and sort fields.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Net.Mail;
using System.Data.Common;
using System.Data;

using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;

namespace Welririx.Core.Correspondence
{
    [Serializable]
    public class CorrespondenceDetail : CorrespondenceDetailBase, ICorrespondenceDetail
    {

        #region SavePoint Constants
        // Some Safety constants, These constants are used to ensure that we can nest Transactions and still provide the
        // ability to roll back if anything fails.
        // Note: It is assumed that all the Save Point names will be unique within this component. 
        private const string AddSavePoint = "A_3_4054";
        private const string UpdateSavePoint = "U_3_4054";
        private const string DeleteSavePoint = "D_3_4054";
        #endregion

        #region Constructors
        public CorrespondenceDetail()
        {
        }

        /// <summary>
        /// Deserialization constructor that the runtime serializer uses to rebuild an instance;
        /// restoring state is left entirely to the base class.
        /// </summary>
        public CorrespondenceDetail(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region Add/Update/Delete

        /// <summary>
        /// The initial Success is replaced by the BeginTransaction result, and if that fails no
        /// insert is tried and the failure is returned as it is.
        /// </summary>
        public override Result Add()
        {
            Result r = Result.Success;

            // Start our transaction
            r = BeginTransaction(AddSavePoint);

            // Now add this component 
            if (r.IsSuccess)
            {
                try
                {
                    r = base.AddInternal();

                    if (r.IsSuccess)
                    {
                        r = CommitTransaction(AddSavePoint);
                    }
                    else
                    {
                        // A failed insert keeps its own result and has the rollback outcome
                        // appended, so the caller sees both.
                        r = r.Add(RollBackTransaction(AddSavePoint));
                    }
                }
                catch (Exception ex)
                {
                    // Here r holds whatever the last completed call returned, and the rollback
                    // outcome plus an error with code 2031 carrying the exception are appended to
                    // it.
                    r = r.Add(RollBackTransaction(AddSavePoint));
                    r = r.Add(new Result(2031L, ResultSeverity.Error, ex));
                }
            }

            return r;
        }

        /// <summary>
        /// Follows the same begin, run, commit-or-rollback pattern as Add, with its own save point
        /// and error code 2032 for exceptions.
        /// </summary>
        public override Result Update()
        {
            Result r = Result.Success;

            // Start our transaction
            r = BeginTransaction(UpdateSavePoint);

            // Now update this component 
            if (r.IsSuccess)
            {
                try
                {
                    r = base.UpdateInternal();

                    if (r.IsSuccess)
                    {
                        r = CommitTransaction(UpdateSavePoint);
                    }
                    else
                    {
                        r = r.Add(RollBackTransaction(UpdateSavePoint));
                    }
                }
                catch (Exception ex)
                {
                    r = r.Add(RollBackTransaction(UpdateSavePoint));
                    r = r.Add(new Result(2032L, ResultSeverity.Error, ex));
                }
            }
            return r;
        }

        /// <summary>
        /// Follows the same pattern as Add, with the delete save point and error code 2033 for
        /// exceptions.
        /// </summary>
        public override Result Delete()
        {
            Result r = Result.Success;

            // Start our transaction
            r = BeginTransaction(DeleteSavePoint);

            // Now delete this component 
            if (r.IsSuccess)
            {
                try
                {
                    r = base.DeleteInternal();

                    if (r.IsSuccess)
                    {
                        r = CommitTransaction(DeleteSavePoint);
                    }
                    else
                    {
                        r = r.Add(RollBackTransaction(DeleteSavePoint));
                    }
                }
                catch (Exception ex)
                {
                    r = r.Add(RollBackTransaction(DeleteSavePoint));
                    r = r.Add(new Result(2033L, ResultSeverity.Error, ex));
                }
            }
            return r;
        }

        #endregion

        #region Public Methods       

        /// <summary>
        /// Each list element is converted with Converter.CastToInt and saved as its own row. A
        /// failed Add for one contact does not stop the loop, and every Clear and Add result is
        /// merged into the return value. An empty list returns Success without touching this
        /// object.
        /// </summary>
        public Result SaveCorrespondenceDetail(ArrayList p_arContacts, CorrespondenceDelivery p_enCorrespondenceDelivery, int p_intCorrespondenceKey)
        {
            Result r = Result.Success;
            foreach (object objContactKey in p_arContacts)
            {
                // Clear runs before each contact so the fields set below start from the cleared
                // state rather than from the previous row.
                r += this.Clear();
                this.Contact = Converter.CastToInt(objContactKey);
                this.CorrespondenceDelivery = p_enCorrespondenceDelivery;
                this.Correspondence.CorrespondenceKey = p_intCorrespondenceKey;
                r += this.Add();
            }
            return r;
        }
        /// <summary>
        /// Saves a single row and also sets the XML body, entity key and sort sequence. The Clear
        /// and Add results are combined into the return value.
        /// </summary>
        public Result SaveCorrespondenceDetail(int contactKey, int corrKey,CorrespondenceDelivery corrDelivery,string corrDetailXml,int entityKey,int sortSequence)
        {
            Result r = Result.Success;
            r += this.Clear();
            this.Contact = contactKey;
            this.Correspondence.CorrespondenceKey = corrKey;
            this.CorrespondenceDelivery = corrDelivery;
            this.CorrespondenceDetailXml = corrDetailXml;
            this.EntityKey = entityKey;
            this.SortSequence = sortSequence;
            r += this.Add();
            return r;
        }
        #endregion
    }
}
