// Stand-in for Zalvotia.Ics.Dashboard: a widget component offered to the configurable dashboard, with its
// settings and their defaults. Components are registered by ABP's conventions as IDashboardWidgetComponent.
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;

namespace Zalvotia.Ics.Dashboard.WidgetComponents.Dtos
{
    public class DashboardWidgetComponentParamItemDto
    {
        public string Name { get; set; }
        public string DefaultValue { get; set; }

        public DashboardWidgetComponentParamItemDto(string name, string defaultValue)
        {
            Name = name;
            DefaultValue = defaultValue;
        }
    }
}

namespace Zalvotia.Ics.Dashboard.WidgetComponents
{
    public interface IDashboardWidgetComponent : ITransientDependency
    {
        string DisplayName { get; }
        List<DashboardWidgetComponentParamItemDto> ParamItems { get; }
        string FeatureName { get; }
        Type ViewComponentType { get; }

        /// <summary>
        /// The view component's arguments, built from the stored settings.
        /// </summary>
        object BuildComponentParamsObject(IHasExtraProperties data);
    }

    public abstract class AbstractDashboardWidgetComponent<TResource, TViewComponent> : IDashboardWidgetComponent
    {
        protected IServiceProvider ServiceProvider { get; }
        protected IStringLocalizer<TResource> L => ServiceProvider.GetRequiredService<IStringLocalizer<TResource>>();

        public string DisplayName { get; protected set; }
        public List<DashboardWidgetComponentParamItemDto> ParamItems { get; protected set; } = new();
        public string FeatureName { get; protected set; }
        public Type ViewComponentType => typeof(TViewComponent);

        protected AbstractDashboardWidgetComponent(IServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        public abstract object BuildComponentParamsObject(IHasExtraProperties data);
    }
}
