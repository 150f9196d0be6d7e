// Stand-in for the maker's platform (VALRELIO.Runtime): a page's query plan (the query entity, the
// filters, the page) as the ExtJS front end sends it, turned into criteria, and the page controller's
// QueryByCriteria, which queries the entity named by a data item of the page.
using System;
using System.Collections.Generic;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.UI.ExtJS;
using VALRELIO.Runtime.WebUI.Direct;
using VALRELIO.Runtime.WebUI.Query;

namespace VALRELIO.Runtime.WebUI.Query
{
    public enum OpType { Equal, NotEqual, Like, IsNull, IsNotNull, Limit }

    /// <summary>A condition on a property; a Limit filter's Value is a raw SQL condition, whose {0}, {1}, ...
    /// stand for its Values, passed as parameters.</summary>
    public class QueryFilter
    {
        public string Name { get; set; }
        public OpType Op { get; set; }
        public string Value { get; set; }
        public List<string> Values { get; set; }
    }

    /// <summary>A property the page shows (RelationPath set for a property reached through a reference).</summary>
    public class QueryProperty
    {
        public string Name { get; set; }
        public string RelationPath { get; set; }
    }

    /// <summary>What a page queries: a data item (or entity) name, filters (all of them must hold), a page
    /// (Index from 0; Size 0 or less for all rows) and the properties it shows (entities are loaded whole).</summary>
    public class QueryPlan
    {
        public string QueryEntity { get; set; }
        public List<QueryFilter> Filters { get; set; }
        public List<QueryProperty> Properties { get; set; }
        public int Index { get; set; }
        public int Size { get; set; }
    }

    public class CriteriaBuilder
    {
        private readonly QueryPlan plan;

        public CriteriaBuilder(QueryPlan plan) { this.plan = plan; }

        public Criteria ToCriteria()
        {
            Filter filter = null;
            if (plan.Filters != null)
                foreach (QueryFilter f in plan.Filters) filter = filter & ToFilter(f);
            Criteria criteria = new Criteria();
            criteria.SetFilter(filter);
            return criteria;
        }

        private static Filter ToFilter(QueryFilter f)
        {
            switch (f.Op)
            {
                case OpType.Equal: return Filter.Equal(f.Name, f.Value);
                case OpType.NotEqual: return Filter.NotEqual(f.Name, f.Value);
                case OpType.Like: return Filter.Like(f.Name, f.Value, null, MatchMode.Anywhere);
                case OpType.IsNull: return Filter.IsNull(f.Name);
                case OpType.IsNotNull: return Filter.IsNotNull(f.Name);
                default: return Filter.Sql(f.Value, f.Values);
            }
        }
    }
}

namespace VALRELIO.Runtime.WebUI.Controllers
{
    public abstract partial class PageUIController
    {
        /// <summary>Queries a page of the entity that QueryPlan.QueryEntity names: a data item of the page,
        /// else the entity's full name.</summary>
        [UIAction]
        public virtual IWebUIPager QueryByCriteria(QueryPlan queryPlan)
        {
            string entityName;
            if (!DataItems.TryGetValue(queryPlan.QueryEntity ?? "", out entityName)) entityName = queryPlan.QueryEntity;
            IQueryEntityService service = (IQueryEntityService)ServiceFactory.GetService(EntityStore.ClrType(entityName));
            IPagedList page = service.GetPagedEntityList(new CriteriaBuilder(queryPlan).ToCriteria(), queryPlan.Size, queryPlan.Index, true);
            return new ExtJsPager(page.Entities, page.TotalCount);
        }
    }
}
