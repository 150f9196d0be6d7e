namespace VALRELIO.Workflow.Processes.Services
{
    using VALRELIO.Runtime.Core.Loaders;

    [Business("VALRELIO.Workflow.Processes.Template", MetadataRuntimeType.SERVICE)]
    public class TemplateService : Processes.Services.AbstractTemplateService
    {
        protected TemplateService() : 
                base("VALRELIO.Workflow.Processes.Template")
        {
        }

        protected TemplateService(string entityName) : 
                base(entityName)
        {
        }
    }
}
