namespace VALRELIO.Workflow.Processes.Services
{
    using VALRELIO.Runtime.Core.Loaders;

    [Business("VALRELIO.Workflow.Processes.Repository", MetadataRuntimeType.SERVICE)]
    public class RepositoryService : AbstractRepositoryService
    {
        public RepositoryService()
        {
        }
    }
}
