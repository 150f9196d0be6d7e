/*
 * Declares the metadata entity service for TaskContent rows, keyed by Int64. FlowRows writes a
 * content row sharing each task row's ID.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Workflow.Tasks.Services
{
    [Version("1.0.0.0")]
    [Business("VALRELIO.Workflow.Tasks.TaskContent", MetadataRuntimeType.Metadata)]
    [Generated]
    public interface ITaskContentService : IBaseEntityService<System.Int64, VALRELIO.Workflow.Tasks.Entities.TaskContent>
    {
    }
}
