/*
 * Gives callers one shared IWorkflowService, created when the factory class is initialized. That
 * object holds one instance each of the process, task, task repository and process repository
 * services. It creates them with itself and returns the same ones on every call, so all callers in
 * the process share them.
 */
using System;
using VALRELIO.Workflow.TaskRepositoryEngines;
using VALRELIO.Workflow.TaskRepositoryEngines.Service;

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
            // remote is not read; true and false return the same instance.
            return service;
        }
    }

    /// <summary>
    /// 工作流引擎服务：流程、任务、任务仓库和流程仓库服务。
    /// </summary>
    public interface IWorkflowService
    {
        IProcessEngineService GetProcessService();

        ITaskEngineService GetTaskService();

        ITaskRepositoryService GetTaskRepositoryService();

        IProcessRepositoryService GetProcessRepositoryService();
    }

    internal class WorkflowService : IWorkflowService
    {
        /// <summary>
        /// All four services are created when WorkflowService is constructed and are never
        /// replaced. Each getter returns its field unchanged.
        /// </summary>
        private readonly IProcessRepositoryService processRepositoryService = new ProcessRepositoryService();

        private readonly IProcessEngineService processService = new ProcessEngineService();

        private readonly ITaskEngineService taskService = new TaskEngineService();

        private readonly ITaskRepositoryService taskRepositoryService = new TaskRepositoryEngine();

        public IProcessEngineService GetProcessService()
        {
            return processService;
        }

        public ITaskEngineService GetTaskService()
        {
            return taskService;
        }

        public ITaskRepositoryService GetTaskRepositoryService()
        {
            return taskRepositoryService;
        }

        public IProcessRepositoryService GetProcessRepositoryService()
        {
            return processRepositoryService;
        }
    }
}
