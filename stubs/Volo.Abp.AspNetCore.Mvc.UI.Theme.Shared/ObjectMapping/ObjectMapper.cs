// Stand-in for Volo.Abp.ObjectMapping and Volo.Abp.AutoMapper: maps objects through AutoMapper.
using AutoMapper;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.ObjectMapping;

public interface IObjectMapper
{
    TDestination Map<TSource, TDestination>(TSource source);

    TDestination Map<TSource, TDestination>(TSource source, TDestination destination);
}

public class AutoMapperObjectMapper : IObjectMapper, ITransientDependency
{
    private readonly IMapper _mapper;

    public AutoMapperObjectMapper(IMapper mapper)
    {
        _mapper = mapper;
    }

    /// <summary>
    /// This stub always goes straight to AutoMapper, whereas ABP's mapper first tries a registered
    /// IObjectMapper&lt;TSource, TDestination&gt; for the pair.
    /// </summary>
    public TDestination Map<TSource, TDestination>(TSource source) => _mapper.Map<TSource, TDestination>(source);

    public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) => _mapper.Map(source, destination);
}
