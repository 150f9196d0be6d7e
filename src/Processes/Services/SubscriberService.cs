/*
 * Concrete subscriber service whose parameterless constructor supplies the subscriber entity name;
 * both constructors are protected, so only subclasses call them directly.
 */
namespace VALRELIO.Workflow.Processes.Services
{
    using VALRELIO.Runtime.Core.Loaders;

    [Business("VALRELIO.Workflow.Processes.Subscriber", MetadataRuntimeType.Service)]
    public class SubscriberService : Processes.Services.AbstractSubscriberService
    {
        protected SubscriberService() : 
                base("VALRELIO.Workflow.Processes.Subscriber")
        {
        }

        protected SubscriberService(string entityName) : 
                base(entityName)
        {
        }
    }
}
