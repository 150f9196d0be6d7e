using System;
using System.Collections.Generic;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Workflow.Tasks.Entities;
using VALRELIO.Workflow.Tasks.Services;

namespace VALRELIO.Workflow.TaskRepositoryEngines
{
    /// <summary>
    /// 任务仓库引擎：按业务实体和数据查找流程实例。
    /// </summary>
    public class TaskRepositoryEngine
    {
        /// <summary>
        /// 业务实体（Key1）和数据ID（Data1）的流程实例ID，新的在前。
        /// </summary>
        public string[] GetFlowID(string entityCode, string dataID)
        {
            ITaskService taskService = ServiceFactory.GetService<ITaskService>();
            Filter filter = Filter.Equal("Type", TaskType.Process);
            filter &= Filter.Equal("Kind", TaskKind.Flow);
            filter &= Filter.Equal("Key1", entityCode);
            filter &= Filter.Equal("Data1", dataID);
            Criteria criteria = new Criteria();
            criteria.SetFilter(filter);
            criteria.AddSortsDesc("ID");
            List<string> flowIDs = new List<string>();
            foreach (Task flow in taskService.GetEntityList(criteria))
                flowIDs.Add(flow.ID.ToString());
            return flowIDs.ToArray();
        }
    }
}
