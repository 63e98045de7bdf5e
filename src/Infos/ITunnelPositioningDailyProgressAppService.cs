/*
 * Defines daily progress CRUD through ICrudAppService, plus two reports that each cover one tunnel
 * info given by its id.
 */
using Zalvotia.Ics.TunnelPositioning.Infos.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TunnelPositioning.Infos;

public interface ITunnelPositioningDailyProgressAppService
    : ICrudAppService<
        TunnelPositioningDailyProgressDto,
        Guid,
        TunnelPositioningDailyProgressGetListInput,
        CreateTunnelPositioningDailyProgressDto,
        UpdateTunnelPositioningDailyProgressDto>
{
    /// <summary>
    /// Returns the monthly report as a list of rows for the given info.
    /// </summary>
    Task<ListResultDto<TunnelPositioningDailyProgressMonthlyReportDto>> GetMonthlyReportAsync(Guid infoId);
    /// <summary>
    /// Returns the number report as a single object rather than a list.
    /// </summary>
    Task<TunnelPositioningDailyProgressNumberReportDto> GetNumberReportAsync(Guid infoId);
}
