// Stand-in for ABP's ICrudAppService (Volo.Abp.Ddd.Application.Contracts), which NuGet does not serve here.
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Volo.Abp.Application.Services;

public interface ICrudAppService<TGetOutputDto, in TKey, in TGetListInput, in TCreateInput, in TUpdateInput>
{
    Task<TGetOutputDto> GetAsync(TKey id);

    Task<PagedResultDto<TGetOutputDto>> GetListAsync(TGetListInput input);

    Task<TGetOutputDto> CreateAsync(TCreateInput input);

    Task<TGetOutputDto> UpdateAsync(TKey id, TUpdateInput input);

    Task DeleteAsync(TKey id);
}
