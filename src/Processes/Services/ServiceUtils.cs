/*
 * Static helpers that resolve IRuntimeService from ServiceFactory on each call and run a process
 * start or abort with a null TaskControl.
 */
namespace VALRELIO.Workflow.Processes.Services
{
    using VALRELIO.Runtime.Biz.Service;
    using VALRELIO.Workflow.Tasks.Services;

    public static class ServiceUtils
    {
        public static void StartProcess(string processID, int processVersion, string name, string data)
        {
            var service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IRuntimeService>();
            service.Start(processID, processVersion, name, data, null);
        }

        public static void StartProcessAndAdvance(string processID, int processVersion, string name, string data)
        {
            var service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IRuntimeService>();
            // StartEx is used instead of Start because the returned Task's children are needed.
            var task = service.StartEx(processID, processVersion, name, data, null);
            for (int i = 0; i < task.Children.Count; i++)
            {
                // Only child tasks flagged as user tasks are advanced. This goes through the
                // same-named helper class in the Tasks namespace, with two empty strings as its
                // other arguments.
                if (task.Children[i].UserTask)
                {
                    VALRELIO.Workflow.Tasks.Services.ServiceUtils.Advance(task.Children[i].ID, "", "");
                }
            }
        }

        public static void AbortProcess(string processInstanceID, string result, string remark)
        {
            var service = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IRuntimeService>();
            service.Abort(processInstanceID, null);
        }
    }
}
