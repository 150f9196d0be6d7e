/*
 * Implements the process-instance runtime service in two layers. AbstractRuntimeService implements
 * IRuntimeService explicitly and forwards each call to a protected abstract method, and
 * RuntimeService overrides those methods with the actual work. GetAllTaskStatus reads the
 * TaskStatus enum from the metadata engine, and QueryInstance builds a Filter and Criteria over
 * ProcessInstanceQuery to request one page. EndInstanceByProcess resolves running instance IDs
 * when none are given and aborts each one through the workflow process service.
 * SetInstanceNewVersionByProcess rewrites the process code and version in the task table with one
 * SQL UPDATE, using ToNumberList to keep only the numeric list items.
 */
using System.Data;
using System;
using System.Collections.Generic;
using System.Linq;

using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.DataObject;


using VALRELIO.Workflow.ProcessInstances.Entities;
using VALRELIO.Workflow.Tasks.Entities;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model.Enums;
using VALRELIO.Workflow.Tasks.Services;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.DataObject.Extensions;

using VALRELIO.Workflow.Biz.Processes.JsonDataType;
using VALRELIO.Workflow.Biz.ProcessInstances.JsonDataType;
using VALRELIO.Workflow.WorkflowEngines.Service;
using VALRELIO.Workflow.Processes.Services;

namespace VALRELIO.Workflow.ProcessInstances.Services
{
	#region 抽象的业务服务实现
	/// <summary>
	/// Runtime 的抽象业务服务实现。在不修改MetaData的情况下，用户可以继承这个类来覆盖缺省的实现。
	/// </summary>
	[Generated("MetaDataBuilder", Version = "1.0.0.0")]
	[Version(VersionString = "1.0.0.0")]
	public abstract class AbstractRuntimeService : VALRELIOService, IRuntimeService
	{

		//业务元数据的名称
		protected const string METADATA_NAME = "VALRELIO.Workflow.ProcessInstances.Runtime";

        [Generated()]
        protected abstract MetadataObject.EnumDataType[] GetAllTaskStatus(RuntimeObject.GetAllTaskStatusArgs Args);

        [Generated()]
		protected abstract VALRELIO.Runtime.Biz.Service.IPagedList<VALRELIO.Workflow.ProcessInstances.Entities.ProcessInstanceQuery> QueryInstance(RuntimeObject.QueryInstanceArgs Args);

        [Generated()]
		protected abstract void EndInstanceByProcess(RuntimeObject.EndInstanceByProcessArgs Args);

        [Generated()]
		protected abstract void SetInstanceNewVersionByProcess(RuntimeObject.SetInstanceNewVersionByProcessArgs Args);

		/// <summary>
		/// Ties the service to the Runtime business metadata name, the same string that the
		/// controller's Business attribute uses.
		/// </summary>
		protected override string GetMetadataName()
		{
            return METADATA_NAME;
		}

        /// <summary>
        /// These explicit interface members keep the public surface to IRuntimeService and route
        /// each call to the overridable protected method, so a subclass changes behaviour purely by
        /// overriding.
        /// </summary>
        [Generated()]
        MetadataObject.EnumDataType[] IRuntimeService.GetAllTaskStatus(RuntimeObject.GetAllTaskStatusArgs Args)
        {
            return GetAllTaskStatus(Args);
        }

        [Generated()]
		VALRELIO.Runtime.Biz.Service.IPagedList<VALRELIO.Workflow.ProcessInstances.Entities.ProcessInstanceQuery> IRuntimeService.QueryInstance(RuntimeObject.QueryInstanceArgs Args)
		{
            return QueryInstance(Args);
        }

        [Generated()]
		void IRuntimeService.EndInstanceByProcess(RuntimeObject.EndInstanceByProcessArgs Args)
		{
			EndInstanceByProcess(Args);
        }

        [Generated()]
		void IRuntimeService.SetInstanceNewVersionByProcess(RuntimeObject.SetInstanceNewVersionByProcessArgs Args)
		{
			SetInstanceNewVersionByProcess(Args);
		}
	}
	#endregion

	#region 业务服务实现
	/// <summary>
	/// Runtime 的业务服务实现。
	/// </summary>
	[Business("VALRELIO.Workflow.ProcessInstances.Runtime", MetadataRuntimeType = MetadataRuntimeType.Service)]
	public class RuntimeService : AbstractRuntimeService
	{


        [Generated()]
        protected override MetadataObject.EnumDataType[] GetAllTaskStatus(RuntimeObject.GetAllTaskStatusArgs Args)
        {
            // Returns an empty array, not null, when the metadata engine has no TaskStatus enum.
            List<MetadataObject.EnumDataType> ret = new List<MetadataObject.EnumDataType>();

            IMetadataEngine engine = MetadataHelper.GetEngine();
            IEnumInfo enumInfo = (IEnumInfo)engine.TryGetObject("VALRELIO.Workflow.Tasks.TaskStatus");
            if (enumInfo != null)
            {
                for (int i = 0; i < enumInfo.Items.Count; i++)
                {
                    MetadataObject.EnumDataType item = new MetadataObject.EnumDataType();
                    item.Name = enumInfo.Items[i].Name;
                    // Alias and Description are localized values, resolved here in the system
                    // default culture.
                    item.Alias = enumInfo.Items[i].Alias.GetValue(VALRELIO.Runtime.Core.SystemInfo.Instance.DefaultCulture);
                    item.Value = enumInfo.Items[i].Value;
                    item.Description = enumInfo.Items[i].Description.GetValue(VALRELIO.Runtime.Core.SystemInfo.Instance.DefaultCulture);
                    ret.Add(item);
                }
            }

            return ret.ToArray();
        }

        [Generated()]
		protected override VALRELIO.Runtime.Biz.Service.IPagedList<VALRELIO.Workflow.ProcessInstances.Entities.ProcessInstanceQuery> QueryInstance(RuntimeObject.QueryInstanceArgs Args)
		{
            // The cast throws InvalidCastException if the service registered for
            // ProcessInstanceQuery does not implement IQueryEntityService.
            IQueryEntityService service = (IQueryEntityService)ServiceFactory.GetService(typeof(ProcessInstanceQuery));
            // The process code is always added as an equality condition, even when it is null or
            // empty. A processVer of zero or less means all versions.
            Filter filter = Filter.Equal(ProcessInstanceQuery.P_ProcessCode, Args.processCode);
            if (Args.processVer > 0)
            {
                filter = filter & Filter.Equal(ProcessInstanceQuery.P_ProcessVersion, Args.processVer);
            }
            GroupFilter searchFilter = null;
            // PagerSearch must not be null. Its keyword is matched anywhere in Name under the
            // default culture key; for example, "inv" matches "New invoice". An empty keyword adds
            // no Name condition.
            if (!string.IsNullOrEmpty(Args.PagerSearch.searchKeyWord))
            {
                if (searchFilter == null)
                {
                    searchFilter = GroupFilter.Group(GroupFilterType.And);
                }
                searchFilter.AddFilter(Filter.Like(ProcessInstanceQuery.P_Name, Args.PagerSearch.searchKeyWord, VALRELIO.Runtime.Core.SystemInfo.Instance.DefaultCultureKey, MatchMode.Anywhere));
            }
            if (searchFilter != null)
            {
                filter = filter & searchFilter;
            }
            // A non-empty searchStatus is converted into a TaskStatus by EnumFactory. An empty one
            // means any status.
            if (!string.IsNullOrEmpty(Args.searchStatus))
            {
                TaskStatus status = (TaskStatus)VALRELIO.Runtime.DataObject.Enums.EnumFactory.ValueOf("VALRELIO.Workflow.Tasks.TaskStatus", Args.searchStatus);
                // The literal "Status" has the same value as ProcessInstanceQuery.P_Status.
                filter = filter & Filter.Equal("Status", status);
            }
            Criteria criteria = new Criteria();
            criteria.SetFilter(filter);
            // The sort uses a single column, taken directly from orderKey in the pager arguments.
            if (Args.PagerSearch.isAsc)
            {
                criteria.AddSortsAsc(Args.PagerSearch.orderKey);
            }
            else
            {
                criteria.AddSortsDesc(Args.PagerSearch.orderKey);
            }
            // The 'as' cast yields null instead of throwing if the returned list is not the typed
            // IPagedList.
            return service.GetPagedEntityList(criteria, Args.PagerSearch.pageSize, Args.PagerSearch.pageIndex, Args.PagerSearch.needCount) as VALRELIO.Runtime.Biz.Service.IPagedList<VALRELIO.Workflow.ProcessInstances.Entities.ProcessInstanceQuery>;
		}

        [Generated()]
		protected override void EndInstanceByProcess(RuntimeObject.EndInstanceByProcessArgs Args)
		{
            IWorkflowService service = WorkflowServiceFactory.GetWorkflowService(false);

            // When no instance IDs are given but a process code is, the IDs are looked up first.
            // The lookup takes the running instances of that code, limited to the listed versions
            // when sProcessVers is not empty.
            if (string.IsNullOrEmpty(Args.sInstances) && !string.IsNullOrEmpty(Args.processCode))
            {
                IQueryEntityService queryService = (IQueryEntityService)ServiceFactory.GetService(typeof(ProcessInstanceQuery));
                Filter filter = Filter.Equal(ProcessInstanceQuery.P_ProcessCode, Args.processCode);
                filter = filter & Filter.Equal("Status",TaskStatus.Running);
                GroupFilter procVerFilter = null;

                if (!string.IsNullOrEmpty(Args.sProcessVers))
                {
                    if (procVerFilter == null)
                    {
                        // Versions are OR-ed together and then AND-ed with code and status. For
                        // example, sProcessVers "1,3" gives Code AND Running AND (Version=1 OR
                        // Version=3).
                        procVerFilter = GroupFilter.Group(GroupFilterType.Or);
                    }
                    string[] verList = Args.sProcessVers.Split(new char[] { ',' });
                    for (int i = 0; i < verList.Length; i++)
                    {
                        // Each version is passed as the raw string piece from the split, without
                        // trimming or parsing.
                        procVerFilter.AddFilter(Filter.Equal(ProcessInstanceQuery.P_ProcessVersion, verList[i]));
                    }
                }

                if (procVerFilter != null)
                {
                    filter = filter & procVerFilter;
                }

                Criteria criteria = new Criteria();
                criteria.SetFilter(filter);
                // The as-cast gives null if the service returns another list type, and lst.Count
                // would then throw.
                var lst = queryService.GetEntityList(criteria) as List<ProcessInstanceQuery>;

                // Writes the resolved IDs back into the caller's Args object. Each ID is prefixed
                // with a comma and the leading comma is then dropped: IDs 5 and 9 give ",5,9" and
                // then "5,9". With no matches the string stays empty and nothing is aborted.
                Args.sInstances = "";
                for (int i = 0; i < lst.Count; i++)
                {
                    Args.sInstances = Args.sInstances + "," + lst[i].ID;
                }
                if (Args.sInstances != "")
                {
                    Args.sInstances = Args.sInstances.Substring(1);
                }
            }

            // Empty pieces, such as the one left by a trailing comma in "5,9,", are skipped. Each
            // remaining ID is aborted separately by RealAbortEx, in list order.
            if (!string.IsNullOrEmpty(Args.sInstances))
            {
                string[] instanceIds = Args.sInstances.Split(new char[] { ',' });
                for (int i = 0; i < instanceIds.Length; i++)
                {
                    if (!string.IsNullOrEmpty(instanceIds[i]))
                    {
                        service.GetProcessService().RealAbortEx(instanceIds[i]);
                    }
                }
 
            }
			
		}

        [Generated()]
		protected override void SetInstanceNewVersionByProcess(RuntimeObject.SetInstanceNewVersionByProcessArgs Args)
		{
            // Builds a single UPDATE on T_WF_TASK. Single quotes in the new process code are
            // doubled, and newProcessVersion is an int, so it is written as digits.
            string updateSql = @"UPDATE T_WF_TASK SET F_PROCESS_CODE='" + Args.newProcessCode.Replace("'", "''") +
                "',F_PROCESS_VERSION='" + Args.newProcessVersion + "' WHERE ";
            // sInstances takes precedence over processCode. When neither is given, the method
            // returns before touching the database.
            if (!string.IsNullOrEmpty(Args.sInstances))
            {
                // Non-numeric pieces are dropped by ToNumberList. One remaining ID gives F_ID=n
                // and several give an IN list; for example, " 7, x,8" becomes "7,8" and then F_ID
                // IN (7,8).
                string instances = ToNumberList(Args.sInstances);
                if (instances.IndexOf(",") == -1)
                {
                    updateSql = updateSql + "F_ID=" + instances;
                }
                else
                {
                    updateSql = updateSql + "F_ID IN (" + instances + ")";
                }
            }
            else if (!string.IsNullOrEmpty(Args.processCode))
            {
                // The process code is quoted with its single quotes doubled. Listed versions
                // narrow the update in the same way that instance IDs do.
                updateSql = updateSql + "F_PROCESS_CODE='" + Args.processCode.Replace("'", "''") + "'";
                if (!string.IsNullOrEmpty(Args.sProcessVers))
                {
                    string processVers = ToNumberList(Args.sProcessVers);
                    if (processVers.IndexOf(",") == -1)
                    {
                        updateSql = updateSql + " AND F_PROCESS_VERSION=" + processVers;
                    }
                    else
                    {
                        updateSql = updateSql + " AND F_PROCESS_VERSION IN (" + processVers + ")";
                    }
                }
            }
            else
            {
                return;
            }

            // The database is closed in finally, so a failing UPDATE still closes it before the
            // exception propagates.
            try
            {
                Biz.WorkflowSqlHelper.DataAccess.OpenDatabase();
                Biz.WorkflowSqlHelper.DataAccess.ExecuteNonQuery(updateSql);
            }
            finally
            {
                Biz.WorkflowSqlHelper.DataAccess.CloseDatabase();
            }
		}

        /// <summary>
        /// Splits on commas, trims each piece and keeps only those that parse as long, re-emitting
        /// them in canonical form. For example, "3, 007,abc" gives "3,7", and input with no numbers
        /// yields an empty string.
        /// </summary>
        private static string ToNumberList(string value)
        {
            List<string> numbers = new List<string>();
            string[] parts = value.Split(new char[] { ',' });
            for (int i = 0; i < parts.Length; i++)
            {
                long number;
                if (long.TryParse(parts[i].Trim(), out number))
                {
                    numbers.Add(number.ToString());
                }
            }
            return string.Join(",", numbers.ToArray());
        }
	}
	#endregion

}
