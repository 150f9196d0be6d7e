/*
 * Base for the repository service, which adds no operations of its own and only reports its fixed
 * metadata name to the framework base class.
 */
namespace VALRELIO.Workflow.Processes.Services
{
    using System;
    using VALRELIO.Runtime.Biz.Service;
    using VALRELIO.Runtime.Core.Loaders;

    [GeneratedAttribute, Version("1.0.0.0")]
    public abstract class AbstractRepositoryService : VALRELIOService, IRepositoryService, IBusinessService, VALRELIO.Runtime.Biz.Service.IStronglyTypedService, VALRELIO.Runtime.Biz.Service.IService
    {
        protected AbstractRepositoryService()
        {
        }

        /// <summary>
        /// Same string that RepositoryService registers under.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Workflow.Processes.Repository";

        protected override string GetMetadataName()
        {
            return METADATA_NAME;
        }
    }
}
