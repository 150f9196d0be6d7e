using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Workflow.Processes.Services
{
    /// <summary>
    /// 流程仓库服务（业务服务，尚无操作）。
    /// </summary>
    [Version("1.0.0.0")]
    [Business("VALRELIO.Workflow.Processes.Repository", MetadataRuntimeType.Service)]
    [Generated]
    public interface IRepositoryService : IBusinessService
    {
    }
}
