using System;

namespace VALRELIO.Workflow.WorkflowEngines.Service
{
    /// <summary>
    /// 工作流引擎服务工厂。
    /// </summary>
    public static class WorkflowServiceFactory
    {
        private static readonly IWorkflowService service = new WorkflowService();

        /// <summary>
        /// 获取工作流引擎服务；引擎在本进程内运行，参数不区分实例。
        /// </summary>
        public static IWorkflowService GetWorkflowService(bool remote)
        {
            return service;
        }
    }

    /// <summary>
    /// 工作流引擎服务：流程、任务、任务仓库和流程仓库服务。
    /// </summary>
    public interface IWorkflowService
    {
        IProcessRepositoryService GetProcessRepositoryService();
    }

    internal class WorkflowService : IWorkflowService
    {
        private readonly IProcessRepositoryService processRepositoryService = new ProcessRepositoryService();

        public IProcessRepositoryService GetProcessRepositoryService()
        {
            return processRepositoryService;
        }
    }
}
