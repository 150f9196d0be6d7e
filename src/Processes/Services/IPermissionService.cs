/*
 * Declares the Int64-keyed entity service for Permission entities, adding no members beyond those
 * of IBaseEntityService.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Workflow.Processes.Services
{
    [Version("1.0.0.0")]
    [Business("VALRELIO.Workflow.Processes.Permission", MetadataRuntimeType.Metadata)]
    [Generated]
    public interface IPermissionService : IBaseEntityService<System.Int64, VALRELIO.Workflow.Processes.Entities.Permission>
    {
    }
}
