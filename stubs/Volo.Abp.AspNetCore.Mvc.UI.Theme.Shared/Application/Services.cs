// Stand-in for Volo.Abp.Ddd.Application.Contracts: the application service contracts.
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Volo.Abp.Application.Services;

public interface IApplicationService
{
}

public interface ICrudAppService<TEntityDto, in TKey, in TGetListInput, in TCreateUpdateInput> : IApplicationService
{
    Task<TEntityDto> GetAsync(TKey id);

    Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);

    Task<TEntityDto> CreateAsync(TCreateUpdateInput input);

    Task<TEntityDto> UpdateAsync(TKey id, TCreateUpdateInput input);

    Task DeleteAsync(TKey id);
}
