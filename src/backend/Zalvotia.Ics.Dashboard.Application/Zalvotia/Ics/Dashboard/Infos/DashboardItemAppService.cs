/*
 * Serves create, read, update and delete for dashboard items through ABP's generic CrudAppService,
 * guarded by a permission policy per operation, plus an unpaged list of all items. List output
 * from both the paged base list and the full list goes through the overridden mapping step. That
 * step maps entities to DTOs and then asks the widget component service for each item's
 * DisplayName. When no enabled component matches, the service returns the raw Name instead.
 */
using Zalvotia.Ics.Dashboard.Infos.Dtos;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.AspNetCore.Authorization;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Repositories;
using Zalvotia.Ics.Dashboard.Permissions;
using Zalvotia.Ics.Dashboard.Infos;
using Zalvotia.Ics.Dashboard.Localization;
using Volo.Abp.Application.Services;


namespace Zalvotia.Ics.Dashboard.Infos;


public class DashboardItemAppService : CrudAppService<DashboardItem,DashboardItemDto,Guid,DashboardItemGetListInput,CreateDashboardItemDto,UpdateDashboardItemDto>
            , IDashboardItemAppService
{
        /// <summary>
        /// Reading one item and listing share one policy; create, update and delete each need their
        /// own permission.
        /// </summary>
        protected override string? GetPolicyName { get; set; } = "Dashboard.DashboardItem";
        protected override string? GetListPolicyName { get; set; } = "Dashboard.DashboardItem";
        protected override string? CreatePolicyName { get; set; } = "Dashboard.DashboardItem.Create";
        protected override string? UpdatePolicyName { get; set; } = "Dashboard.DashboardItem.Update";
        protected override string? DeletePolicyName { get; set; } = "Dashboard.DashboardItem.Delete";
        
        private readonly IDashboardItemRepository _repository;
        private readonly IDashboardWidgetComponentAppService _widgetComponentService;

        public DashboardItemAppService(IDashboardItemRepository repository,
                IDashboardWidgetComponentAppService widgetComponentService
            ) : base(repository)
        {
            // This class derives from CrudAppService rather than DashboardAppService, so it sets
            // the same localization and mapper context itself.
            LocalizationResource = typeof(DashboardResource);
            ObjectMapperContext = typeof(DashboardApplicationModule);
            _repository = repository;
            _widgetComponentService = widgetComponentService;
        }

    /// <summary>
    /// Returns the base query unchanged, so no field of the list input narrows results here beyond
    /// what the base class applies.
    /// </summary>
    protected override async Task<IQueryable<DashboardItem>> CreateFilteredQueryAsync(DashboardItemGetListInput input)
    {
        return await base.CreateFilteredQueryAsync(input);
    }
        
    /// <summary>
    /// 获取全部列表数据
    /// </summary>
    public virtual async Task<ListResultDto<DashboardItemDto>> GetAllListAsync()
    {
        // The list policy is checked by hand because this method does not go through the base
        // GetListAsync, which would check it.
        await CheckGetListPolicyAsync();
        // Loads every item with no paging or sorting, so the result grows with the table.
        var query = await _repository.GetListAsync();
        return new ListResultDto<DashboardItemDto>(await MapToGetListOutputDtosAsync(query));
    }

    protected override async Task<List<DashboardItemDto>> MapToGetListOutputDtosAsync(List<DashboardItem> entities)
    {
        var result = await base.MapToGetListOutputDtosAsync(entities);
        foreach (var item in result)
        {
            // Lookups run one after another, one await per DTO; a name with no enabled component
            // keeps its Name, so "foo" shows as "foo".
            item.DisplayName = await _widgetComponentService.GetDisplayNameAsync(item.Name);
        }

        return result;
    }
}
