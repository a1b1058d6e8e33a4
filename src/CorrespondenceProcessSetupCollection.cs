using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;

namespace Welririx.Core.Correspondence
{
    [Serializable()]
    public class CorrespondenceProcessSetupCollection : CorrespondenceProcessSetupCollectionBase, ICorrespondenceProcessSetupCollection
    {
        public CorrespondenceProcessSetupCollection()
            : base()
        {

        }

        public CorrespondenceProcessSetupCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Gets the Correspondence Process Setups matching the given criteria as a single table.
        /// </summary>
        /// <param name="dbWhere"></param>
        /// <param name="dtCorrespondenceSetup"></param>
        /// <returns></returns>
        public Result GetCorrespondenceSetups(DBOperativeCollection dbWhere, out DataTablePager dtCorrespondenceSetup)
        {
            //Standard output, success variable, and exception object
            Result a_result = Result.Success;

            const string commonTablesProductFamily = "Core.Correspondence";
            const string commonTableArg = "CorrespondenceProcessSetup";

            //Storage for marrying operatives
            DBOperativeCollection l_dbMarryingOperatives = new DBOperativeCollection();

            //Schema and datasource for page data
            CDBSchema l_oPageSchema = null;
            DataSource l_oPageDataSource = new DataSource();
            SchemaLoader l_oPageSchemaLoader = new SchemaLoader(UserInfo.GetProvider());

            //Storage for dataset
            DataSetPager l_oJoinedPager = new DataSetPager();

            try
            {
                //Add operative to select from table
                l_dbMarryingOperatives.Add(new IDOperativeByCommonID(commonTablesProductFamily, commonTableArg));

                //Load the schema and datasource with the selected operatives
                if (a_result.IsSuccess)
                {
                    // The schema must be built before the data source is initialised with it. Each
                    // step runs only if all the earlier ones succeeded.
                    a_result += l_oPageSchemaLoader.AddToSchemaByCommonID(commonTablesProductFamily, commonTableArg, ref l_oPageSchema);
                }
                if (a_result.IsSuccess)
                {
                    a_result += l_oPageDataSource.Init(l_oPageSchema, UserInfo.GetProvider());
                }
                if (a_result.IsSuccess)
                {
                    // The where-clause from the caller is applied to the single setup table. Any
                    // failure in the schema, init or select steps skips the later steps and adds
                    // one generic error.
                    a_result += l_oPageDataSource.Select_AsSingleTable(l_dbMarryingOperatives, dbWhere, ref l_oJoinedPager);
                }
                if (!a_result.IsSuccess)
                {
                    a_result += new Result(this, 2, ResultSeverity.Error, "Error calling LoadExternal() value in GetCorrespondenceProcessSetups().");
                }
            }
            catch (Exception e)
            {
                a_result += new Result(this, 2, ResultSeverity.Error, "Unhadle exception occurred in GetCorrespondenceProcessSetups().", e);
            }

            //Assigns the out parameter to the datatable in the dataset
            dtCorrespondenceSetup = l_oJoinedPager.Tables[0];

            return a_result;
        }

    }

}
