// Stand-in for the suite's framework: a collection of components of one table, loaded by
// criteria and, when it is a parent's child collection, by the parent's key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using Welririx.Core.Data;

namespace Welririx.Core.Business
{
    /// <summary>A collection of components.</summary>
    public interface IComponentCollection : IComponent, IEnumerable
    {
        int Count { get; }
        IComponent this[int p_iIndex] { get; }
        Result Add(IComponent p_oComponent);
        Result Load(DBOperativeCollection p_colCriteria);
    }

    /// <summary>
    /// Members are created through ChildMoniker. A child collection filters on its parent linkage
    /// columns with the values held in its data store.
    /// </summary>
    [Serializable]
    public abstract class ComponentCollection : BusinessObject, IComponentCollection
    {
        private readonly List<IComponent> m_lMembers = new List<IComponent>();

        protected ComponentCollection() { }

        protected ComponentCollection(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected abstract string ChildMoniker { get; }

        /// <summary>Set when a parent created the collection: it then holds only that parent's children.</summary>
        internal bool IsChildCollection { get; set; }

        public bool IsEffective { get { return true; } }

        public int Count
        {
            get
            {
                AutoLoad();
                return m_lMembers.Count;
            }
        }

        public IComponent this[int p_iIndex]
        {
            get
            {
                AutoLoad();
                return m_lMembers[p_iIndex];
            }
        }

        public IEnumerator GetEnumerator()
        {
            AutoLoad();
            return m_lMembers.ToArray().GetEnumerator();
        }

        /// <summary>A child collection loads its parent's children on first use.</summary>
        private void AutoLoad()
        {
            if (IsChildCollection && !IsLoaded && m_lMembers.Count == 0) Load(new DBOperativeCollection());
        }

        public override Result LoadByKey()
        {
            return Load(new DBOperativeCollection());
        }

        public Result Load()
        {
            return Load(new DBOperativeCollection());
        }

        /// <summary>Loads the rows matching the criteria (and the parent's key) as members.</summary>
        public virtual Result Load(DBOperativeCollection p_colCriteria)
        {
            DBOperativeCollection l_colCriteria = new DBOperativeCollection();
            l_colCriteria.AddRange(p_colCriteria);
            if (IsChildCollection)
            {
                foreach (DBParentLinkage l_oLinkage in ParentLinkages)
                {
                    l_colCriteria.Add(new DBOperativeByColumn(Schema.QualifiedName + "." + l_oLinkage.Column, UnderlyingDataStore.GetValue(l_oLinkage.Column)));
                }
            }
            DataTable l_dtRows;
            IsLoaded = true;
            Result l_oResult = SelectRows(l_colCriteria, out l_dtRows);
            m_lMembers.Clear();
            if (!l_oResult.IsSuccess)
            {
                IsLoaded = false;
                return l_oResult;
            }
            foreach (DataRow l_drRow in l_dtRows.Rows)
            {
                BusinessObject l_oMember = ServerApplication.NewComponent(ChildMoniker, UserInfo) as BusinessObject;
                l_oMember.Fill(l_drRow);
                m_lMembers.Add((IComponent)l_oMember);
            }
            return l_oResult;
        }

        /// <summary>Adds a member; a child collection gives it the parent's key.</summary>
        public Result Add(IComponent p_oComponent)
        {
            AutoLoad();
            Result l_oResult = Result.Success;
            if (IsChildCollection)
            {
                foreach (DBParentLinkage l_oLinkage in ParentLinkages)
                {
                    l_oResult += ((BusinessObject)p_oComponent).SetDataValue(l_oLinkage.Column, UnderlyingDataStore.GetValue(l_oLinkage.Column));
                }
            }
            if (l_oResult.IsSuccess) m_lMembers.Add(p_oComponent);
            return l_oResult;
        }

        /// <summary>Adds every member to the database.</summary>
        public Result Add()
        {
            Result l_oResult = Result.Success;
            foreach (IComponent l_oMember in m_lMembers)
            {
                l_oResult += l_oMember.Add();
            }
            return l_oResult;
        }

        /// <summary>Saves every member: new ones are added, loaded ones updated.</summary>
        public Result Update()
        {
            Result l_oResult = Result.Success;
            foreach (IComponent l_oMember in m_lMembers)
            {
                l_oResult += l_oMember.IsLoaded ? l_oMember.Update() : l_oMember.Add();
            }
            return l_oResult;
        }

        /// <summary>Deletes every member from the database.</summary>
        public Result Delete()
        {
            Result l_oResult = Result.Success;
            foreach (IComponent l_oMember in m_lMembers)
            {
                l_oResult += l_oMember.Delete();
            }
            if (l_oResult.IsSuccess) m_lMembers.Clear();
            return l_oResult;
        }

        public Result Clear()
        {
            m_lMembers.Clear();
            IsLoaded = false;
            return Result.Success;
        }

        public Result CheckInDatabase()
        {
            Result l_oResult = Result.Success;
            foreach (IComponent l_oMember in m_lMembers)
            {
                l_oResult += l_oMember.CheckInDatabase();
            }
            return l_oResult;
        }
    }
}
