/*
 * Concrete repository service registered under the repository metadata name, adding nothing to its
 * base.
 */
namespace VALRELIO.Workflow.Processes.Services
{
    using VALRELIO.Runtime.Core.Loaders;

    [Business("VALRELIO.Workflow.Processes.Repository", MetadataRuntimeType.Service)]
    public class RepositoryService : AbstractRepositoryService
    {
        public RepositoryService()
        {
        }
    }
}
