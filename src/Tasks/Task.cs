using System;
using System.Collections.Generic;

namespace VALRELIO.Workflow.Tasks
{
    /// <summary>
    /// 引擎返回的任务：流程实例的一行（流程行或任务行）及其动作新建的任务。
    /// </summary>
    public class Task
    {
        public Task()
        {
            Children = new List<Task>();
        }

        /// <summary>
        /// 任务ID（T_WF_TASK.F_ID）。
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 流程实例ID（流程行的ID）。
        /// </summary>
        public string FlowID { get; set; }

        /// <summary>
        /// 本次动作新建的任务。
        /// </summary>
        public IList<Task> Children { get; set; }

        /// <summary>
        /// 是否人工任务（userTask）。
        /// </summary>
        public bool UserTask { get; set; }
    }

    /// <summary>
    /// 任务控制器：查询（*Query）给出的建议，动作据此执行：要启动的流程、任务、意见，以及下一步的活动和执行者。
    /// </summary>
    public class TaskControl
    {
        public TaskControl()
        {
            Activities = new List<TaskActivity>();
        }

        /// <summary>
        /// 启动的流程编码（Start(control)）。
        /// </summary>
        public string ProcessCode { get; set; }

        /// <summary>
        /// 启动的流程版本；0 为已发布版本。
        /// </summary>
        public int ProcessVersion { get; set; }

        /// <summary>
        /// 流程实例名称。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 业务数据ID。
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// 查询针对的任务或流程实例ID。
        /// </summary>
        public string TaskID { get; set; }

        public string Remark { get; set; }

        public string Result { get; set; }

        /// <summary>
        /// 下一步（或受影响）的活动及其执行者。
        /// </summary>
        public IList<TaskActivity> Activities { get; set; }
    }

    /// <summary>
    /// 流程定义中的一个活动及其执行者（人员FullID）。
    /// </summary>
    public class TaskActivity
    {
        public TaskActivity()
        {
            Executors = new List<string>();
        }

        /// <summary>
        /// 活动ID（流程定义中的id）。
        /// </summary>
        public string ID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 活动类型：startEvent、userTask、endEvent。
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 执行者的FullID。
        /// </summary>
        public IList<string> Executors { get; set; }
    }
}
