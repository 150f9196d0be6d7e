namespace VALRELIO.Workflow.Processes.Services
{
    using System;
    using VALRELIO.Runtime.Biz.Service;
    using VALRELIO.Runtime.Core.Loaders;
    using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;
    using static VALRELIO.Workflow.Biz.Processes.JsonDataType.TemplateObject;
    using VALRELIO.Workflow.Processes.Entities;

    [GeneratedAttribute, Version("1.0.0.0")]
    public abstract class AbstractTemplateService : BaseEntityService<long, Template>, ITemplateService, IBaseEntityService<long, Template>, IQueryService<long, Template>, IGTPEntityService<long, Template>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService, VALRELIO.Runtime.Biz.Service.IService, VALRELIO.Runtime.Biz.Service.IEntityServiceConfig
    {
        protected AbstractTemplateService(string entityName) : 
                base(entityName)
        {
        }

        protected const string METADATA_NAME = "VALRELIO.Workflow.Processes.Template";

        [GeneratedAttribute]
        protected abstract IPagedList<TemplateQuery> Query(QueryArgs Args);

        [GeneratedAttribute]
        protected abstract bool Delete(DeleteArgs Args);

        [GeneratedAttribute]
        protected abstract long Save(SaveArgs Args);

        [GeneratedAttribute]
        protected abstract TemplateResult GetTemplateById(GetTemplateByIdArgs Args);

        [GeneratedAttribute]
        protected abstract PagerGridTemplate GetTemplateGridPageList(GetTemplateGridPageListArgs Args);

        [GeneratedAttribute]
        protected abstract PagerTemplate GetTemplatePageList(GetTemplatePageListArgs Args);

        [GeneratedAttribute]
        protected abstract EnumDataType[] GetAllTemplateKind(GetAllTemplateKindArgs Args);

        [GeneratedAttribute]
        IPagedList<TemplateQuery> ITemplateService.Query(QueryArgs Args)
        {
            var result = this.Query(Args);
            return result;
        }

        [GeneratedAttribute]
        bool ITemplateService.Delete(DeleteArgs Args)
        {
            var result = this.Delete(Args);
            return result;
        }

        [GeneratedAttribute]
        long ITemplateService.Save(SaveArgs Args)
        {
            var result = this.Save(Args);
            return result;
        }

        [GeneratedAttribute]
        TemplateResult ITemplateService.GetTemplateById(GetTemplateByIdArgs Args)
        {
            var result = this.GetTemplateById(Args);
            return result;
        }

        [GeneratedAttribute]
        PagerGridTemplate ITemplateService.GetTemplateGridPageList(GetTemplateGridPageListArgs Args)
        {
            var result = this.GetTemplateGridPageList(Args);
            return result;
        }

        [GeneratedAttribute]
        PagerTemplate ITemplateService.GetTemplatePageList(GetTemplatePageListArgs Args)
        {
            var result = this.GetTemplatePageList(Args);
            return result;
        }

        [GeneratedAttribute]
        EnumDataType[] ITemplateService.GetAllTemplateKind(GetAllTemplateKindArgs Args)
        {
            var result = this.GetAllTemplateKind(Args);
            return result;
        }
    }
}
