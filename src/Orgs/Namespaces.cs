// 仅被引用、尚无类型的命名空间（组织树服务接口引用）。
namespace VALRELIO.Workflow.Orgs.Entities { }
namespace VALRELIO.Workflow.Rolepropertys.Entities { }
