using System;

namespace VALRELIO.Workflow.WorkflowEngines.Service
{
    /// <summary>
    /// 流程仓库服务：发布和停用流程。
    /// </summary>
    public interface IProcessRepositoryService
    {
        void DeployProcess(string processCode, int processVersion);

        void UnDeployProcess(string processCode, int processVersion);
    }

    internal class ProcessRepositoryService : IProcessRepositoryService
    {
        public void DeployProcess(string processCode, int processVersion)
        {
            throw new NotImplementedException();
        }

        public void UnDeployProcess(string processCode, int processVersion)
        {
            throw new NotImplementedException();
        }
    }
}
