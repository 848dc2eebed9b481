// Stand-in for the ABP framework (Volo.Abp.*), served by no registry here: the members the project calls,
// a module loader and an in-memory repository. AutoMapper does the mapping.
using System.Reflection;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;

namespace Volo.Abp.Modularity
{
    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
    {
        public Type[] DependedTypes { get; } = dependedTypes;
    }

    public class ServiceConfigurationContext(IServiceCollection services)
    {
        public IServiceCollection Services { get; } = services;
    }

    public abstract class AbpModule
    {
        private IServiceCollection _services = null!;

        public virtual void ConfigureServices(ServiceConfigurationContext context) { }

        protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class =>
            _services.Configure(configureOptions);

        public static void Load(Type moduleType, IServiceCollection services)
        {
            // A module reached through several DependsOn paths is loaded and configured once per
            // path here, while ABP loads each module only once.
            foreach (var dependency in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes))
                Load(dependency, services);
            foreach (var type in moduleType.Assembly.GetTypes().Where(t => !t.IsAbstract && t.IsSubclassOf(typeof(ApplicationService))))
                foreach (var serviceType in type.GetInterfaces())
                    services.TryAddTransient(serviceType, provider =>
                    {
                        var service = (ApplicationService)ActivatorUtilities.CreateInstance(provider, type);
                        service.ServiceProvider = provider;
                        return service;
                    });
            var module = (AbpModule)Activator.CreateInstance(moduleType)!;
            module._services = services;
            module.ConfigureServices(new ServiceConfigurationContext(services));
        }
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperModule : Modularity.AbpModule { }

    public class AbpAutoMapperOptions
    {
        internal List<Type> Modules { get; } = [];
        internal bool Validate { get; set; }

        public void AddMaps<TModule>(bool validate = false)
        {
            Modules.Add(typeof(TModule));
            Validate |= validate;
        }
    }

    public static class AbpAutoMapperServiceCollectionExtensions
    {
        /// <summary>
        /// TContext is ignored: one shared IMapper singleton is registered, where ABP registers an
        /// object mapper for the given context.
        /// </summary>
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddSingleton(provider =>
            {
                var options = provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
                var configuration = new MapperConfiguration(c => c.AddMaps(options.Modules.Select(m => m.Assembly)));
                // Here validation covers the maps of every added module once any AddMaps call asks
                // for it; ABP validates only the profiles of modules added with validate set.
                if (options.Validate)
                    configuration.AssertConfigurationIsValid();
                return configuration.CreateMapper();
            });
    }
}

namespace Volo.Abp.DependencyInjection
{
    public interface IScopedDependency { }
}

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey>
    {
        public TKey Id { get; set; } = default!;
    }
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey>
    {
        Task<List<TEntity>> GetListAsync();
        Task<TEntity> InsertAsync(TEntity entity);
    }

    public class MemoryDbRepository<TEntity, TKey> : IRepository<TEntity, TKey>
    {
        private readonly List<TEntity> _entities = [];

        public Task<List<TEntity>> GetListAsync() => Task.FromResult(_entities.ToList());

        public Task<TEntity> InsertAsync(TEntity entity)
        {
            _entities.Add(entity);
            return Task.FromResult(entity);
        }
    }
}

namespace Volo.Abp.Application
{
    public class AbpDddApplicationModule : Modularity.AbpModule { }
}

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; } = default!;
    }

    public class ListResultDto<T>(IReadOnlyList<T> items)
    {
        public IReadOnlyList<T> Items { get; } = items;
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService { }

    public abstract class ApplicationService : IApplicationService
    {
        internal IServiceProvider ServiceProvider { get; set; } = null!;
        protected Type? LocalizationResource { get; set; }
        protected Type? ObjectMapperContext { get; set; }
        /// <summary>
        /// ObjectMapperContext is never read, so the single IMapper is always used; ABP picks the
        /// mapper registered for that context.
        /// </summary>
        protected IMapper ObjectMapper => ServiceProvider.GetRequiredService<IMapper>();
    }

    // ABP's CRUD endpoints (Get, GetList, Create, Update, Delete) are not stood in, nor permission checks: all pass.
    public abstract class CrudAppService<TEntity, TEntityDto, TKey, TGetListInput, TCreateInput, TUpdateInput>(IRepository<TEntity, TKey> repository)
        : ApplicationService
    {
        protected virtual string? GetPolicyName { get; set; }
        protected virtual string? GetListPolicyName { get; set; }
        protected virtual string? CreatePolicyName { get; set; }
        protected virtual string? UpdatePolicyName { get; set; }
        protected virtual string? DeletePolicyName { get; set; }

        protected Task CheckGetListPolicyAsync() => Task.CompletedTask;

        protected virtual async Task<IQueryable<TEntity>> CreateFilteredQueryAsync(TGetListInput input) =>
            (await repository.GetListAsync()).AsQueryable();

        protected virtual Task<List<TEntityDto>> MapToGetListOutputDtosAsync(List<TEntity> entities) =>
            Task.FromResult(ObjectMapper.Map<List<TEntityDto>>(entities));
    }
}

namespace System.Collections.Generic
{
    public static class AbpDictionaryExtensions
    {
        public static TValue? GetOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key) where TKey : notnull =>
            dictionary.TryGetValue(key, out var value) ? value : default;
    }
}
