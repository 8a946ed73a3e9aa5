// Stand-in for the ABP framework (Volo.Abp): only what this module uses.
using System.Collections.Concurrent;
using System.Reflection;
using Mapster;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp
{
    /// <summary>
    /// isEnabled is ignored here. In ABP it sets IsEnabled, and false hides the service from remote
    /// access.
    /// </summary>
    public class RemoteServiceAttribute(bool isEnabled) : Attribute
    {
        public string Name { get; set; }
    }
}

namespace Volo.Abp.DependencyInjection
{
    public interface ITransientDependency;
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource;
}

namespace Volo.Abp.Modularity
{
    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
    {
        public Type[] DependedTypes { get; } = dependedTypes;
    }

    public record ServiceConfigurationContext(IServiceCollection Services);

    public abstract class AbpModule
    {
        internal IServiceCollection Services;

        public virtual void PreConfigureServices(ServiceConfigurationContext context)
        {
        }

        public virtual void ConfigureServices(ServiceConfigurationContext context)
        {
        }

        protected void PreConfigure<T>(Action<T> action)
        {
            Services.AddSingleton(action);
        }

        protected void Configure<T>(Action<T> action)
            where T : class
        {
            Services.Configure(action);
        }
    }
}

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        /// <summary>
        /// Here a type that was never added gets a new empty entry, while ABP's Get throws for a
        /// resource that was never added.
        /// </summary>
        public LocalizationResource Get<TResource>()
        {
            TryAdd(typeof(TResource), []);
            return this[typeof(TResource)];
        }
    }

    public class LocalizationResource : List<Type>
    {
        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            AddRange(types);
            return this;
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpControllerBase : ControllerBase
    {
        protected Type LocalizationResource { get; set; }

        protected Localizer L { get; } = new();

        public class Localizer
        {
            // No texts: a name stands for itself.
            public string this[string name, params object[] args] => name;
        }
    }

    public class AbpAspNetCoreMvcModule : AbpModule, IActionModelConvention
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var mvcBuilder = context.Services.AddControllers(options => options.Conventions.Add(this));
            foreach (var descriptor in context.Services.Where(d => d.ServiceType == typeof(Action<IMvcBuilder>)).ToList())
            {
                ((Action<IMvcBuilder>)descriptor.ImplementationInstance)(mvcBuilder);
            }
        }

        // As in ABP, a POST or PUT action's class-typed parameter is bound from the body.
        public void Apply(ActionModel action)
        {
            foreach (var parameter in action.Parameters.Where(p => p.ParameterType.IsClass && action.Attributes.Any(a => a is HttpPostAttribute or HttpPutAttribute)))
            {
                parameter.BindingInfo = new BindingInfo { BindingSource = BindingSource.Body };
            }
        }
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }

        /// <summary>
        /// There is no upper bound here. ABP's version checks MaxResultCount against
        /// MaxMaxResultCount, 1000 by default, when it is validated.
        /// </summary>
        public int MaxResultCount { get; set; } = 10;
    }

    public class ListResultDto<T>
    {
        public IReadOnlyList<T> Items { get; set; }
    }

    public class PagedResultDto<T> : ListResultDto<T>
    {
        public long TotalCount { get; set; }
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService : ITransientDependency;

    public interface IReadOnlyAppService<TDto, TKey, TGetListInput> : IApplicationService
    {
        Task<TDto> GetAsync(TKey id);

        Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input);
    }

    public interface ICrudAppService<TDto, TKey, TGetListInput, TCreateInput, TUpdateInput> : IReadOnlyAppService<TDto, TKey, TGetListInput>
    {
        Task<TDto> CreateAsync(TCreateInput input);

        Task<TDto> UpdateAsync(TKey id, TUpdateInput input);

        Task DeleteAsync(TKey id);
    }

    // One in-memory store per DTO type.
    public abstract class CrudAppService<TDto, TGetListInput, TCreateInput, TUpdateInput> : ICrudAppService<TDto, Guid, TGetListInput, TCreateInput, TUpdateInput>
        where TDto : EntityDto<Guid>, new()
        where TGetListInput : PagedResultRequestDto
    {
        private static readonly ConcurrentDictionary<Guid, TDto> Store = new();

        public virtual Task<TDto> GetAsync(Guid id)
        {
            // Here a missing id throws KeyNotFoundException. ABP's CrudAppService throws
            // EntityNotFoundException, which it maps to HTTP 404.
            return Task.FromResult(Store[id]);
        }

        public virtual Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input)
        {
            var items = CreateFilteredQuery(Store.Values, input).ToList();
            var page = items.Skip(input.SkipCount).Take(input.MaxResultCount).ToList();
            return Task.FromResult(new PagedResultDto<TDto> { TotalCount = items.Count, Items = page });
        }

        public virtual Task<TDto> CreateAsync(TCreateInput input)
        {
            return SaveAsync(input.Adapt(new TDto { Id = Guid.NewGuid() }));
        }

        public virtual async Task<TDto> UpdateAsync(Guid id, TUpdateInput input)
        {
            return await SaveAsync(input.Adapt(await GetAsync(id)));
        }

        public virtual Task DeleteAsync(Guid id)
        {
            Store.TryRemove(id, out _);
            return Task.CompletedTask;
        }

        protected virtual IEnumerable<TDto> CreateFilteredQuery(IEnumerable<TDto> items, TGetListInput input)
        {
            return items;
        }

        protected virtual Task<TDto> SaveAsync(TDto item)
        {
            Store[item.Id] = item;
            return Task.FromResult(item);
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpServiceCollectionExtensions
    {
        public static void AddApplication<TModule>(this IServiceCollection services)
            where TModule : AbpModule
        {
            var modules = new List<AbpModule>();
            AddModule(typeof(TModule), modules);
            var types = modules.Select(m => m.GetType().Assembly).Distinct().SelectMany(a => a.GetTypes());
            foreach (var type in types.Where(t => !t.IsAbstract && typeof(ITransientDependency).IsAssignableFrom(t)))
            {
                if (type.GetInterface("I" + type.Name) is { } serviceType)
                {
                    services.AddTransient(serviceType, type);
                }
            }

            var context = new ServiceConfigurationContext(services);
            modules.ForEach(m => m.Services = services);
            modules.ForEach(m => m.PreConfigureServices(context));
            modules.ForEach(m => m.ConfigureServices(context));
        }

        private static void AddModule(Type moduleType, List<AbpModule> modules)
        {
            foreach (var dependency in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes))
            {
                AddModule(dependency, modules);
            }

            if (modules.All(m => m.GetType() != moduleType))
            {
                modules.Add((AbpModule)Activator.CreateInstance(moduleType));
            }
        }

        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (mvcBuilder.PartManager.ApplicationParts.All(p => p.Name != assembly.GetName().Name))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}
