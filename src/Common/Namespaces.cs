// 仅被引用、尚无类型的命名空间。
namespace VALRELIO.Workflow.Biz.WorkflowEngines { }
namespace VALRELIO.Workflow.Processes.BusinessRules { }
namespace VALRELIO.Workflow.Processes.Resources { }
namespace VALRELIO.Workflow.Processes.ProcessDef { }
namespace VALRELIO.Workflow.Common.Services { }
namespace VALRELIO.Workflow.Biz.TaskMessage.Controllers.Utility { }
