/*
 * Contract for client CRUD with Guid ids and paged lists, plus GetAllListAsync, which returns
 * every client without paging.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MeterReader.Clients.Dtos;

namespace Zalvotia.Ics.MeterReader.Clients;

public interface IMeterReaderClientAppService : ICrudAppService<MeterReaderClientDto, Guid, MeterReaderClientGetListInput, CreateMeterReaderClientDto, UpdateMeterReaderClientDto>
{
    Task<ListResultDto<MeterReaderClientDto>> GetAllListAsync();
}
